namespace Fusion
{
	/// <summary>
	/// A base class for implementing a data asset.
	/// </summary>
	public abstract class IAsset : IObject
	{
		/// <summary>
		/// Loads the current asset given it's file name.
		/// </summary>
		/// <param name="filename">The name of the file to load.</param>
		public abstract bool Load(string filename);

		/// <summary>
		/// Save the current asset with the given file name.
		/// </summary>
		/// <param name="filename">The name of the file to save the data in.</param>
		public abstract bool Save(string filename);

		/// <summary>
		/// Returns the current asset's source control file.
		/// </summary>
		public abstract ISourceControlItem SourceControlItem { get; }

		/// <summary>
		/// Converts the current asset into an image.
		/// </summary>
		public abstract object ToImage();
	}
}
