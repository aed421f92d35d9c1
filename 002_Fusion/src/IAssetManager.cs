using System;
using System.IO;

namespace Fusion
{
	/// <summary>
	/// A class to manage a list of IObject-based assets that a project or document has
	/// opened. Most documents or projects may have there own asset manager (in the
	/// case of documents or languages that do not allow shared assets), the IDE will
	/// also have an asset manager. Assets are the most basic object in the IDE.
	/// </summary>
	public interface IAssetManager
	{
		/// <summary>
		/// Adds the input asset to the managed list, it need not have any relation
		/// to any open documents or projects. Adding an asset will transfer ownership
		/// of that asset to this asset manager instance.
		/// </summary>
		void Add(IObject asset);

		/// <summary>
		/// Import a new asset into the manager, not that this methods differs from Add()
		/// as Add() requires an existing asset before it can be passed in. The manager 
		/// will link to the source control for the input project or document.
		/// </summary>
		IObject Import(IProject project, string name);


		/// <summary>
		/// Used by the factory to restore the asset from source control (i.e.
		/// to instance the object).
		/// </summary>
		IObject CreateObjectByGuid(Guid guid);

		/// <summary>
		/// Assign a description to the input GUID for an asset factory, when data is
		/// loaded in from disk, FusionPluginx will use the input GUID to restore the correct
		/// asset based on the registered factory.
		/// </summary>
		void RegisterType(Guid guid, IType type);

		/// <summary>
		/// Adds an object to the asset manager's factory service.
		/// </summary>
		void RegisterObject(Guid guid, IObject obj);

		/// <summary>
		/// Returns a registered IObject (not an instance) for the provided guid.
		/// </summary>
		IObject GetObject(Guid guid);


		/// <summary>
		/// Returns the total number of managed assets.
		/// </summary>
		int Count { get; }

		/// <summary>
		/// Returns the asset in list at this index.
		/// </summary>
		IObject this[int index] { get; }

		/// <summary>
		/// Returns the asset in list with this name.
		/// </summary>
		IObject this[string name] { get; }

		/// <summary>
		/// Called by the IDE to save the assets held by manager to disk.
		/// </summary>
		void Save(Stream fs);

		/// <summary>
		///  Called by the IDE to load the assets held by manager to disk.
		/// </summary>
		void Load(Stream fs, IProject project);
	}
}
