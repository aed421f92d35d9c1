namespace Fusion
{
	/// <summary>
	/// Toolstrips that are built into the IDE.
	/// </summary>
	public enum BuiltInToolStrip
	{
		/// <summary>
		/// The standard toolstrip.
		/// </summary>
		Standard = 0,

		/// <summary>
		/// The layout toolstrip.
		/// </summary>
		Layout = 1,
	}
}
