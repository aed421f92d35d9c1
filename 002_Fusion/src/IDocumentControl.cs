namespace Fusion
{
	/// <summary>
	/// Document control interface.
	/// </summary>
	public interface IDocumentControl
	{
		/// <summary>
		/// Document the control is linked with.
		/// </summary>
		IDocument Document { get; set; }

		/// <summary>
		/// IDE the control is used in.
		/// </summary>
		IIDE IDE { get; set; }

		/// <summary>
		/// Called by the IDE to allow controls to create tool strips and add to the
		/// IDE.
		/// </summary>
		void InitialiseInterface();
	}
}
