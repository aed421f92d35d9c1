using System;
using System.Windows.Forms;

namespace Fusion
{
	/// <summary>
	/// Describes a document type that is supported by a plugin. Plugins may support
	/// multiple different types of documents. Document types are the object that
	/// instance the document and allow the IDE to communicate with it.
	/// </summary>
	public interface IDocumentType : IType
	{
		/// <summary>
		/// The plugin that owns this document type.
		/// </summary>
		IPlugin Plugin { get; }

		/// <summary>
		/// Unique identifier of this document type.
		/// </summary>
		Guid Id { get; }

		/// <summary>
		/// Name of the document type registered.
		/// </summary>
		string Name { get; }

		/// <summary>
		/// Comment on the document type.
		/// </summary>
		string Comment { get; }


		/// <summary>
		/// Version ID for the document type.
		/// </summary>
		string Version { get; }

	}
}
