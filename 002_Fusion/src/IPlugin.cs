using System;
using System.Collections.Generic;

namespace Fusion
{
	/// <summary>
	/// Plugin ¡°load begin¡± event
	/// </summary>
	public delegate void PluginLoadBeginEventHandler();

	/// <summary>
	/// Plugin ¡°load end¡± event
	/// </summary>
	public delegate void PluginLoadEndEventHandler();

	/// <summary>
	/// Plugin ¡°unload begin¡± event
	/// </summary>
	public delegate void PluginUnloadBeginEventHandler();


	/// <summary>
	/// Plugin ¡°unload end¡± event.
	/// </summary>
	public delegate void PluginUnloadEndEventHandler();

	/// <summary>
	/// Plug-In interface, which represents a single library file of FusionLiveWire.Plugin
	/// type. Plug-ins contain document types which define documents, 
	/// in other words the plug-in defines what document types it supports.
	/// </summary>
	public interface IPlugin
	{
		/// <summary>
		/// Event triggered before the IDE loads this plugin.
		/// </summary>
		event PluginLoadBeginEventHandler OnLoadBegin;

		/// <summary>
		/// Event triggered after the IDE loads this plugin.
		/// </summary>
		event PluginLoadEndEventHandler OnLoadEnd;

		/// <summary>
		/// Event triggered before the IDE unloads this plugin.
		/// </summary>
		event PluginUnloadBeginEventHandler OnUnloadBegin;

		/// <summary>
		/// Event triggered after the IDE unloads this plugin.
		/// </summary>
		event PluginUnloadEndEventHandler OnUnloadEnd;

		/// <summary>
		/// The global ID of the plugin that must be specific to the 
		/// plugin and the FusionLiveWire IDE. This will not change from revision
		/// to revision.
		/// </summary>
		Guid Id { get; }

		/// <summary>
		/// The name of the plugin that will be shown when the user
		/// opens the plugins window.
		/// </summary>
		string Name { get; }
		
		/// <summary>
		/// The current build number of the plugin which must be incremented each
		/// time a new build is commenced. The IDE uses this number to determine when a
		/// collapse is necessary.
		/// </summary>
		string Version { get; }

		/// <summary>
		/// Returns the list of support document types that this plugin supports.
		/// Documents types are added to the new document window when the user tries
		/// to construct new documents of those given types.
		/// </summary>
		List<IDocumentType> DocumentTypeList { get; }

		/// <summary>
		/// Returns the list of file extensions that this plugin is able to open.
		/// </summary>
		List<string> SupportedDocuments { get; }

		/// <summary>
		/// Called when the plugin is being loaded to allow it to register
		/// it's asset types with the IDE.
		/// </summary>
		void RegisterTypes(IAssetManager globalAssetManager);

		/// <summary>
		/// Called when a document is about to be loaded. The IDE may ask the plugin
		/// to load a document when a user opens a project. The IDE must supply
		/// a project that the plugin can load for this. If the plugin can not load
		/// the document the method must return null, otherwise the method must 
		/// create a document and return it.
		/// </summary>
		IDocument LoadDocument(IProject project, string fileName);
	}
}
