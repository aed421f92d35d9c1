namespace Fusion
{
	/// <summary>
	/// A class that instances a format to export to.
	/// </summary>
	public interface IExporter
	{
		/// <summary>
		/// Exports a file to the provided format.
		/// </summary>
		void Export(string inFilename, string outFilename);
	}
}
