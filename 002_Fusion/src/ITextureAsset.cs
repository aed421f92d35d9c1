using System.Windows.Forms;

namespace Fusion
{
	/// <summary>
	/// Texture assets are instances of textures that can be held within a project
	/// and loaded and unloaded through the IDE.
	/// </summary>
	public abstract class ITextureAsset : IAsset
	{

	}
}
