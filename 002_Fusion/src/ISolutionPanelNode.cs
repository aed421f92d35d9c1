namespace Fusion
{
	/// <summary>
	/// A node in the solution panel. A node holds a reference
	/// to an object and relays button and option events back
	/// to the IDE.
	/// </summary>
	public interface ISolutionPanelNode
	{
		/// <summary>
		/// The name of the node if the node references an IDocument
		/// the documents name is copied on set.
		/// </summary>
		string Name { get; set; }

		/// <summary>
		/// The object this node will reference.
		/// </summary>
		object Object { get; set; }

		/// <summary>
		/// Opens all internal lists up, most be used to open documents
		/// before adding a new document with AddDocument().
		/// </summary>
		void Expand();
	}
}
