/*
 * Opens the editor's smaller dialogs modally through Ui.ShowDialog. A step clicks or types in the
 * dialog, and optional replies answer the message boxes it raises. Each test then checks the
 * DialogResult and the public fields a caller reads after the dialog closes. The page property
 * test depends on the static ClassLib.iCurrentPage, which it sets and then restores.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace TalvaVik.Tests
{
	// The new-book, splash, page property, jump, sound, find, about and colour palette dialogs,
	// opened with the arguments their callers in FormMain pass and answered from the test.
	public class DialogTests
	{
		/// <summary>
		/// A book with one page property per title, in order, and only the titles filled in.
		/// </summary>
		static ClassEBookFile Book(params string[] aszTitle)
		{
			ClassEBookFile eBook = new ClassEBookFile();
			eBook.arPageProp = new ArrayList();
			foreach (string szTitle in aszTitle)
			{
				ClassPageProperty page = new ClassPageProperty();
				page.szTitle = szTitle;
				eBook.arPageProp.Add(page);
			}
			return eBook;
		}

		[Fact]
		public void NewBook_CancelKeepsOldProperty()
		{
			EBookProperty prop = new EBookProperty();
			prop.ClearProperty();
			prop.szTitle = "Old book";
			// Kept so the test can show that Cancel leaves the ref variable pointing at the same
			// object with its old title.
			EBookProperty propOld = prop;

			Assert.Equal(DialogResult.Cancel, Ui.ShowDialog(new FormNewBook(ref prop), f => Ui.Click(f, "btnCancel")));
			Assert.Same(propOld, prop);
			Assert.Equal("Old book", prop.szTitle);
		}

		[Fact]
		public void Welcome_ShowsVersion_ClosesOnKeyOrClick()
		{
			FormWelcome frm = new FormWelcome();
			Ui.ShowDialog(frm, f =>
			{
				Assert.StartsWith("Version : ", Ui.Field<Label>(f, "label2").Text);
				// The key handler is called directly instead of through a real key press.
				Ui.Call(f, "OnKeyDown", new KeyEventArgs(Keys.Space));
			});
			Assert.False(frm.Visible);

			frm = new FormWelcome();
			Ui.ShowDialog(frm, f => Ui.Click(Ui.Field(f, "label1")));
			Assert.False(frm.Visible);
		}

		[Fact]
		public void PageProperty_OkWritesCurrentPage_CancelLeavesIt()
		{
			ClassEBookFile eBook = Book("Page #1", "Page #2");
			ClassPageProperty page = (ClassPageProperty)eBook.arPageProp[1];
			page.szSoundFileName = "bell.wav";
			page.bPlaySound = true;
			int iPageOld = ClassLib.iCurrentPage;
			// Pages count from 1, so 2 makes the dialog edit arPageProp[1]. The static is restored
			// in finally because other tests read it too.
			ClassLib.iCurrentPage = 2;
			try
			{
				Assert.Equal(DialogResult.Cancel, Ui.ShowDialog(new FormPageProperty(eBook), f =>
				{
					Assert.Equal("bell.wav", Ui.Field<TextBox>(f, "edtSoundFile").Text);
					Assert.True(Ui.Field<CheckBox>(f, "chkPlaySound").Checked);
					Ui.Field<TextBox>(f, "edtTitle").Text = "Changed";
					// Clear empties the sound fields; Cancel must then discard both that and the
					// title change.
					Ui.Click(f, "btnClear");
					Ui.Click(f, "btnCancel");
				}));
				Assert.Equal("Page #2", page.szTitle);
				Assert.Equal("bell.wav", page.szSoundFileName);
				Assert.True(page.bPlaySound);

				Assert.Equal(DialogResult.OK, Ui.ShowDialog(new FormPageProperty(eBook), f =>
				{
					Assert.Equal("Page #2", Ui.Field<TextBox>(f, "edtTitle").Text);
					Ui.Field<TextBox>(f, "edtTitle").Text = "Chapter 2";
					Ui.Click(f, "btnClear");
					Ui.Click(f, "btnOk");
				}));
				Assert.Equal("Chapter 2", page.szTitle);
				// OK after Clear stores an empty sound file name with sound off, and the other
				// page is untouched.
				Assert.Equal("", page.szSoundFileName);
				Assert.False(page.bPlaySound);
				Assert.Equal("Page #1", ((ClassPageProperty)eBook.arPageProp[0]).szTitle);
			}
			finally
			{
				ClassLib.iCurrentPage = iPageOld;
			}
		}

		[Fact]
		public void JumpPage_ChoosesTheGivenPage()
		{
			// The last argument names the page to preselect. "Middle" is list index 1, and on OK
			// it is returned as page 2, counting from 1.
			FormJumpPage frm = new FormJumpPage("word", Book("Intro", "Middle", "End"), "Middle");
			Ui.ShowDialog(frm, f =>
			{
				Assert.Equal(1, Ui.Field<ListBox>(f, "lbPage").SelectedIndex);
				Ui.Click(f, "btnOk");
			});
			Assert.Equal(2, frm.iSelPageNo);
		}

		[Fact]
		public void SoundEffect_RefusesOkWithoutAFile()
		{
			FormSoundEffect frm = new FormSoundEffect("word", 1, null);
			// OK without a sound file raises an error box and the dialog stays open for the Cancel
			// step, so no file is returned.
			Assert.Equal(DialogResult.Cancel, Ui.ShowDialog(frm,
				f => Ui.Click(f, "btnOk"),
				Ui.Reply(DialogResult.OK, "< Error >"),
				f => Ui.Click(f, "btnCancel")));
			Assert.Null(frm.szSoundFile);
		}

		[Fact]
		public void FindTextGivesTextAndOptionsOnOkAndNeedsText()
		{
			FormFindText dlg = new FormFindText();
			bool bStayedOpen = false;
			Assert.Equal(DialogResult.OK, Ui.ShowDialog(dlg, f => {
				Ui.Click(f, "btnOk");	// no text yet: the dialog stays open
				bStayedOpen = f.Visible && f.DialogResult == DialogResult.None;
				Ui.Field<Control>(f, "edtFindText").Text = "world";
				Ui.Field<CheckBox>(f, "chkMatchWholeWord").Checked = true;
				Ui.Field<CheckBox>(f, "chkSearchHiddenText").Checked = true;
				Ui.Click(f, "btnOk");
			}));
			Assert.True(bStayedOpen);
			Assert.Equal("world", dlg.szFindText);
			// Match case and search up are ticked through the main window (MainWindowWordTests).
			Assert.True(dlg.bMatchWholeWord && dlg.bSearchHiddenText);
			Assert.False(dlg.bMatchCase || dlg.bSearchUp);
		}

		[Fact]
		public void AboutShowsProductAndVersionAndOkCloses()
		{
			FormAbout dlg = new FormAbout();
			string szText = "";
			Assert.Equal(DialogResult.OK, Ui.ShowDialog(dlg, f => {
				foreach (Control c in f.Controls) szText += c.Text + "|";
				Ui.Click(f, "btnOk");
			}));
			Assert.Contains("Norvoro eBook Editor", szText);
			Assert.Matches(@"Version \d+\.\d+", szText);
		}

		[Fact]
		public void ColorPalettePicksColourOnClickAndCancelsOnEscape()
		{
			// The dialog opens at the given coordinates. Button 13 is any palette cell; its back
			// colour must come back as Color.
			ColorPaletteDialog dlg = new ColorPaletteDialog(120, 80);
			Point pt = Point.Empty;
			Color clCell = Color.Empty;
			Assert.Equal(DialogResult.OK, Ui.ShowDialog(dlg, f => {
				pt = f.Location;
				Button b = Ui.Field<Button[]>(f, "btnColor")[13];
				clCell = b.BackColor;
				b.PerformClick();
			}));
			Assert.Equal(new Point(120, 80), pt);
			Assert.Equal(clCell, dlg.Color);
			dlg.Dispose();

			// Escape as the message loop hands a key press to the form (Mono's SendKeys reaches no
			// window under Xvfb).
			dlg = new ColorPaletteDialog(10, 10);
			// 0x0100 is WM_KEYDOWN. Handing it to PreProcessMessage makes the form handle Escape
			// as from the message loop.
			Assert.Equal(DialogResult.Cancel, Ui.ShowDialog(dlg, f => { Message m = Message.Create(f.Handle, 0x0100, (IntPtr)Keys.Escape, IntPtr.Zero); f.PreProcessMessage(ref m); }));
			// Cancel leaves Color empty.
			Assert.Equal(Color.Empty, dlg.Color);
			dlg.Dispose();
		}
	}
}
