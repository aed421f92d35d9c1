namespace Fusion
{
	/// <summary>
	/// 3D models are assets that hold three-dimensional mesh data.
	/// </summary>
	public abstract class IModel : IAsset
	{
		/// <summary>
		/// Primitive draw method, called by object instances to render
		/// the 3D model.
		/// </summary>
		/// <param name="gfx">The current graphics ID being used.</param>
		/// <param name="obj">The 3D object that instances the current model.</param>
		/// <param name="camera">The camera object to use for the render.</param>
		public abstract void Render(object gfx, IObject3D obj, ICamera camera);
	}
}
