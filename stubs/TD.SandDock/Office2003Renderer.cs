// Stand-in for TD.SandDock.Rendering.Office2003Renderer: the Designer sets one on each DocumentContainer;
// the Windows Forms tab strip paints itself, so it holds nothing. Written for this project from its callers.
namespace TD.SandDock.Rendering
{
	public class Office2003Renderer
	{
	}
}
