// Stand-in for TD.Eyefinder.HeaderControl: a header band showing an image and a caption, on
// Windows Forms. Written for this project from its callers (FormMain).
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TD.Eyefinder
{
	public class HeaderControl : Control
	{
		private Image img;
		private Font fontHeader;

		public HeaderControl()
		{
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.DoubleBuffer, true);
			fontHeader = new Font(Control.DefaultFont, FontStyle.Bold);
		}

		/// <summary>Drawn at the left, before the text.</summary>
		public Image Image
		{
			get { return img; }
			set { img = value; Invalidate(); }
		}

		/// <summary>The font of the caption.</summary>
		public Font HeaderFont
		{
			get { return fontHeader; }
			set { fontHeader = value; Invalidate(); }
		}

		protected override void OnTextChanged(EventArgs e)
		{
			Invalidate();
			base.OnTextChanged(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Rectangle rc = ClientRectangle;
			if (rc.Width <= 0 || rc.Height <= 0)
				return;
			using (Brush brush = new LinearGradientBrush(rc, Color.FromArgb(89, 135, 214), Color.FromArgb(0, 45, 150), LinearGradientMode.Vertical))
				e.Graphics.FillRectangle(brush, rc);
			int x = 4;
			if (img != null)
			{
				int iSize = Math.Min(img.Height, rc.Height - 2);
				e.Graphics.DrawImage(img, x, (rc.Height - iSize) / 2, iSize * img.Width / Math.Max(1, img.Height), iSize);
				x += iSize * img.Width / Math.Max(1, img.Height) + 4;
			}
			TextRenderer.DrawText(e.Graphics, Text, fontHeader, new Rectangle(x, 0, rc.Width - x, rc.Height), Color.White,
				TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
			base.OnPaint(e);
		}
	}
}
