using System.IO;

namespace Fusion
{
	/// <summary>
	/// Project ¡°new document¡± event
	/// </summary>
	public delegate void ProjectNewDocumentEventHandler(IDocument NewDocument);

	/// <summary>
	/// Project ¡°deleted document¡± event
	/// </summary>
	public delegate void ProjectDeletedDocumentEventHandler();

	/// <summary>
	/// A project holds a list of documents that are related and may
	/// wish to share, move and export assets. It also provides a grouping
	/// of documents with source control status.
	/// </summary>
	public interface IProject
	{
		/// <summary>
		/// Event called when a new document is opened.
		/// </summary>
		event ProjectNewDocumentEventHandler OnNewDocument;

		/// <summary>
		/// Event called when a document is closed.
		/// </summary>
		event ProjectDeletedDocumentEventHandler OnDeletedDocument;

		/// <summary>
		/// The name of the project will be shown in the solution explorer.
		/// </summary>
		string Name { get; set; }

		/// <summary>
		/// True if this project has been modified since it was last saved.
		/// </summary>
		bool Modified { get; set; }

		/// <summary>
		/// Location of this project in source control.
		/// </summary>
		ISourceControlItem SourceControlItem { get; set; }

		/// <summary>
		/// Identifies the source control provider that was used to open
		/// the current project.
		/// </summary>
		ISourceControlProvider SourceControlProvider { get; set; }

		/// <summary>
		/// Solution panel node for the IDE, may be null if not 
		/// yet added to the IDE's solution panel.
		/// </summary>
		ISolutionPanelNode Node { get; set; }

		/// <summary>
		/// Loads a project from source control.
		/// </summary>
		bool Load();

		/// <summary>
		/// Saves a project to source control.
		/// </summary>
		bool Save();

		/// <summary>
		/// Exports the current project using the exported project name
		/// and path.
		/// </summary>
		bool Export(FileStream fs, IAssetManager globalAssetManager);

		/// <summary>
		/// Imports a project from the input project name and path.
		/// </summary>
		bool Import(string filename,IAssetManager globalAssetManager);

		/// <summary>
		/// Returns the asset manager for the project.
		/// </summary>
		IAssetManager AssetManager { get; }
	}
}
