using System.Collections.Generic;

namespace Fusion
{
	/// <summary>
	/// Solution "new project" event
	/// </summary>
	public delegate void SolutionNewProjectEventHandler(IProject NewProject);
	/// <summary>
	/// Raised with the project that was removed, unlike ProjectDeletedDocumentEventHandler, which
	/// passes no argument.
	/// </summary>
	public delegate void SolutionDeletedProjectEventHandler(IProject DeletedProject);

	/// <summary>
	/// A collection of managed projects.
	/// </summary>
	public interface ISolution
	{
		/// <summary>
		/// Event is execute when a new document is added to the
		/// solution.
		/// </summary>
		event SolutionNewProjectEventHandler OnNewProject;

		/// <summary>
		/// Event is execute when a new document is removed to the
		/// solution.
		/// </summary>
		event SolutionDeletedProjectEventHandler OnDeletedProject;

		/// <summary>
		/// A list of managed projects in the solution.
		/// </summary> 
		List<IProject> Projects { get; }

		/// <summary>
		/// True if the solution has been modified.
		/// </summary>
		bool Modified { get; set; }

		/// <summary>
		/// Location of this solution in source control.
		/// </summary>
		ISourceControlItem SourceControlItem { get; set; }

		/// <summary>
		/// Identifies the source control provider that was used to open
		/// the current project.
		/// </summary>
		ISourceControlProvider SourceControlProvider { get; set; }

		/// <summary>
		/// Name of the solution, under source control a solution must be named similar to
		/// Example/My Projects/MySolutions as VSS uses a hierarchy system for naming.
		/// </summary>
		string Name { get; set; }

		/// <summary>
		/// Loads a solution from source control.
		/// </summary>
		bool Load();

		/// <summary>
		/// Save a solution to source control.
		/// </summary>
		bool Save();

		/// <summary>
		/// Export a solution as an independent XML workbench. Exports a sub solution from within
		/// a managed solution.
		/// </summary>
		bool Export(IProject project, IAssetManager globalAssetManager);
	}
}
