/*
 * These xUnit tests drive the main window's word editor and dictionary lookup through the Ui
 * helpers, reaching private controls by field name. Each test starts FormMain with a new book,
 * types into rtbWord or clicks menu items and toolbar buttons, then checks the tag code in
 * rtbCode, the RTF text box and the preview control's Source. Dialogs opened by a command are
 * answered by step delegates passed to Ui.Run, which hands each newly shown top form to the next
 * step in order. Each test closes the window in finally, answering the save prompt with No.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TalvaVik.Tests
{
	/// <summary>The word editor and the dictionary lookup, from the main window.</summary>
	public class MainWindowWordTests
	{
		/// <summary>
		/// The toolbar keeps these boxes as ComboBoxItem fields, so the helper returns the inner
		/// WinForms ComboBox, where tests can set SelectedItem or SelectedIndex and read Parent.
		/// </summary>
		static ComboBox Combo(FormMain frm, string szName)
		{
			return Ui.Field<TD.SandBar.ComboBoxItem>(frm, szName).ComboBox;
		}

		[Fact]
		public void TypingAndFormatCommandsReachTagCodeRtfViewAndPreview()
		{
			FormMain frm = Ui.StartWithNewBook("Word book");
			try
			{
				RichTextBox rtbWord = Ui.Field<RichTextBox>(frm, "rtbWord");
				RichTextBox rtbCode = Ui.Field<RichTextBox>(frm, "rtbCode");
				// On an empty editor this inserts at the caret and fires the editor's change
				// handling; the three asserts check that the tag code, the RTF text box and the
				// preview all follow one edit.
				rtbWord.SelectedText = "Hello world";
				Assert.StartsWith("Hello world", Ui.Code(frm));
				Assert.Equal(rtbWord.Rtf, Ui.Field<TextBox>(frm, "edtRtfCode").Text);
				Assert.Equal(Ui.Code(frm), Ui.Field<AxSeldaVia.AxThsEBook>(frm, "ThsEBookEditor").Source);

				rtbWord.Select(0, 5);
				Ui.Click(frm, "btnWordBoldText");
				Assert.StartsWith("<b>Hello</b> world", Ui.Code(frm));
				// Selects the '<' of the bold tag in the code box so that its highlight colour can
				// be read.
				rtbCode.Select(Ui.Code(frm).IndexOf("<b>"), 1);
				Assert.Equal(Color.Green.ToArgb(), rtbCode.SelectionColor.ToArgb());
				Ui.Click(Ui.Field(frm, "mnuWordFontItalic"));
				Assert.Contains("<i>", Ui.Code(frm));
				Ui.Click(frm, "btnWordUnderlineText");
				Assert.Contains("<u>", Ui.Code(frm));
				Ui.Click(Ui.Field(frm, "mnuWordStrikeout"));
				Assert.Contains("<s>", Ui.Code(frm));
				Ui.Click(frm, "btnWordNormalText");
				Assert.StartsWith("Hello world", Ui.Code(frm));
				// Normal on a word after the first: one space stays before it.
				rtbWord.Select(6, 5);
				Ui.Click(Ui.Field(frm, "mnuWordFontItalic"));
				Ui.Click(frm, "btnWordNormalText");
				Assert.StartsWith("Hello world", Ui.Code(frm));

				rtbWord.Select(6, 5);
				Ui.Click(Ui.Field(frm, "mnuWordColor_Red"));
				Assert.Contains("<c\"255,0,0\">world", Ui.Code(frm));
				// "Green" in the colour box is the menu's green, not light green.
				Combo(frm, "cbxFontColor").SelectedItem = "Green";
				Assert.Contains("<c\"0,128,0\">world", Ui.Code(frm));
				// The colour button opens a palette dialog; the step clicks cell 16, and the next
				// assert expects that cell to turn the word red again.
				Ui.Run(() => Ui.Click(frm, "btnFontColor"), Ui.Palette(16));
				Assert.Contains("<c\"255,0,0\">world", Ui.Code(frm));
				Assert.Equal(Ui.Code(frm), Ui.Field<AxSeldaVia.AxThsEBook>(frm, "ThsEBookEditor").Source);

				// RTF sizes are in half points, so the assert expects index 9 to give 24 points,
				// written as \fs48.
				Combo(frm, "cbxFontSize").SelectedIndex = 9;
				Assert.Contains(@"\fs48", Ui.Field<TextBox>(frm, "edtRtfCode").Text);

				ComboBox cbxName = Combo(frm, "cbxFontName");
				// Font table entries end with ';', so this takes the first listed name that is not
				// in the table yet; choosing it must add a new entry.
				string szOther = cbxName.Items.Cast<object>().Select(o => o.ToString()).First(s => !rtbWord.Rtf.Contains(s + ";"));
				cbxName.SelectedItem = szOther;
				Assert.Contains(szOther + ";", Ui.Field<TextBox>(frm, "edtRtfCode").Text);

				// The font dialog is a form of its own under Mono; the user picks a family and OK.
				string szPicked = cbxName.Items.Cast<object>().Select(o => o.ToString()).First(s => s != szOther);
				Ui.Run(() => Ui.Click(Ui.Field(frm, "mnuWordChangeFont")), f =>
				{
					ListBox lbFamily = f.Controls.OfType<ListBox>().First(lb => lb.Items.Contains(szPicked));
					lbFamily.SelectedItem = szPicked;
					Ui.Click(f.Controls.OfType<Button>().First(b => b.Text == "OK"));
				});
				Assert.Equal(szPicked, cbxName.Text);
				Assert.Contains(szPicked + ";", Ui.Field<TextBox>(frm, "edtRtfCode").Text);
			}
			finally
			{
				// Ui.Close also disposes the form and removes the registry keys the start made, so
				// it sits in finally and runs even after a failed assert.
				Ui.Close(frm, Ui.Reply(DialogResult.No));
			}
		}

		[Fact]
		public void ColourFontAndSizeBoxesShowOnTheirToolbar()
		{
			FormMain frm = Ui.StartWithNewBook("Word book");
			try
			{
				foreach (string szName in new[] { "cbxFontColor", "cbxFontName", "cbxFontSize" })
				{
					ComboBox cbx = Combo(frm, szName);
					// All three boxes must be hosted on the second word toolbar, and each must be
					// visible with a created handle.
					Assert.Same(Ui.Field(frm, "tbWordEditor2"), cbx.Parent);
					Assert.True(cbx.Visible && cbx.IsHandleCreated, szName);
				}
			}
			finally
			{
				Ui.Close(frm, Ui.Reply(DialogResult.No));
			}
		}

		[Fact]
		public void FormatCommandsToggleOnTheSelectionAndSizeTakesTheWholePage()
		{
			FormMain frm = Ui.StartWithNewBook("Word book");
			try
			{
				RichTextBox rtbWord = Ui.Field<RichTextBox>(frm, "rtbWord");
				rtbWord.SelectedText = "Hello world";
				rtbWord.Select(0, 5);
				Ui.Click(frm, "btnWordBoldText");
				Ui.Click(frm, "btnWordItalicText");
				// Bold from the button and then from the menu cancel each other, so only the
				// italic remains.
				Ui.Click(Ui.Field(frm, "mnuWordFontBold"));
				Assert.Equal(FontStyle.Italic, rtbWord.SelectionFont.Style);
				Assert.StartsWith("<i>Hello</i> world", Ui.Code(frm));
				rtbWord.Select(6, 5);
				Assert.Equal(FontStyle.Regular, rtbWord.SelectionFont.Style);

				// A selection of italic and regular text (no single font): Enter and Bold leave it,
				// Normal makes it all regular.
				rtbWord.Select(0, 11);
				// OnKeyDown is protected, so reflection calls it; this raises the KeyDown handlers
				// without typing a character into the selection.
				typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(rtbWord, new object[] { new KeyEventArgs(Keys.Enter) });
				Ui.Click(frm, "btnWordBoldText");
				Assert.StartsWith("<i>Hello</i> world", Ui.Code(frm));
				Ui.Click(frm, "btnWordNormalText");
				Assert.StartsWith("Hello world", Ui.Code(frm));
				Assert.Equal(FontStyle.Regular, rtbWord.SelectionFont.Style);

				// The size menu rewrites the RTF of the whole page, not the selection only.
				Ui.Click(Ui.Field(frm, "mnuWordFS_16"));
				Assert.DoesNotContain(@"\fs20", rtbWord.Rtf);
				// A 16-point size is written as \fs32 (16 × 2), and the \fs20 default must be gone
				// from every run of the page.
				Assert.Contains(@"\fs32", rtbWord.Rtf);
				Assert.Equal("16", Combo(frm, "cbxFontSize").Text);

				// Without auto update the tag code follows, the preview keeps what it showed.
				string szShown = Ui.Code(frm);
				Ui.Field<CheckBox>(frm, "chkAutoUpdatePreview").Checked = false;
				// Moves the caret to the end with nothing selected, so that the '!' is appended
				// rather than replacing text.
				rtbWord.Select(rtbWord.TextLength, 0);
				rtbWord.SelectedText = "!";
				Assert.Contains("world!", Ui.Code(frm));
				Assert.Equal(szShown, Ui.Field<AxSeldaVia.AxThsEBook>(frm, "ThsEBookEditor").Source);
			}
			finally
			{
				Ui.Close(frm, Ui.Reply(DialogResult.No));
			}
		}

		[Fact]
		public void ClipboardCommandsPastePlainTextOnlyAndUndoRedoFollowTheTagCode()
		{
			FormMain frm = Ui.StartWithNewBook("Word book");
			try
			{
				RichTextBox rtbWord = Ui.Field<RichTextBox>(frm, "rtbWord");
				rtbWord.SelectedText = "Hello world";
				rtbWord.Select(6, 5);
				Ui.Click(frm, "btnWordCopy");
				Assert.Equal("world", Clipboard.GetText());
				Ui.Click(Ui.Field(frm, "mnuWordCut"));
				Assert.Equal("Hello ", rtbWord.Text);
				Assert.StartsWith("Hello", Ui.Code(frm));
				Assert.DoesNotContain("world", Ui.Code(frm));

				DataObject doRich = new DataObject();
				// The clipboard holds bold RTF together with plain text; the paste is expected to
				// insert only the plain text, without bold, and to leave no RTF format on the
				// clipboard.
				doRich.SetData(DataFormats.Rtf, @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\f0\b Bold\b0}");
				doRich.SetData(DataFormats.Text, "Bold");
				Clipboard.SetDataObject(doRich, true);
				Ui.Click(frm, "btnWordPaste");
				Assert.Equal("Hello Bold", rtbWord.Text);
				rtbWord.Select(6, 4);
				Assert.False(rtbWord.SelectionFont.Bold);
				Assert.False(Clipboard.ContainsData(DataFormats.Rtf));

				// A clipboard without text pastes nothing.
				Clipboard.SetDataObject(new DataObject(DataFormats.Bitmap, new Bitmap(2, 2)), true);
				rtbWord.Select(rtbWord.TextLength, 0);
				Ui.Click(Ui.Field(frm, "mnuWordPaste"));
				Assert.Equal("Hello Bold", rtbWord.Text);

				// A single undo is expected to return to "Hello ", the text from before the pasted
				// word.
				Ui.Click(frm, "btnWordUndo");
				Assert.Equal("Hello ", rtbWord.Text);
				Assert.DoesNotContain("Bold", Ui.Code(frm));
				Ui.Click(frm, "btnWordRedo");
				Assert.Equal("Hello Bold", rtbWord.Text);
				Assert.StartsWith("Hello Bold", Ui.Code(frm));
			}
			finally
			{
				// Cleared here so that clipboard data from this test does not reach later tests.
				Clipboard.Clear();
				Ui.Close(frm, Ui.Reply(DialogResult.No));
			}
		}

		/// <summary>
		/// Builds a step for the find dialog: it checks the form type, fills in the text and both
		/// options, and clicks OK.
		/// </summary>
		static Action<Form> FindText(string szText, bool bMatchCase = false, bool bUp = false)
		{
			return f =>
			{
				Assert.IsType<FormFindText>(f);
				Ui.Field<TextBox>(f, "edtFindText").Text = szText;
				Ui.Field<CheckBox>(f, "chkMatchCase").Checked = bMatchCase;
				Ui.Field<CheckBox>(f, "chkSearchUp").Checked = bUp;
				Ui.Click(f, "btnOk");
			};
		}

		/// <summary>
		/// Builds a step for the message box shown when nothing matches; it checks the caption and
		/// text, then closes the box.
		/// </summary>
		static Action<Form> NotFound(string szText)
		{
			return f =>
			{
				Assert.Equal("Find text", f.Text);
				Assert.Equal("'" + szText + "' Text not found.", Ui.BoxText(f));
				f.DialogResult = DialogResult.OK;
			};
		}

		[Fact]
		public void FindSelectsEachMatchInTurnAndSaysWhenNoneIsLeft()
		{
			FormMain frm = Ui.StartWithNewBook("Word book");
			try
			{
				RichTextBox rtbWord = Ui.Field<RichTextBox>(frm, "rtbWord");
				object mnuNext = Ui.Field(frm, "mnuWordFindNext");
				// Without a search text Find next does nothing (no window opens).
				Ui.Run(() => Ui.Click(mnuNext));

				rtbWord.SelectedText = "one two one Two";
				Ui.Run(() => Ui.Click(frm, "btnWordFind"), FindText("two"));
				// In "one two one Two" the first case-insensitive match of "two" is at 4 with
				// length 3; the next is "Two" at 12, after which none is left.
				Assert.Equal(new[] { 4, 3 }, new[] { rtbWord.SelectionStart, rtbWord.SelectionLength });
				Assert.Equal("two", Clipboard.GetText());
				Ui.Run(() => Ui.Click(mnuNext));
				Assert.Equal(new[] { 12, 3 }, new[] { rtbWord.SelectionStart, rtbWord.SelectionLength });
				Ui.Run(() => Ui.Click(mnuNext), NotFound("two"));

				// Two steps run in turn: the find dialog, then the not-found box, since with match
				// case "TWO" never occurs.
				Ui.Run(() => Ui.Click(Ui.Field(frm, "mnuWordFindText")), FindText("TWO", bMatchCase: true), NotFound("TWO"));
				Ui.Run(() => Ui.Click(frm, "btnWordFind"), FindText("Two", bMatchCase: true));
				Assert.Equal(12, rtbWord.SelectionStart);

				// Searching up, Find next looks before the current match.
				Ui.Run(() => Ui.Click(frm, "btnWordFind"), FindText("one", bUp: true));
				// Searching up from the match at 12, "one" is found at 8, and Find next then goes
				// back to 0.
				Assert.Equal(8, rtbWord.SelectionStart);
				Ui.Run(() => Ui.Click(mnuNext));
				Assert.Equal(0, rtbWord.SelectionStart);
			}
			finally
			{
				Clipboard.Clear();
				Ui.Close(frm, Ui.Reply(DialogResult.No));
			}
		}

		/// <summary>
		/// Builds a dictionary step: when szSearch is given it types the word and searches first,
		/// then checks the direction label and the meaning, and closes.
		/// </summary>
		static Action<Form> Lookup(string szDirection, string szMeaning, string szSearch = null)
		{
			return f =>
			{
				Assert.IsType<FormDictionary>(f);
				if (szSearch != null)
				{
					Ui.Field<TextBox>(f, "edtWord").Text = szSearch;
					Ui.Click(f, "btnSearch");
				}
				Assert.Equal(szDirection, Ui.Field<Label>(f, "label2").Text);
				Assert.Equal(szMeaning, Ui.Field<TextBox>(f, "edtMeaning").Text);
				Ui.Click(f, "btnClose");
			};
		}

		[Fact]
		public void DictionaryLooksUpTheSelectedWordInBothDirections()
		{
			FormMain frm = Ui.StartWithNewBook("Word book");
			try
			{
				RichTextBox rtbWord = Ui.Field<RichTextBox>(frm, "rtbWord");
				// "cat" starts at 0, the Thai word at 4 (three characters) and "xyz" at 8, which
				// gives the selections used below.
				rtbWord.SelectedText = "cat แมว xyz";
				rtbWord.Select(0, 3);
				Ui.Run(() => Ui.Click(frm, "btnDictionary"), Lookup("English - Thai", "(n.) แมว"));
				rtbWord.Select(4, 3);
				Ui.Run(() => Ui.Click(frm, "btnDictionary"), Lookup("Thai - English", "(n.) cat"));
				rtbWord.Select(8, 3);
				Ui.Run(() => Ui.Click(frm, "btnDictionary"), Lookup("English - Thai", "'xyz' is not in the dictionary."));
				// Nothing selected: the dialog opens empty; a word typed there is looked up.
				rtbWord.Select(0, 0);
				Ui.Run(() => Ui.Click(frm, "btnDictionary"), Lookup("", ""));
				Ui.Run(() => Ui.Click(frm, "btnDictionary"), Lookup("Thai - English", "(n.) book", "หนังสือ"));
			}
			finally
			{
				Ui.Close(frm, Ui.Reply(DialogResult.No));
			}
		}
	}
}
