using System;

namespace Fusion
{
	/// <summary>
	/// Describes a source control item, which can be any level from a solution or project
	/// to a document or constituent asset.
	/// </summary>
	public interface ISourceControlItem
	{
		/// <summary>
		/// Raised before an item is checked out, so listeners can prepare the document before its
		/// state changes.
		/// </summary>
		event EventHandler OnCheckOutDocumentBegin;
		/// <summary>
		/// Raised after the check-out attempt, whether or not CheckOut returns true; check State to
		/// learn the outcome.
		/// </summary>
		event EventHandler OnCheckOutDocumentEnd;

		/// <summary>
		/// Source control provider to use for each IO operation.
		/// </summary>
		ISourceControlProvider Provider { get; set; }

		/// <summary>
		/// URL of the item. The item may specify local root ("")
		/// versions or correct URLs to source control data.
		/// Under VS2005 VSS, Example/MyProject/ wil return a valid
		/// directory for a projects file list. "" will return a file 
		/// list at the current VSS root.
		/// </summary>
		string Location { get; set; }

		/// <summary>
		/// The physical location of the file, this file will be used
		/// to compare a vs2005 VSS file list for it's version number.
		/// </summary>
		string FileLocation { get; set; }

		/// <summary>
		/// State of the items source (i.e. Checked in or checked out).
		/// </summary>
		SourceControlItemState State { get; }

		/// <summary>
		/// Checks out the item from source control.
		/// </summary>
		bool CheckOut(string comment);

		/// <summary>
		/// Returns a checked out item to source control.
		/// </summary>
		bool CheckIn(string comment);

		/// <summary>
		/// Updates the item to the latest update.
		/// </summary>
		bool GetLatest();
	}

	/// <summary>
	/// Source control state of an item.
	/// </summary>
	public enum SourceControlItemState
	{
		/// <summary>
		/// Checked in, and the local copy matches the latest version in source control.
		/// </summary>
		CheckedInGotLatest,

		/// <summary>
		/// Checked in, but the local copy may be older than the latest version.
		/// </summary>
		CheckedIn,

		/// <summary>
		/// Checked out to this user, and the local file is writable.
		/// </summary>
		CheckedOutAndLocally,

		/// <summary>
		/// Checked out, possibly by another user, so local edits may not be saved back.
		/// </summary>
		CheckedOut
	}
}
