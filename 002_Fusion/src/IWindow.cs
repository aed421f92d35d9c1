namespace Fusion
{
	/// <summary>
	/// Windows reference a document and a projects document type
	/// and usually instance control classes. They are window frames
	/// themselves and are responsible for hosting controls.
	/// </summary>
	public interface IWindow
	{
		/// <summary>
		/// Windows will _always_ have a document attached
		/// when the plug-in opens them.
		/// </summary>
		IDocument Document { get; }

		/// <summary>
		/// Same comment as IDocument, documents and
		/// document types always go hand-in-hand.
		/// </summary>
		IDocumentType DocumentType { get; }

		/// <summary>
		/// Main IDE object.
		/// </summary>
		IIDE IDE { get; }

		/// <summary>
		/// Called during modified events, your class should respond
		/// to this event and update visuals, such as save and toolstrip
		/// buttons.
		/// </summary>
		void OnModifiedChanged(bool modified);
	}
}
