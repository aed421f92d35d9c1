namespace Fusion
{
	/// <summary>
	/// Output window interface.
	/// </summary>
	public interface IOutputWindow
	{
		/// <summary>
		/// Outputs a new line to the output window.
		/// </summary>
		void WriteOutputLine(string s);
	}
}
