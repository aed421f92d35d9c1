namespace Fusion
{
	/// <summary>
	/// A module that interfaces with a physical device to show
	/// network status and update the IDE status strip.
	/// </summary>
	public interface IIDEStatusStrip
	{
		/// <summary>
		/// Updates the network status to either active or inactive (green or yellow).
		/// </summary>
		void GameNetworkStatus(bool active);
	}
}
