namespace Fusion
{
	/// <summary>
	/// A type definition for a 3D object that may contain module.
	/// </summary>
	public interface IObject3DType : IType
	{
		/// <summary>
		/// Name of the 3D object type.
		/// </summary>
		string Name { get; }
	}
}
