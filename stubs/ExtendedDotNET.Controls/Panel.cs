// Stand-in for ExtendedDotNET.Controls.Panels (Panel) and ExtendedDotNET.Controls.BorderStyle: a small
// working replacement on Windows Forms, written for this project from its callers (FormEditEBookProperty,
// FormMergeBookFile, FormPreference). It paints its gradient, border and, when Caption is on, a caption bar
// with CaptionText (and PanelIcon when IconVisible); the client area lies below the caption.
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
		private bool m_bCaption = false;
		private int m_iCaptionHeight = 24;
		private string m_szCaptionText = "";

		public Panel()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
			Border = true; BorderWidth = 1; BorderColor = SystemColors.ActiveCaption;
			CaptionBeginColor = SystemColors.InactiveCaption; CaptionEndColor = SystemColors.ActiveCaption; CaptionTextColor = SystemColors.ActiveCaptionText;
			GradientStart = GradientEnd = SystemColors.Control;
			CaptionTextAlignment = StringAlignment.Near;
		}

		public bool Caption { get { return m_bCaption; } set { m_bCaption = value; PerformLayout(); Invalidate(); } }
		public int CaptionHeight { get { return m_iCaptionHeight; } set { m_iCaptionHeight = value; PerformLayout(); Invalidate(); } }
		public string CaptionText { get { return m_szCaptionText; } set { m_szCaptionText = value == null ? "" : value; Invalidate(); } }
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
				int b = BorderSize(), c = m_bCaption ? m_iCaptionHeight : 0;
				return new Rectangle(b, b + c, Math.Max(0, Width - 2 * b), Math.Max(0, Height - 2 * b - c));
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle rc = ClientRectangle;
			if (rc.Width <= 0 || rc.Height <= 0) return;
			using (LinearGradientBrush br = new LinearGradientBrush(rc, GradientStart, GradientEnd, GradientDirection))
				g.FillRectangle(br, rc);
			if (m_bCaption && m_iCaptionHeight > 0) {
				Rectangle rcCap = new Rectangle(rc.X, rc.Y, rc.Width, m_iCaptionHeight);
				using (LinearGradientBrush br = new LinearGradientBrush(rcCap, CaptionBeginColor, CaptionEndColor, CaptionGradientDirection))
					g.FillRectangle(br, rcCap);
				int x = rcCap.X + 4;
				if (IconVisible && PanelIcon != null) {
					int s = Math.Max(1, m_iCaptionHeight - 4);
					g.DrawIcon(PanelIcon, new Rectangle(x, rcCap.Y + 2, s, s));
					x += s + 4;
				}
				g.TextRenderingHint = TextAntialias ? System.Drawing.Text.TextRenderingHint.AntiAlias : System.Drawing.Text.TextRenderingHint.SystemDefault;
				using (StringFormat sf = new StringFormat())
				using (SolidBrush br = new SolidBrush(CaptionTextColor)) {
					sf.Alignment = CaptionTextAlignment;
					sf.LineAlignment = StringAlignment.Center;
					sf.FormatFlags = StringFormatFlags.NoWrap;
					g.DrawString(m_szCaptionText, Font, br, new RectangleF(x, rcCap.Y, rcCap.Right - x - 4, rcCap.Height), sf);
				}
			}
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
