// Stand-in for RTBWrapper (cRTBWrapper with its rtfSyntax list): a small working replacement on
// Windows Forms, written for this project from its caller (FormMain's tag code view, rtbCode).
// bind(richTextBox) follows the box's TextChanged; each time every match of each pattern added to
// rtfSyntax is coloured, the rest of the text takes the box's ForeColor, and the caret and selection
// are put back. Text set during the colouring does not colour again.
using System;
using System.Collections;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace RTBWrapper
{
	public class cRtfSyntax
	{
		internal ArrayList arRules = new ArrayList();

		internal class cRule
		{
			public Regex re;
			public Color clr;
		}

		// szPattern is a regular expression when bRegex is true, else plain text; bCaseSensitive
		// chooses whether case counts; iArgbColour is the colour of its matches (Color.ToArgb()).
		public void add(string szPattern, bool bRegex, bool bCaseSensitive, int iArgbColour)
		{
			cRule rule = new cRule();
			rule.re = new Regex(bRegex ? szPattern : Regex.Escape(szPattern), bCaseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase);
			rule.clr = Color.FromArgb(iArgbColour);
			arRules.Add(rule);
		}
	}

	public class cRTBWrapper
	{
		public cRtfSyntax rtfSyntax = new cRtfSyntax();
		private RichTextBox m_rtb;
		private bool m_bColouring = false;

		public void bind(RichTextBox rtb)
		{
			m_rtb = rtb;
			if (m_rtb != null) {
				m_rtb.TextChanged += new EventHandler(OnTextChanged);
				Colour();
			}
		}

		private void OnTextChanged(object sender, EventArgs e)
		{
			Colour();
		}

		private void Colour()
		{
			if (m_rtb == null || m_bColouring) return;
			m_bColouring = true;
			try {
				ColourMatches();
			} finally {
				m_bColouring = false;
			}
		}

		private void ColourMatches()
		{
			string szText = m_rtb.Text;
			int iSelStart = m_rtb.SelectionStart, iSelLength = m_rtb.SelectionLength;
			m_rtb.Select(0, szText.Length);
			m_rtb.SelectionColor = m_rtb.ForeColor;
			foreach (cRtfSyntax.cRule rule in rtfSyntax.arRules)
				for (Match m = rule.re.Match(szText); m.Success; m = m.NextMatch())
					if (m.Length > 0) {
						m_rtb.Select(m.Index, m.Length);
						m_rtb.SelectionColor = rule.clr;
					}
			m_rtb.Select(iSelStart, iSelLength);
		}
	}
}
