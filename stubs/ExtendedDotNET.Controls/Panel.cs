// Stand-in for ExtendedDotNET.Controls.Panels (Panel) and ExtendedDotNET.Controls.BorderStyle: a small
// working replacement on Windows Forms, written for this project from its callers (FormEditEBookProperty,
// FormMergeBookFile, FormPreference). It paints its gradient and border; the callers keep Caption off, so the
// caption settings are only kept.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ExtendedDotNET.Controls
{
	public enum BorderStyle { Flat, Style3D, Double }
}

namespace ExtendedDotNET.Controls.Panels
{
	public class Panel : System.Windows.Forms.Panel
	{
		public Panel()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
			Border = true; BorderWidth = 1; BorderColor = SystemColors.ActiveCaption;
			GradientStart = GradientEnd = SystemColors.Control;
		}

		public bool Caption { get; set; }
		public int CaptionHeight { get; set; }
		public string CaptionText { get; set; }
		public Color CaptionBeginColor { get; set; }
		public Color CaptionEndColor { get; set; }
		public LinearGradientMode CaptionGradientDirection { get; set; }
		public StringAlignment CaptionTextAlignment { get; set; }
		public Color CaptionTextColor { get; set; }
		public bool Border { get; set; }
		public Color BorderColor { get; set; }
		public int BorderWidth { get; set; }
		public ExtendedDotNET.Controls.BorderStyle Style { get; set; }
		public LinearGradientMode GradientDirection { get; set; }
		public Color GradientStart { get; set; }
		public Color GradientEnd { get; set; }
		public bool IconVisible { get; set; }
		public Icon PanelIcon { get; set; }
		public bool TextAntialias { get; set; }

		private int BorderSize() { return Border ? (Style == ExtendedDotNET.Controls.BorderStyle.Flat ? BorderWidth : 2 * BorderWidth) : 0; }

		public override Rectangle DisplayRectangle
		{
			get
			{
				int b = BorderSize();
				return new Rectangle(b, b, Math.Max(0, Width - 2 * b), Math.Max(0, Height - 2 * b));
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle rc = ClientRectangle;
			if (rc.Width <= 0 || rc.Height <= 0) return;
			using (LinearGradientBrush br = new LinearGradientBrush(rc, GradientStart, GradientEnd, GradientDirection))
				g.FillRectangle(br, rc);
			if (Border && BorderWidth > 0) {
				if (Style == ExtendedDotNET.Controls.BorderStyle.Style3D)
					ControlPaint.DrawBorder3D(g, rc, Border3DStyle.Sunken);
				else {
					using (Pen pen = new Pen(BorderColor, BorderWidth)) {
						pen.Alignment = PenAlignment.Inset;
						g.DrawRectangle(pen, rc.X, rc.Y, rc.Width - 1, rc.Height - 1);
						if (Style == ExtendedDotNET.Controls.BorderStyle.Double)
							g.DrawRectangle(pen, rc.X + 2 * BorderWidth, rc.Y + 2 * BorderWidth, rc.Width - 1 - 4 * BorderWidth, rc.Height - 1 - 4 * BorderWidth);
					}
				}
			}
		}
	}
}
