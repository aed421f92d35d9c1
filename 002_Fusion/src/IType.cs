using System;

namespace Fusion
{
	/// <summary>
	/// IObject creation factory. Creates new instances of the
	/// given IObject on request.
	/// </summary>
	public interface IType
	{
		/// <summary>
		/// Unique ID of the type. This ID represents the type that,
		/// implements the source object not the object this factories.
		/// For example "MyObject","MyObjectType" will return the GUID
		/// of "MyObject", not MyObjects factory (in this case "MyObjectType").
		/// </summary>
		Guid TypeID { get; }
		
		/// <summary>
		/// Creates a new IObject instance of the same type that is implemted.
		/// </summary>
		IObject CreateObject();
	}
}
