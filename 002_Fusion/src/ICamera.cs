using System.IO;

namespace Fusion
{
	/// <summary>
	/// Represents a viewing camera to use when rendering objects in a game world.
	/// </summary>
	public interface ICamera
	{
		/// <summary>
		/// The X position of the camera.
		/// </summary>
		float X { get; set; }

		/// <summary>
		/// The Y position of the camera.
		/// </summary>
		float Y { get; set; }

		/// <summary>
		/// The Z position of the camera.
		/// </summary>
		float Z { get; set; }

		/// <summary>
		/// Rotates the camera to the left given an input step value.
		/// </summary>
		void RotateLeft(float s);

		/// <summary>
		/// Rotates the camera to the right given an input step value.
		/// </summary>
		void RotateRight(float s);

		/// <summary>
		/// Rotates the camera by the given input values.
		/// </summary>
		void Rotate(float x, float y);

		/// <summary>
		/// Moves the camera forward given an input step value.
		/// </summary>
		void Forward(float s);

		/// <summary>
		/// Moves the camera backward given an input step value.
		/// </summary>
		void Back(float s);

		/// <summary>
		/// Moves the camera left given an input step value.
		/// </summary>
		void Left(float s);

		/// <summary>
		/// Moves the camera right given an input step value.
		/// </summary>
		void Right(float s);

		/// <summary>
		/// Moves the camera up given an input step value.
		/// </summary>
		void Up(float s);

		/// <summary>
		/// Moves the camera down given an input step value.
		/// </summary>
		void Down(float s);

		/// <summary>
		/// Opens the contents of the camera stream.
		/// </summary>
		void Open(Stream s);

		/// <summary>
		/// Saves the contents of the camera to the stream.
		/// </summary>
		void Save(Stream s);
	}
}
