using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace TalvaVik.Tests
{
	/// <summary>
	/// RtfLib on the RTF that Mono's RichTextBox writes, with the editor filled the way FormMain
	/// fills rtbWord (Designer font, SelectionFont/SelectionColor on a selection), and on the RTF
	/// layout of the rich edit control that RtfLib reads.
	/// </summary>
	public class RtfLibTests : IDisposable
	{
		Form frmHost = new Form();
		RichTextBox rtbWord = new RichTextBox();

		public RtfLibTests()
		{
			rtbWord.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(222)));
			frmHost.Controls.Add(rtbWord);
			frmHost.Show();
			rtbWord.Text = "Plain Bold Ital Und Strike Red\nGo Jump, Pop and Snd end\nสวัสดี ครับ ทดสอบ";
			Style("Bold", FontStyle.Bold);
			Style("Ital", FontStyle.Italic);
			Style("Und", FontStyle.Underline);
			Style("Strike", FontStyle.Strikeout);
			Select("Red"); rtbWord.SelectionColor = Color.Red;
			Style("ครับ", FontStyle.Bold);
			Link("Jump", RtfLib.color_JumpPage);
			Link("Pop", RtfLib.color_PopupWnd);
			Link("Snd", RtfLib.color_SoundText);
			Link("ทดสอบ", RtfLib.color_PopupWnd);
			ClassLib.szAryJumpPage.Add(new ClassJumpPage("Jump", "Page 2"));
			ClassLib.szAryPopupText.Add(new ClassPopupWnd("Pop", "Hello"));
			ClassLib.szAryPopupText.Add(new ClassPopupWnd("ทดสอบ", "Thai"));
			ClassLib.szArySoundFile.Add(new ClassSoundText("Snd", "bell.wav"));
		}

		public void Dispose()
		{
			ClassLib.szAryJumpPage.Clear();
			ClassLib.szAryPopupText.Clear();
			ClassLib.szArySoundFile.Clear();
			frmHost.Dispose();
		}

		void Select(string szText) { rtbWord.Select(rtbWord.Text.IndexOf(szText), szText.Length); }
		// FormMain's style buttons and link commands (FormMain.StartAndWordEditor.cs, FormMain.OpenAndLinks.cs).
		void Style(string szText, FontStyle fs) { Select(szText); rtbWord.SelectionFont = new Font(rtbWord.SelectionFont, rtbWord.SelectionFont.Style ^ fs); }
		void Link(string szText, Color cl)
		{
			Select(szText);
			rtbWord.SelectionColor = cl;
			Font cur_font = rtbWord.SelectionFont;
			rtbWord.SelectionFont = new Font(cur_font.FontFamily, cur_font.Size, FontStyle.Underline);
		}

		[Fact]
		public void EditorRtfGivesTagText()
		{
			string szTags = RtfLib.RtfFormatToTagEBookFormatString(rtbWord.Rtf);
			Assert.Equal(
				"Plain <b>Bold</b> <i>Ital</i> <u>Und</u> <s>Strike</s> </c><c\"255,0,0\">Red</c><c\"0,0,0\">\r\n" +
				"Go <u><c\"1,211,1\"><j\"Page 2\">Jump</j></c></u>, <u><c\"1,1,211\"><p\"Hello\">Pop</p></c></u> and " +
				"<u><c\"211,31,211\"><m\"bell.wav\">Snd</m></c></u> end\r\n" +
				"สวัสดี <b>ครับ</b>  <u><c\"1,1,211\"><p\"Thai\">ทดสอบ</p></c></u>\r\n\r\n", szTags);
			// A link that starts the page (Mono then puts the link colour first in its table).
			rtbWord.Text = "Jump x";
			Link("Jump", RtfLib.color_JumpPage);
			Assert.Equal("<u><c\"1,211,1\"><j\"Page 2\">Jump</j></c></u> x\r\n\r\n", RtfLib.RtfFormatToTagEBookFormatString(rtbWord.Rtf));
		}

		[Fact]
		public void ChangedRtfLoadsBackWithTheChange()
		{
			string szText = rtbWord.Text;
			rtbWord.Rtf = RtfLib.ChangeRtfFontName(rtbWord.Rtf, "DejaVu Serif");
			rtbWord.Rtf = RtfLib.ChangeRtfFontSize(rtbWord.Rtf, 16);
			rtbWord.Rtf = RtfLib.DeleteAllImageFromRTF(RtfLib.DeleteImageFromRTF(rtbWord.Rtf, 0));
			Assert.Equal(szText, rtbWord.Text);
			Select("Jump");
			Assert.Equal("DejaVu Serif", rtbWord.SelectionFont.Name);
			Assert.Equal(16f, rtbWord.SelectionFont.Size);
			Assert.Equal(RtfLib.color_JumpPage.ToArgb(), rtbWord.SelectionColor.ToArgb());
			Assert.True(rtbWord.SelectionFont.Underline);
			Select("ครับ");
			Assert.True(rtbWord.SelectionFont.Bold);
		}

		[Fact]
		public void RtfOfTheRichEditLayoutGivesBoldJumpAndLineTags()
		{
			string szRtf = "{\\rtf1\\ansi\\ansicpg874\\deff0\\deflang1054{\\fonttbl{\\f0\\fswiss\\fcharset0 Microsoft Sans Serif;}}\r\n" +
				"{\\colortbl ;\\red1\\green211\\blue1;}\r\n" +
				"\\viewkind4\\uc1\\pard\\f0\\fs17 Hello \\b bold\\b0\\par\r\n" +
				"\\cf1\\ul Jump\\cf0\\ulnone  text\\par\r\n" +
				"last\\par\r\n}\r\n";
			Assert.Equal("Hello <b>bold</b>\r\n<u><c\"1,211,1\"><j\"Page 2\">Jump</j></c></u> text\r\nlast\r\n\r\n",
				RtfLib.RtfFormatToTagEBookFormatString(szRtf));
			// A control word that no step knows ("\qc", centred) is dropped and the line converted.
			Task<string> tConvert = Task.Run(() => RtfLib.RtfFormatToTagEBookFormatString(szRtf.Replace("last\\par", "\\qc last\\par")));
			Assert.True(tConvert.Wait(5000));
			Assert.EndsWith("text\r\nlast\r\n\r\n", tConvert.Result);
		}

		[Fact]
		public void RtfUnderlineInDefaultColourIsNoLinkWhenNoLinkColourIsInTheTable()
		{
			string szRtf = "{\\rtf1\\ansi{\\fonttbl{\\f0\\fswiss\\fcharset0 Tahoma;}}\r\n{\\colortbl ;\\red255\\green0\\blue0;}\r\n" +
				"\\viewkind4\\uc1\\pard\\f0\\fs17 \\cf1 red\\cf0\\ul under\\ulnone  text\\par\r\n}\r\n";
			Assert.Equal(" </c><c\"255,0,0\">red</c><c\"0,0,0\"><u>under</u> text\r\n\r\n", RtfLib.RtfFormatToTagEBookFormatString(szRtf));
		}

		// What FormMain's jump link deletion leaves at a line end once the link text is plain black:
		// the jump colour's empty underlined run before \par. DelAllJumpPage drops it in each of the
		// fonts 0 to 2, and keeps such a run of another colour.
		[Fact]
		public void DelAllJumpPageDropsTheJumpColoursEmptyRunAtLineEnds()
		{
			string szRtf = "{\\rtf1\\ansi\\ansicpg874\\deff0{\\fonttbl{\\f0\\fswiss\\fcharset0 Tahoma;}{\\f1\\fswiss\\fcharset0 Tahoma;}{\\f2\\fswiss\\fcharset0 Tahoma;}}\r\n" +
				"{\\colortbl ;\\red1\\green211\\blue1;\\red1\\green1\\blue211;}\r\n" +
				"\\viewkind4\\uc1\\pard\\f0\\fs17 go\\cf1\\ul\\f1\\par\r\n" +
				"to\\cf1\\ul\\f0\\par\r\n" +
				"pop\\cf2\\ul\\f2\\par\r\n}\r\n";
			RtfLib.CreateColorTable(szRtf);
			Assert.Equal(szRtf.Replace("go\\cf1\\ul\\f1\\par", "go\\par").Replace("to\\cf1\\ul\\f0\\par", "to\\par"), RtfLib.ChangeRtf_DelAllJumpPage(szRtf));
		}
	}
}
