using System.ComponentModel;

namespace Fusion
{
	/// <summary>
	/// An instance of a 3D object that can be positioned in a game world.
	/// </summary>
	public abstract class IObject3D : IObject
	{

		/// <summary>
		/// The X position for this object in the game world.
		/// </summary>
		[Category("World")]
		public abstract float X { get; set; }

		/// <summary>
		/// The Y position for this object in the game world.
		/// </summary>
		[Category("World")]
		public abstract float Y { get; set; }

		/// <summary>
		/// The Z position for this object in the game world.
		/// </summary>
		[Category("World")]
		public abstract float Z { get; set; }

		/// <summary>
		/// The amount of lighting to reflect off the surface of the object.
		/// </summary>
		[Category("World")]
		public abstract float Ambient { get; set; }

		/// <summary>
		/// The amount of reflective lighting to reflect off the surface of the object.
		/// </summary>
		[Category("World")]
		public abstract float Specular { get; set; }

		/// <summary>
		/// The amount of reflective lighting to diffuse off the surface of the object.
		/// </summary>
		[Category("World")]
		public abstract float Diffuse { get; set; }

		/// <summary>
		/// The height of the light source in the game world.
		/// </summary>
		[Category("World")]
		public abstract float LightDirection { get; set; }

		/// <summary>
		/// The X scale of the object in the game world.
		/// </summary>
		[Category("World")]
		public abstract float ScaleX { get; set; }

		/// <summary>
		/// The Y scale of the object in the game world.
		/// </summary>
		[Category("World")]
		public abstract float ScaleY { get; set; }

		/// <summary>
		/// The Z scale of the object in the game world.
		/// </summary>
		[Category("World")]
		public abstract float ScaleZ { get; set; }

		/// <summary>
		/// The X axis rotation of the object in the game world.
		/// </summary>
		[Category("World")]
		public abstract float RotationX { get; set; }

		/// <summary>
		/// The Y axis rotation of the object in the game world.
		/// </summary>
		[Category("World")]
		public abstract float RotationY { get; set; }

		/// <summary>
		/// The Z axis rotation of the object in the game world.
		/// </summary>
		[Category("World")]
		public abstract float RotationZ { get; set; }

		/// <summary>
		/// A reference to the 3D model to draw in the game world.
		/// </summary>
		[Category("World")]
		public abstract IModel Model { get; set; }
	}
}
