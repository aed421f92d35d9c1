using System.Windows.Forms;

namespace Fusion
{
	/// <summary>
	/// Interface to control the IDE. Allows plug-ins to create document windows
	/// manage the IDE without having to know any specific details of the IDE's
	/// implementation.
	/// </summary>
	public interface IIDE
	{

		/// <summary>
		/// Called when a document is about to be changed.
		/// </summary>
		void OnDocumentChanging(IDocument document);

		/// <summary>
		/// Called when a document is changed.
		/// </summary>
		void OnDocumentChanged(IDocument document);

		/// <summary>
		/// Called when the modified state changes for an input document.
		/// </summary>
		void OnModifiedChanged(IDocument document);

		/// <summary>
		/// Called to allow the plug-ins to view a toolstrip based on a built-in
		/// toolstrip such as the Standard Toolstrip, or Layout Toolstrip. The
		/// toolstrip will be added to any existing toolstrip and stacked.
		/// </summary>
		void ShowToolStrip(BuiltInToolStrip toolStrip);

		/// <summary>
		/// Called to hide the toolstrip and remove it from the IDE.
		/// </summary>
		void HideToolStrip(BuiltInToolStrip toolStrip);

		/// <summary>
		/// Allows a plug-in to add a custom toolstrip to the top of the IDE.
		/// </summary>
		void AddToolStrip(ToolStrip toolStrip);

		/// <summary>
		/// Called to remove a toolstrip from the IDE.
		/// </summary>
		void RemoveToolStrip(ToolStrip toolStrip);

		/// <summary>
		/// Called by the "Game->Play" system to start a new network connection to 
		/// a game using the FusionLiveWire IDE Device. 
		/// </summary>
		void StartNetworkConnectionToGame();

		/// <summary>
		/// Called by the "Game->Stop" system to stop a network connection to 
		/// a game using the FusionLiveWire IDE Device. 
		/// </summary>
		void StopNetworkConnectionToGame();

		/// <summary>
		/// Updates the property pages to display the properties for the input
		/// object, it is expected that "obj" implements IView.
		/// </summary>
		void SetSelectedObject(object obj);

		/// <summary>
		/// Called to write a new output line to the IDE output window (examples are
		/// build error logs, build success messages, save messages, load messages).
		/// </summary>
		void WriteOutputLine(string s);


		/// <summary>
		/// References the IDE's solution panel.
		/// </summary>
		ISolutionPanel SolutionPanel { get; }


		/// <summary>
		/// Opens a document in the IDE.
		/// </summary>
		void OpenDocument(IDocument document);

		/// <summary>
		/// Returns the IDE's asset manager. Useful for opening objects
		/// in place in documents.
		/// </summary>
		IAssetManager GlobalAssetManager { get; }
	}
}
