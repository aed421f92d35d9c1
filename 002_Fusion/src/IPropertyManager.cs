namespace Fusion
{
	/// <summary>
	/// A document being worked on may have a list of objects or a single object.
	/// Either way property manager is used to update GUI controls with the input
	/// change.
	/// </summary>
	public interface IPropertyManager
	{
		/// <summary>
		/// Updates the selected property control matching the 
		/// input "name" to the new input "value".
		/// </summary>
		void UpdateControl(string name, object value);
	}
}
