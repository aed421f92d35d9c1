using System;

namespace Fusion
{
	/// <summary>
	/// Provides a safe mechanism to open and check source control since each
	/// document type may wish to use it's own source control provider (for example
	/// a custom .NET 2.0 source control provider or, a plugin to talk to a legacy
	/// repository on file).
	/// </summary>
	public interface ISourceControlProvider
	{
		/// <summary>
		/// Raised by the provider before a check-out; unlike the per-item event, this covers every
		/// item that the provider handles.
		/// </summary>
		event EventHandler OnCheckOutBegin;
		/// <summary>
		/// Raised after the provider finishes a check-out; the bool that CheckOut returns still
		/// tells whether it succeeded.
		/// </summary>
		event EventHandler OnCheckOutEnd;
		/// <summary>
		/// The ID of the source control provider, only one can be returned
		/// per DLL.
		/// </summary>
		string SCCID { get; }


		/// <summary>
		/// The currently selected legacy root location, setting does nothing
		/// for a source control provider with implemented UI (i.e. .NET 2.0
		/// VSS).
		/// </summary>
		string Location { get; set; }

		/// <summary>
		/// The currently selected user name, setting does nothing
		/// for a source control provider with implemented UI (i.e. .NET 2.0
		/// VSS).
		/// </summary>
		string UserName { get; set; }

		/// <summary>
		/// The currently selected password, setting does nothing
		/// for a source control provider with implemented UI (i.e. .NET 2.0
		/// VSS).
		/// </summary>
		string Password { get; set; }

		/// <summary>
		/// Opens the source control provider, will return false if the provider cannot
		/// be opened (i.e. the .NET 2.0 VSS may return false if the user closes the
		/// login dialog).
		/// </summary>
		bool Open();

		/// <summary>
		/// Closes the source control provider.
		/// </summary>
		bool Close();

		/// <summary>
		/// Checks out an item from source control.
		/// </summary>
		bool CheckOut(ISourceControlItem itm, string comment);

		/// <summary>
		/// Returns a checked out file to source control.
		/// </summary>
		bool CheckIn(ISourceControlItem itm, string comment);

		/// <summary>
		/// Returns true if the input item is checked out.
		/// </summary>
		bool IsCheckedOut(ISourceControlItem itm);
	}
}
