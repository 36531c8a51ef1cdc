// Stand-in for TD.SandDock.Rendering.Office2003Renderer: paints the tab strip of a
// DocumentContainer in blue Office 2003 colours. Written for this project from its callers.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TD.SandDock.Rendering
{
	public class Office2003Renderer
	{
		private static readonly Color clLight = Color.FromArgb(227, 239, 255);
		private static readonly Color clDark = Color.FromArgb(135, 173, 228);
		private static readonly Color clBorder = Color.FromArgb(0, 45, 150);

		internal void DrawBackground(Graphics g, Rectangle rcAll, Rectangle rcStrip)
		{
			g.Clear(clLight);
			using (Brush brush = new LinearGradientBrush(rcStrip, clLight, clDark, LinearGradientMode.Vertical))
				g.FillRectangle(brush, rcStrip);
			using (Pen pen = new Pen(clBorder))
				g.DrawRectangle(pen, rcAll.X, rcStrip.Bottom - 1, rcAll.Width - 1, rcAll.Height - rcStrip.Bottom);
		}

		internal void DrawTab(Graphics g, Rectangle rc, string szText, Image img, Font font, bool bActive)
		{
			using (Brush brush = new SolidBrush(bActive ? Color.White : clLight))
				g.FillRectangle(brush, rc);
			using (Pen pen = new Pen(clBorder))
				g.DrawRectangle(pen, rc.X, rc.Y, rc.Width - 1, rc.Height);
			int x = rc.X + 6;
			if (img != null)
			{
				g.DrawImage(img, x, rc.Y + (rc.Height - 16) / 2, 16, 16);
				x += 18;
			}
			Font fontTab = bActive ? new Font(font, FontStyle.Bold) : font;
			TextRenderer.DrawText(g, szText, fontTab, new Rectangle(x, rc.Y, rc.Right - x, rc.Height), Color.Black,
				TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
			if (bActive)
				fontTab.Dispose();
		}

		internal void DrawCloseButton(Graphics g, Rectangle rc)
		{
			using (Pen pen = new Pen(clBorder, 2))
			{
				g.DrawLine(pen, rc.Left + 3, rc.Top + 3, rc.Right - 3, rc.Bottom - 3);
				g.DrawLine(pen, rc.Right - 3, rc.Top + 3, rc.Left + 3, rc.Bottom - 3);
			}
		}
	}
}
