using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Fusion
{
	/// <summary>
	/// Document ¡°load¡± event
	/// </summary>
	public delegate void DocumentLoadEventHandler();

	/// <summary>
	/// Document "save begin" event
	/// </summary>
	public delegate void DocumentSaveBeginEventHandler();

	/// <summary>
	/// Document "save end" event
	/// </summary>
	public delegate void DocumentSaveEndEventHandler();

	/// <summary>
	/// Document ¡°unload¡± event
	/// </summary>
	public delegate void DocumentUnloadEventHandler();

	/// <summary>
	/// Documents are logical groupings of objects that may have properties
	/// to manipulate those objects. They are supported by
	/// plug-ins in the IDE and loaded by IDE plug-ins dynamically.
	/// </summary>
	public abstract class IDocument : IObject
	{

		/// <summary>
		/// Event triggered when the document is loaded.
		/// </summary>
		public event DocumentLoadEventHandler OnLoad;

		/// <summary>
		/// Event triggered when the document is unloaded.
		/// </summary>
		public event DocumentUnloadEventHandler OnUnload;

		/// <summary>
		/// Event triggered when the document is about to be saved.
		/// </summary>
		public event DocumentSaveBeginEventHandler OnSaveBegin;

		/// <summary>
		/// Event triggered when the document has been saved.
		/// </summary>
		public event DocumentSaveEndEventHandler OnSaveEnd;

		/// <summary>
		/// List of assets contained in the document, may default
		/// to null of the document does not implement any of the
		/// these assets.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public virtual List<IObject> Assets
		{
			// The base implementation always returns null, so callers must check for null before
			// iterating; documents that hold assets override this.
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Location in source control for this document.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public abstract ISourceControlItem SourceControlItem { get; set; }

		/// <summary>
		/// Document window view for this document.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public abstract IWindow DocumentWindow { get; set; }

		/// <summary>
		/// Called by the document window when an action request 
		/// has been initiated (i.e Copy, Cut, Paste, etc.,). 
		/// </summary>
		public abstract void OnActionRequested(ActionRequest request);

		/// <summary>
		/// Documents require support from their plugin that implements
		/// this interface.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public abstract IDocumentType DocumentType { get; set; }

		/// <summary>
		/// The plug-in that owns the document
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public abstract IPlugin Plugin { get; }

		/// <summary>
		/// A documents version must be increased any time a document
		/// is recreated from file as this space is used for free-floating
		/// documents that can collapse into other documents.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public abstract string Version { get; }

		/// <summary>
		/// Document physical file location.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public abstract string LocalFileName { get; }

		/// <summary>
		/// Document view control based on the user control class.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public abstract UserControl Control { get; }

		/// <summary>
		/// Returns if the document is modified since it was last loaded.
		/// A true indicates the document has been modified and must be saved.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public abstract bool Modified { get; set; }

		/// <summary>
		/// Returns if the document is savable. It is up to the plug-in
		/// to determine this status and the value may change at any time,
		/// it is up to the document record any changes internally. UIs and
		/// controls will check this value before committing any changes when
		/// the modified bit changes..
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public abstract bool CanSave { get; }


		/// <summary>
		/// Create a new document based on the document template
		/// described by the input document type.
		/// </summary>
		public abstract void New(IPlugin plugin, IDocumentType documentType, IWindow window, IProject project);

		/// <summary>
		/// Opens an existing document given the name and document type.
		/// </summary>
		public abstract void Open(string name, IDocumentType documentType, IWindow window, IProject project);

		/// <summary>
		/// Closes a document.
		/// </summary>
		public abstract void Close();

		/// <summary>
		/// Forces a document closed, even if it is modified.
		/// </summary>
		public abstract void Close(bool ForceClosure);

		/// <summary>
		/// Saves a document to a stream
		/// </summary>
		/// <param name="s">A Stream to store the saved document data</param>
		public abstract bool Save(Stream s);

		/// <summary>
		/// File extension for the document, example MyFile.map specifies a file
		/// extension of ".map"
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public abstract string FileExtension { get; }

		/// <summary>
		/// The dialog filter text to use when filtering the contents
		/// of the upcoming file open and save dialogs.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public abstract string DialogFilter { get; }

		/// <summary>
		/// References the project that this document belongs to.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public abstract IProject Project { get; }

		/// <summary>
		/// Called when the document window has got focus 
		/// and is now the new active window. This method 
		/// is optional, and not required for all documents.
		///	(i.e. documents that do not have a save option
		///	on their toolbars).
		/// </summary>
		public virtual void OnActivated()
		{
		}

		/// <summary>
		/// Called when the document is no longer the active window 
		/// and it lost focus. This method is optional, and 
		/// not required for all documents.
		/// (i.e. documents that do not have a save option
		///	on their toolbars).
		/// </summary>
		public virtual void OnDeactivated()
		{
		}
	}
}
