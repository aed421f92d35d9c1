using System;

namespace Fusion
{
	/// <summary>
	/// System final toolstrip interface
	/// </summary>
	public interface IToolbar
	{
		/// <summary>
		/// Called when a document is opened
		/// </summary>
		event EventHandler OnLoad;

		/// <summary>
		/// Called when a document is closed
		/// </summary>
		event EventHandler OnUnload;

		/// <summary>
		/// Name of the toolstrip
		/// </summary>
		string Name { get; set; }
	}
}
