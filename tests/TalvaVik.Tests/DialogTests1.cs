using System;
using System.Collections;
using System.Windows.Forms;
using Xunit;

namespace TalvaVik.Tests
{
	// The new-book, splash, page property, jump, popup and sound dialogs, opened with the
	// arguments their callers in FormMain pass and answered from the test.
	public class DialogTests1
	{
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
		public void NewBook_StartsFromDefaults_NeedsTitle_CancelKeepsOldProperty()
		{
			EBookProperty prop = new EBookProperty();
			prop.ClearProperty();
			prop.szTitle = "Old book";
			prop.szAuthor = "Old author";
			EBookProperty propOld = prop;

			Assert.Equal(DialogResult.Cancel, Ui.ShowDialog(new FormNewBook(ref prop), f => Ui.Click(f, "btnCancel")));
			Assert.Same(propOld, prop);
			Assert.Equal("Old book", prop.szTitle);
			Assert.Equal("Old author", prop.szAuthor);

			string szFontName = null;
			DialogResult dr = Ui.ShowDialog(new FormNewBook(ref prop),
				f =>
				{
					Assert.Equal("", Ui.Field<TextBox>(f, "edtTitle").Text);
					Assert.Equal("", Ui.Field<TextBox>(f, "edtAuthor").Text);
					Assert.Equal(ClassLib.iBookDefaultFontSize.ToString(), Ui.Field<ComboBox>(f, "cbxFontSize").Text);
					szFontName = Ui.Field<ComboBox>(f, "cbxFontName").Text;
					Ui.Click(f, "btnOk");
				},
				Ui.Reply(DialogResult.OK, "< Error >"),
				f =>
				{
					Ui.Field<TextBox>(f, "edtTitle").Text = "My book";
					Ui.Field<TextBox>(f, "edtFileName").Text = "my book";
					Ui.Click(f, "btnOk");
				});
			Assert.Equal(DialogResult.OK, dr);
			Assert.Same(propOld, prop);
			Assert.Equal("My book", prop.szTitle);
			Assert.Equal("mybook", prop.szFileName);
			Assert.Equal("", prop.szAuthor);
			Assert.Equal("", prop.szKey);
			Assert.Equal(szFontName, prop.szFontName);
			Assert.Equal(ClassLib.iBookDefaultFontSize, int.Parse(prop.szFontSize));
		}

		[Fact]
		public void Welcome_ShowsVersion_ClosesOnKeyOrClick()
		{
			FormWelcome frm = new FormWelcome();
			Ui.ShowDialog(frm, f =>
			{
				Assert.StartsWith("Version : ", Ui.Field<Label>(f, "label2").Text);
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
			ClassLib.iCurrentPage = 2;
			try
			{
				Assert.Equal(DialogResult.Cancel, Ui.ShowDialog(new FormPageProperty(eBook), f =>
				{
					Assert.Equal("bell.wav", Ui.Field<TextBox>(f, "edtSoundFile").Text);
					Assert.True(Ui.Field<CheckBox>(f, "chkPlaySound").Checked);
					Ui.Field<TextBox>(f, "edtTitle").Text = "Changed";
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
		public void JumpPage_ChoosesGivenPage_OkGivesPageNumber()
		{
			ClassEBookFile eBook = Book("Intro", "Middle", "End");

			FormJumpPage frm = new FormJumpPage("word", eBook, "Middle");
			Assert.Equal(DialogResult.OK, Ui.ShowDialog(frm, f =>
			{
				Assert.Equal("word", Ui.Field<TextBox>(f, "edtSelectedText").Text);
				ListBox lb = Ui.Field<ListBox>(f, "lbPage");
				Assert.Equal(3, lb.Items.Count);
				Assert.Equal(1, lb.SelectedIndex);
				lb.SelectedIndex = 2;
				Ui.Click(f, "btnOk");
			}));
			Assert.Equal(3, frm.iSelPageNo);

			frm = new FormJumpPage("word", eBook, null);
			Assert.Equal(DialogResult.OK, Ui.ShowDialog(frm, f => Ui.Click(f, "btnOk")));
			Assert.Equal(1, frm.iSelPageNo);

			frm = new FormJumpPage("word", eBook, null);
			Assert.Equal(DialogResult.Cancel, Ui.ShowDialog(frm, f => Ui.Click(f, "btnCancel")));
			Assert.Equal(0, frm.iSelPageNo);
		}

		[Fact]
		public void PopupWnd_EditsGivenText_OkGivesIt()
		{
			FormPopupWnd frm = new FormPopupWnd("word", "old note");
			Assert.Equal(DialogResult.OK, Ui.ShowDialog(frm, f =>
			{
				Assert.Equal("word", Ui.Field<TextBox>(f, "edtSelectedText").Text);
				TextBox edt = Ui.Field<TextBox>(f, "edtPopupText");
				Assert.Equal("old note", edt.Text);
				edt.Text = "new note";
				Ui.Click(f, "btnOk");
			}));
			Assert.Equal("new note", frm.szPopupText);

			frm = new FormPopupWnd("word", null);
			Assert.Equal(DialogResult.Cancel, Ui.ShowDialog(frm, f =>
			{
				Assert.Equal("", Ui.Field<TextBox>(f, "edtPopupText").Text);
				Ui.Click(f, "btnCancel");
			}));
			Assert.Null(frm.szPopupText);
		}

		[Fact]
		public void SoundEffect_NeedsFile_OkGivesIt()
		{
			FormSoundEffect frm = new FormSoundEffect("word", 1, null);
			Assert.Equal(DialogResult.OK, Ui.ShowDialog(frm,
				f => Ui.Click(f, "btnOk"),
				Ui.Reply(DialogResult.OK, "< Error >"),
				f =>
				{
					// What the file dialog puts there when a file is chosen.
					Ui.Field<TextBox>(f, "edtSoundFile").Text = "/tmp/ding.wav";
					Ui.Click(f, "btnOk");
				}));
			Assert.Equal("/tmp/ding.wav", frm.szSoundFile);

			frm = new FormSoundEffect("word", 1, "bell.wav");
			Assert.Equal(DialogResult.Cancel, Ui.ShowDialog(frm, f =>
			{
				Assert.Equal("bell.wav", Ui.Field<TextBox>(f, "edtSoundFile").Text);
				Ui.Click(f, "btnCancel");
			}));
			Assert.Null(frm.szSoundFile);
		}
	}
}
