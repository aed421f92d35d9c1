namespace Fusion
{
	/// <summary>
	/// An interface for reading scripted streams.
	/// </summary>
	public interface IFusionStream
	{
		/// <summary>
		/// Opens a stream and resets the read counters.
		/// </summary>
		void Open();

		/// <summary>
		/// Closes a stream. For best performance please close
		/// all unclosed streams when entering game state.
		/// </summary>
		void Close();
	}
}
