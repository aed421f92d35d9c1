namespace Fusion
{
	/// <summary>
	/// Kinds of assets known to the IDE.
	/// </summary>
	public enum AssetType
	{
		/// <summary>
		/// Asset represents a bitmap surface.
		/// </summary>
		Texture=0,

		/// <summary>
		/// Asset represents a stand-alone material.
		/// </summary>
		Material,

		/// <summary>
		/// Asset represents a document in the IDE
		/// </summary>
		Document,

		/// <summary>
		/// Asset represents a waypoint marker in the IDE.
		/// </summary>
		Waypoint,

		/// <summary>
		/// Asset represents a 3D object in the IDE.
		/// </summary>
		GameObject,

		/// <summary>
		/// Asset represents a screen actor in the game world.
		/// </summary>
		Screen,

		/// <summary>
		/// Asset represents a 3D model in the IDE.
		/// </summary>
		Model
	}
}
