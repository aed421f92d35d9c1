using System;

namespace Fusion
{
	/// <summary>
	/// The solution panel is a window within the IDE which shows the different projects
	/// that are loaded as nodes.
	/// </summary>
	public interface ISolutionPanel
	{
		/// <summary>
		/// References the solution to fill the solution panel with projects
		/// and their documents. Note that the panel will not add new documents,
		/// the documents and projects must be added before setting this property.
		/// </summary>
		ISolution Solution { get; set; }

		/// <summary>
		/// References the IDE to provide the solution panel with updates when a new
		/// document or project is opened from the panel. The IDE should be 
		/// set before the solution property.
		/// </summary>
		IIDE IDE { get; set; }

		/// <summary>
		/// Creates a node in the solution panel with the given name. If the
		/// method succeeds it will return a valid ISolutionPanelNode based
		/// node (otherwise null is returned).
		/// </summary>
		ISolutionPanelNode AddNode(string name);
		/// <summary>
		/// Same as AddNode(name) but also sets the node's Object reference so panel events can
		/// reach that object.
		/// </summary>
		ISolutionPanelNode AddNode(string name, object Object);
		/// <summary>
		/// Adds the node under parentNode instead of at the root; expand the parent first if the
		/// new node must be visible.
		/// </summary>
		ISolutionPanelNode AddNode(ISolutionPanelNode parentNode,string name, object Object);


		/// <summary>
		/// Creates a new project node in the solution panel with the given
		/// name. If no name is given the node will be numbered.
		/// </summary>
		ISolutionPanelNode AddProject(IProject project);

		/// <summary>
		/// Creates a new document node in the solution panel under the given
		/// root node (i.e. under a project, which the params implies) using the
		/// name in the input document.
		/// </summary>
		ISolutionPanelNode AddDocument(ISolutionPanelNode projectNode, IDocument document);

		/// <summary>
		/// Updates all nodes in the solution panel.
		/// </summary>
		void UpdateAll();
	}
}
