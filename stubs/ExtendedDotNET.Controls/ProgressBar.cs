// Stand-in for ExtendedDotNET.Controls.Progress (ProgressBar and its style enums): a small working
// replacement on Windows Forms, written for this project from its callers (FormMain's page scroll bar,
// FormMergeBookFile). It draws Value between Minimum and Maximum with its Caption; with ChangeByMouse
// a click or drag sets Value before MouseMove and MouseUp are raised.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ExtendedDotNET.Controls.Progress
{
	public enum ProgressCaptionMode { CaptionAndPercentage, Both }
	public enum ProgressBarEdge { Flat, Raised }
	public enum ProgressFloodStyle { Normal, Left }
	public enum ProgressBarDirection { Horizontal }
	public enum ProgressStyle { Normal, Continuous }

	public class ProgressBar : Control
	{
		private int m_iMinimum = 0, m_iMaximum = 100, m_iValue = 0, m_iStep = 1;
		private string m_szCaption = "";
		private bool m_bChangeByMouse = false;

		public ProgressBar()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
			BarOffset = 1; DashWidth = 5; DashSpace = 2; EdgeWidth = 1; ShadowOffset = 1; FloodPercentage = 0.2f;
			MainColor = Color.CornflowerBlue; SecondColor = Color.White; ProgressBackColor = Color.White;
			CaptionColor = Color.Black; CaptionShadowColor = Color.White; EdgeColor = Color.Gray; EdgeLightColor = Color.LightGray;
			CaptionMode = ProgressCaptionMode.CaptionAndPercentage; Edge = ProgressBarEdge.Flat;
		}

		// Minimum, Maximum and Value keep what is set (callers set them in any order); drawing and
		// the mouse clamp Value into the range.
		public int Minimum { get { return m_iMinimum; } set { m_iMinimum = value; Invalidate(); } }
		public int Maximum { get { return m_iMaximum; } set { m_iMaximum = value; Invalidate(); } }
		public int Value { get { return m_iValue; } set { m_iValue = value; Invalidate(); } }
		public int Step { get { return m_iStep; } set { m_iStep = value; } }
		public string Caption { get { return m_szCaption; } set { m_szCaption = value == null ? "" : value; Invalidate(); } }
		public bool ChangeByMouse { get { return m_bChangeByMouse; } set { m_bChangeByMouse = value; } }

		public ProgressCaptionMode CaptionMode { get; set; }
		public ProgressBarEdge Edge { get; set; }
		public ProgressFloodStyle FloodStyle { get; set; }
		public ProgressBarDirection Orientation { get; set; }
		public ProgressStyle ProgressBarStyle { get; set; }
		public Color CaptionColor { get; set; }
		public Color CaptionShadowColor { get; set; }
		public Color EdgeColor { get; set; }
		public Color EdgeLightColor { get; set; }
		public Color MainColor { get; set; }
		public Color SecondColor { get; set; }
		public Color ProgressBackColor { get; set; }
		public int BarOffset { get; set; }
		public int DashSpace { get; set; }
		public int DashWidth { get; set; }
		public int EdgeWidth { get; set; }
		public int ShadowOffset { get; set; }
		public float FloodPercentage { get; set; }
		public bool Invert { get; set; }
		public bool Shadow { get; set; }
		public bool TextAntialias { get; set; }

		private float Fraction()
		{
			if (m_iMaximum <= m_iMinimum) return m_iValue > m_iMinimum ? 1f : 0f;
			float f = (float)(m_iValue - m_iMinimum) / (m_iMaximum - m_iMinimum);
			return Math.Max(0f, Math.Min(1f, f));
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle rc = ClientRectangle;
			using (SolidBrush br = new SolidBrush(ProgressBackColor)) g.FillRectangle(br, rc);
			int iEdge = Edge == ProgressBarEdge.Flat ? EdgeWidth : EdgeWidth + 1;
			Rectangle rcBar = Rectangle.Inflate(rc, -(iEdge + BarOffset), -(iEdge + BarOffset));
			int iFill = (int)(rcBar.Width * Fraction());
			if (rcBar.Height > 0 && iFill > 0) {
				Rectangle rcFill = new Rectangle(rcBar.X, rcBar.Y, iFill, rcBar.Height);
				using (LinearGradientBrush br = new LinearGradientBrush(rcBar, SecondColor, MainColor, LinearGradientMode.Vertical)) {
					if (FloodStyle == ProgressFloodStyle.Left)
						br.LinearColors = new Color[] { MainColor, SecondColor };
					if (ProgressBarStyle == ProgressStyle.Continuous || DashWidth <= 0)
						g.FillRectangle(br, rcFill);
					else
						for (int x = rcFill.X; x < rcFill.Right; x += DashWidth + DashSpace)
							g.FillRectangle(br, x, rcFill.Y, Math.Min(DashWidth, rcFill.Right - x), rcFill.Height);
				}
			}
			if (Edge == ProgressBarEdge.Raised)
				ControlPaint.DrawBorder(g, rc, EdgeLightColor, EdgeWidth, ButtonBorderStyle.Solid, EdgeLightColor, EdgeWidth, ButtonBorderStyle.Solid,
					EdgeColor, EdgeWidth, ButtonBorderStyle.Solid, EdgeColor, EdgeWidth, ButtonBorderStyle.Solid);
			else if (EdgeWidth > 0)
				ControlPaint.DrawBorder(g, rc, EdgeColor, ButtonBorderStyle.Solid);

			string szText = CaptionText();
			if (szText.Length == 0) return;
			g.TextRenderingHint = TextAntialias ? System.Drawing.Text.TextRenderingHint.AntiAlias : System.Drawing.Text.TextRenderingHint.SystemDefault;
			using (StringFormat sf = new StringFormat()) {
				sf.Alignment = sf.LineAlignment = StringAlignment.Center;
				sf.FormatFlags = StringFormatFlags.NoWrap;
				if (Shadow)
					using (SolidBrush br = new SolidBrush(CaptionShadowColor))
						g.DrawString(szText, Font, br, new RectangleF(rc.X + ShadowOffset, rc.Y + ShadowOffset, rc.Width, rc.Height), sf);
				using (SolidBrush br = new SolidBrush(Enabled ? CaptionColor : SystemColors.GrayText))
					g.DrawString(szText, Font, br, rc, sf);
			}
		}

		private string CaptionText()
		{
			string szPercent = ((int)Math.Round(Fraction() * 100)).ToString() + "%";
			return m_szCaption.Length == 0 ? szPercent : m_szCaption + "  (" + szPercent + ")";
		}

		private void SetValueFromMouse(int x)
		{
			if (m_iMaximum < m_iMinimum || Width <= 0) return;
			float f = Math.Max(0f, Math.Min(1f, (float)x / Width));
			Value = m_iMinimum + (int)Math.Round(f * (m_iMaximum - m_iMinimum));
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (m_bChangeByMouse && e.Button == MouseButtons.Left) SetValueFromMouse(e.X);
			base.OnMouseDown(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			if (m_bChangeByMouse && e.Button == MouseButtons.Left) SetValueFromMouse(e.X);
			base.OnMouseMove(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			if (m_bChangeByMouse && e.Button == MouseButtons.Left) SetValueFromMouse(e.X);
			base.OnMouseUp(e);
		}
	}
}
