using System;
using System.IO;

namespace Fusion
{
	/// <summary>
	/// Object "changed" event
	/// </summary>
	public delegate void ObjectChangedEventHandler(object sender, EventArgs e);

	/// <summary>
	/// Object "selected" event
	/// </summary>
	public delegate void ObjectSelectedEventHandler(object sender, EventArgs e);

	/// <summary>
	/// Object base type
	/// </summary>
	public abstract class IObject
	{
		/// <summary>
		/// Event triggered when the object is changed.
		/// </summary>
		public ObjectChangedEventHandler OnChanged;

		/// <summary>
		/// Event triggered when the object is selected.
		/// </summary>
		public ObjectSelectedEventHandler OnSelected;

		/// <summary>
		/// Backing field for Document; the base class never assigns it, so it stays null until the
		/// owner sets the property.
		/// </summary>
		private IDocument _Document;
		/// <summary>
		/// Backing field for Node; null until the object is placed in the solution panel and the
		/// node is assigned.
		/// </summary>
		private ISolutionPanelNode _Node;
		/// <summary>
		/// Backing field for Selected; starts false and the base class never changes it on its own.
		/// </summary>
		private bool _Selected;

		/// <summary>
		/// Name of the object.
		/// </summary>
		public abstract string Name { get; set; }


		/// <summary>
		/// Globally unique identifier of the object.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public abstract Guid Id { get; }

		/// <summary>
		/// True if the object is editable by users.
		/// Objects are marked as not editable in cases
		/// such as documents that can not be opened
		/// using the current tools.
		/// </summary>
		public abstract bool Editable { get; }

		/// <summary>
		/// Returns the type of this object.
		/// </summary>
		public abstract AssetType Type { get; }

		/// <summary>
		/// Returns the globally unqie identifier of the object¡¯s
		/// type.
		/// The TypeId identifies the object class that implements this object (i.e. MyDocument or MyDocumentType).
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public abstract Guid TypeId { get; }

		/// <summary>
		/// Called when the object is loaded from the project, 
		/// allowing it to save its loaded members.
		/// </summary>
		public abstract bool LoadFromProjectFile(Stream s, object tag);

		/// <summary>
		/// Called when the object is saved to the project,
		/// allowing it to save it¡¯s physical contents.
		/// </summary>
		public abstract bool SaveInProjectFile(Stream s);

		/// <summary>
		/// Exports the object to a stream file.
		/// </summary>
		public abstract void Export(Stream fs);

		/// <summary>
		/// Imports the object to a stream file.
		/// </summary>
		public abstract void Import(Stream fs, IAssetManager globalAssetManager);

		/// <summary>
		/// References the object¡¯s node in the solution panel.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public ISolutionPanelNode Node
		{
			// Plain field read with no lazy creation, so callers must handle a null node.
			get
			{
				return _Node;
			}
			// Setting the node does not call UpdateNode or raise OnChanged; callers refresh the
			// panel themselves.
			set
			{
				_Node = value;
			}
		}

		/// <summary>
		/// References the document that owns the object, useful for keeping
		/// track of assets that lie in these documents and their owner.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public IDocument Document
		{
			// Returns null for objects that no document owns, such as ones held only by an asset
			// manager.
			get
			{
				return _Document;
			}
			// Assignment does not add the object to the document's Assets list; ownership tracking
			// is up to the caller.
			set
			{
				_Document = value;
			}
		}

		/// <summary>
		/// Updates the object in the solution panel (using the Name property).
		/// </summary>
		public virtual void UpdateNode()
		{

		}

		/// <summary>
		/// Returns if the object has been selected in the solution panel.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public bool Selected
		{
			// Reflects only the last assigned value, not the live panel state.
			get
			{
				return _Selected;
			}
			// Setting this does not invoke OnSelected; the caller raises the event if listeners
			// must hear of it.
			set
			{
				_Selected = value;
			}
		}
	}
}
