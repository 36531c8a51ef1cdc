// Stand-in for AMS.TextBox (MaskedTextBox): a small working replacement on Windows Forms, written
// for this project from its caller (FormEditEBookProperty). In Mask, '#' takes a digit and any other
// character is a literal put in place; Text holds what was entered, literals included.
using System;
using System.Text;
using System.Windows.Forms;

namespace AMS.TextBox
{
	public class MaskedTextBox : System.Windows.Forms.TextBox
	{
		private string m_szMask = "";
		private int m_iFlags = 0;
		private bool m_bFitting = false;

		public int Flags { get { return m_iFlags; } set { m_iFlags = value; } }

		public string Mask
		{
			get { return m_szMask; }
			set
			{
				m_szMask = value == null ? "" : value;
				MaxLength = m_szMask.Length > 0 ? m_szMask.Length : 32767;
				Text = Fit(Text);
			}
		}

		// Lays the characters of szInput over the mask: a character goes to the next position that
		// takes it, with the literals before it put in place; characters the mask does not take are dropped.
		private string Fit(string szInput)
		{
			if (m_szMask.Length == 0 || szInput == null) return szInput;
			StringBuilder sb = new StringBuilder();
			int iMask = 0;
			foreach (char c in szInput) {
				int j = iMask;
				while (j < m_szMask.Length && m_szMask[j] != '#' && m_szMask[j] != c) j++;
				if (j >= m_szMask.Length || (m_szMask[j] == '#' && (c < '0' || c > '9'))) continue;
				sb.Append(m_szMask, iMask, j - iMask).Append(c);
				iMask = j + 1;
			}
			return sb.ToString();
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			if (e.Handled || char.IsControl(e.KeyChar) || m_szMask.Length == 0) return;
			e.Handled = true;
			string szText = Text;
			int iStart = Math.Min(SelectionStart, szText.Length);
			string szBefore = szText.Substring(0, iStart);
			string szAfter = szText.Substring(Math.Min(iStart + SelectionLength, szText.Length));
			string szNewBefore = Fit(szBefore + e.KeyChar);
			if (szNewBefore.Length <= szBefore.Length) return;
			Text = Fit(szNewBefore + szAfter);
			SelectionStart = Math.Min(szNewBefore.Length, Text.Length);
			SelectionLength = 0;
		}

		// Text set by code or pasted is laid over the mask as well.
		protected override void OnTextChanged(EventArgs e)
		{
			if (!m_bFitting && m_szMask.Length > 0) {
				string szFit = Fit(Text);
				if (szFit != Text) {
					m_bFitting = true;
					Text = szFit;
					SelectionStart = szFit.Length;
					m_bFitting = false;
					return;
				}
			}
			base.OnTextChanged(e);
		}
	}
}
