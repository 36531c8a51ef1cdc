// Stand-in for ControlVault.MenuSuite (Office2003MenuPainter): a small working replacement on Windows
// Forms, written for this project from its caller (FormMain). It measures and paints owner-drawn menu
// items in an Office 2003 look: image gutter, highlight, check mark, shortcut and submenu arrow.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ControlVault.MenuSuite
{
	public class Office2003MenuPainter : Component
	{
		private const int GUTTER = 24;
		private static readonly Color clrGutterB = Color.FromArgb(135, 173, 228);
		private static readonly Color clrBack = Color.FromArgb(246, 246, 246), clrHot = Color.FromArgb(255, 238, 194), clrHotBorder = Color.FromArgb(0, 0, 128);

		public Office2003MenuPainter(IContainer container)
		{
			if (container != null) container.Add(this);
		}

		private static string ShortcutText(MenuItem item)
		{
			if (!item.ShowShortcut || item.Shortcut == Shortcut.None) return "";
			return TypeDescriptor.GetConverter(typeof(Keys)).ConvertToString((Keys)item.Shortcut);
		}

		internal void MeasureItem(MenuItem item, MeasureItemEventArgs e)
		{
			if (item.Text == "-") {
				e.ItemHeight = 5;
				e.ItemWidth = GUTTER;
				return;
			}
			Font font = SystemInformation.MenuFont;
			SizeF sz = e.Graphics.MeasureString(item.Text.Replace("&", ""), font);
			string szShortcut = ShortcutText(item);
			float fShortcut = szShortcut.Length > 0 ? e.Graphics.MeasureString(szShortcut, font).Width + 16 : 0;
			e.ItemHeight = Math.Max(22, (int)sz.Height + 6);
			e.ItemWidth = GUTTER + 8 + (int)(sz.Width + fShortcut) + 24;
		}

		internal void DrawItem(MenuItem item, DrawItemEventArgs e, Image img)
		{
			Graphics g = e.Graphics;
			Rectangle rc = e.Bounds;
			using (SolidBrush br = new SolidBrush(clrBack)) g.FillRectangle(br, rc);
			if (item.Text == "-") {
				using (Pen pen = new Pen(clrGutterB)) g.DrawLine(pen, rc.X + GUTTER + 6, rc.Y + rc.Height / 2, rc.Right, rc.Y + rc.Height / 2);
				return;
			}
			bool bHot = (e.State & DrawItemState.Selected) != 0 && item.Enabled;
			if (bHot) {
				Rectangle rcHot = new Rectangle(rc.X + 1, rc.Y + 1, rc.Width - 3, rc.Height - 3);
				using (SolidBrush br = new SolidBrush(clrHot)) g.FillRectangle(br, rcHot);
			}
			Rectangle rcImage = new Rectangle(rc.X + (GUTTER - 16) / 2, rc.Y + (rc.Height - 16) / 2, 16, 16);
			if (item.Checked) {
				Rectangle rcCheck = Rectangle.Inflate(rcImage, 2, 2);
				using (SolidBrush br = new SolidBrush(clrHot)) g.FillRectangle(br, rcCheck);
				using (Pen pen = new Pen(clrHotBorder)) g.DrawRectangle(pen, rcCheck);
				if (img == null)
					ControlPaint.DrawMenuGlyph(g, rcImage, MenuGlyph.Checkmark, Color.Black, Color.Transparent);
			}
			if (img != null) {
				if (item.Enabled) g.DrawImage(img, rcImage);
				else ControlPaint.DrawImageDisabled(g, img, rcImage.X, rcImage.Y, clrBack);
			}
			Color clrText = item.Enabled ? SystemColors.MenuText : SystemColors.GrayText;
			Font font = SystemInformation.MenuFont;
			RectangleF rcText = new RectangleF(rc.X + GUTTER + 8, rc.Y, rc.Width - GUTTER - 8 - 16, rc.Height);
			using (SolidBrush br = new SolidBrush(clrText))
			using (StringFormat sf = new StringFormat()) {
				sf.LineAlignment = StringAlignment.Center;
				sf.HotkeyPrefix = (e.State & DrawItemState.NoAccelerator) != 0 ? System.Drawing.Text.HotkeyPrefix.Hide : System.Drawing.Text.HotkeyPrefix.Show;
				sf.FormatFlags = StringFormatFlags.NoWrap;
				g.DrawString(item.Text, font, br, rcText, sf);
				string szShortcut = ShortcutText(item);
				if (szShortcut.Length > 0) {
					sf.Alignment = StringAlignment.Far;
					g.DrawString(szShortcut, font, br, rcText, sf);
				}
			}
			if (item.IsParent) {
				int x = rc.Right - 10, y = rc.Y + rc.Height / 2;
				using (SolidBrush br = new SolidBrush(clrText))
					g.FillPolygon(br, new Point[] { new Point(x, y - 4), new Point(x + 4, y), new Point(x, y + 4) });
			}
		}
	}
}
