using System;

namespace Fusion
{
	/// <summary>
	/// May be used by objects that may want to view the properties of an option
	/// in a GUI editor (such as the MapEditor, where sectors have properties that
	/// can be manipulated in the .NET properties window).
	/// </summary>
	public interface IView
	{
		/// <summary>
		/// Called when the interface must be shown.
		/// </summary>
		event EventHandler OnShow;

		/// <summary>
		/// Called when the interface must be hidden.
		/// </summary>
		event EventHandler OnHide;
	}
}
