// Stand-in for PinkieControls (ButtonXP): a small working replacement on Windows Forms,
// written for this project from its callers (FormMain, FormEditEBookProperty, FormActiveSync).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PinkieControls
{
	public class ButtonXP : System.Windows.Forms.Button
	{
		public enum Schemes { Blue }

		private Schemes m_eScheme = Schemes.Blue;
		private bool m_bDefaultScheme = true;
		private string m_szHint = "";
		private ToolTip m_toolTip;

		public ButtonXP()
		{
			TextImageRelation = TextImageRelation.ImageBeforeText;
		}

		public Schemes Scheme
		{
			get { return m_eScheme; }
			set { m_eScheme = value; Invalidate(); }
		}

		public bool DefaultScheme
		{
			get { return m_bDefaultScheme; }
			set { m_bDefaultScheme = value; }
		}

		public Color TextColor
		{
			get { return ForeColor; }
			set { ForeColor = value; }
		}

		// Hint shows as the button's tooltip.
		public string Hint
		{
			get { return m_szHint; }
			set
			{
				m_szHint = value == null ? "" : value;
				if (m_toolTip == null && m_szHint.Length > 0)
					m_toolTip = new ToolTip();
				if (m_toolTip != null)
					m_toolTip.SetToolTip(this, m_szHint);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && m_toolTip != null) {
				m_toolTip.Dispose();
				m_toolTip = null;
			}
			base.Dispose(disposing);
		}
	}
}
