using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using TalvaVik;
using Xunit;

namespace TalvaVik.Tests
{
	// The new-book, splash, page property, jump, popup and sound dialogs, opened with the
	// arguments their callers in FormMain pass and answered from the test.
	public class DialogTests1
	{
		// Shows frm modally; the steps answer it and the windows it opens in turn (Ui.Run).
		static DialogResult Run(Form frm, params Action<Form>[] aSteps)
		{
			DialogResult dr = DialogResult.None;
			Ui.Run(() => dr = frm.ShowDialog(), aSteps);
			return dr;
		}

		static T Ctl<T>(Form frm, string szName) where T : Control
		{
			return (T)frm.Controls.Find(szName, true)[0];
		}

		static void Press(Form frm, string szName)
		{
			Ctl<Button>(frm, szName).PerformClick();
		}

		// A message box on top: checks its caption and answers it.
		static Action<Form> Warned(string szCaption)
		{
			return f => { Assert.Equal(szCaption, f.Text); f.DialogResult = DialogResult.OK; };
		}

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

			Assert.Equal(DialogResult.Cancel, Run(new FormNewBook(ref prop), f => Press(f, "btnCancel")));
			Assert.Same(propOld, prop);
			Assert.Equal("Old book", prop.szTitle);
			Assert.Equal("Old author", prop.szAuthor);

			string szFontName = null;
			DialogResult dr = Run(new FormNewBook(ref prop),
				f =>
				{
					Assert.Equal("", Ctl<TextBox>(f, "edtTitle").Text);
					Assert.Equal("", Ctl<TextBox>(f, "edtAuthor").Text);
					Assert.Equal(ClassLib.iBookDefaultFontSize.ToString(), Ctl<ComboBox>(f, "cbxFontSize").Text);
					szFontName = Ctl<ComboBox>(f, "cbxFontName").Text;
					Press(f, "btnOk");
				},
				Warned("< Error >"),
				f =>
				{
					Ctl<TextBox>(f, "edtTitle").Text = "My book";
					Ctl<TextBox>(f, "edtFileName").Text = "my book";
					Press(f, "btnOk");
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
			MethodInfo miKeyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
			MethodInfo miClick = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);

			FormWelcome frm = new FormWelcome();
			Run(frm, f =>
			{
				Assert.StartsWith("Version : ", Ctl<Label>(f, "lblVersion").Text);
				miKeyDown.Invoke(f, new object[] { new KeyEventArgs(Keys.Space) });
			});
			Assert.False(frm.Visible);

			frm = new FormWelcome();
			Run(frm, f => miClick.Invoke(Ctl<Label>(f, "lblProduct"), new object[] { EventArgs.Empty }));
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
				Assert.Equal(DialogResult.Cancel, Run(new FormPageProperty(eBook), f =>
				{
					Assert.Equal("bell.wav", Ctl<TextBox>(f, "edtSoundFile").Text);
					Assert.True(Ctl<CheckBox>(f, "chkPlaySound").Checked);
					Ctl<TextBox>(f, "edtTitle").Text = "Changed";
					Press(f, "btnClear");
					Press(f, "btnCancel");
				}));
				Assert.Equal("Page #2", page.szTitle);
				Assert.Equal("bell.wav", page.szSoundFileName);
				Assert.True(page.bPlaySound);

				Assert.Equal(DialogResult.OK, Run(new FormPageProperty(eBook), f =>
				{
					Assert.Equal("Page #2", Ctl<TextBox>(f, "edtTitle").Text);
					Ctl<TextBox>(f, "edtTitle").Text = "Chapter 2";
					Press(f, "btnClear");
					Press(f, "btnOk");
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
			Assert.Equal(DialogResult.OK, Run(frm, f =>
			{
				Assert.Equal("word", Ctl<TextBox>(f, "edtSelectedText").Text);
				ListBox lb = Ctl<ListBox>(f, "lbPage");
				Assert.Equal(3, lb.Items.Count);
				Assert.Equal(1, lb.SelectedIndex);
				lb.SelectedIndex = 2;
				Press(f, "btnOk");
			}));
			Assert.Equal(3, frm.iSelPageNo);

			frm = new FormJumpPage("word", eBook, null);
			Assert.Equal(DialogResult.OK, Run(frm, f => Press(f, "btnOk")));
			Assert.Equal(1, frm.iSelPageNo);

			frm = new FormJumpPage("word", eBook, null);
			Assert.Equal(DialogResult.Cancel, Run(frm, f => Press(f, "btnCancel")));
			Assert.Equal(0, frm.iSelPageNo);
		}

		[Fact]
		public void PopupWnd_EditsGivenText_OkGivesIt()
		{
			FormPopupWnd frm = new FormPopupWnd("word", "old note");
			Assert.Equal(DialogResult.OK, Run(frm, f =>
			{
				Assert.Equal("word", Ctl<TextBox>(f, "edtSelectedText").Text);
				TextBox edt = Ctl<TextBox>(f, "edtPopupText");
				Assert.Equal("old note", edt.Text);
				edt.Text = "new note";
				Press(f, "btnOk");
			}));
			Assert.Equal("new note", frm.szPopupText);

			frm = new FormPopupWnd("word", null);
			Assert.Equal(DialogResult.Cancel, Run(frm, f =>
			{
				Assert.Equal("", Ctl<TextBox>(f, "edtPopupText").Text);
				Press(f, "btnCancel");
			}));
			Assert.Null(frm.szPopupText);
		}

		[Fact]
		public void SoundEffect_NeedsFile_OkGivesIt()
		{
			FormSoundEffect frm = new FormSoundEffect("word", 1, null);
			Assert.Equal(DialogResult.OK, Run(frm,
				f => Press(f, "btnOk"),
				Warned("< Error >"),
				f =>
				{
					// What the file dialog puts there when a file is chosen.
					Ctl<TextBox>(f, "edtSoundFile").Text = "/tmp/ding.wav";
					Press(f, "btnOk");
				}));
			Assert.Equal("/tmp/ding.wav", frm.szSoundFile);

			frm = new FormSoundEffect("word", 1, "bell.wav");
			Assert.Equal(DialogResult.Cancel, Run(frm, f =>
			{
				Assert.Equal("bell.wav", Ctl<TextBox>(f, "edtSoundFile").Text);
				Press(f, "btnCancel");
			}));
			Assert.Null(frm.szSoundFile);
		}
	}
}
