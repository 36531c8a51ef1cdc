using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace TalvaVik.Tests
{
	// Preview, book property, build, ActiveSync, register and about, from the main window after a new book.
	public class MainWindowPreviewTests : IDisposable
	{
		readonly string szDir = Path.Combine(Path.GetTempPath(), "tv-preview-" + Guid.NewGuid().ToString("N"));
		readonly string szCurrentDir = Directory.GetCurrentDirectory();
		FormMain frm;

		public MainWindowPreviewTests()
		{
			Directory.CreateDirectory(szDir);
			// The book folder is a static of the program; a fresh start has none.
			ClassLib.szFilePath = null;
			frm = Ui.Start(f => f.Close());
			Ui.Run(() => Ui.Click(frm, "btnFileNewBook"), f =>
			{
				Ui.Field<TextBox>(f, "edtTitle").Text = "Preview book";
				Ui.Click(f, "btnOk");
			});
		}

		public void Dispose()
		{
			// The save prompt comes only when the book changed since it was last saved.
			if (Ui.Field<bool>(frm, "bChange")) Ui.Close(frm, Ui.Reply(DialogResult.No));
			else Ui.Close(frm);
			Directory.SetCurrentDirectory(szCurrentDir);
			Directory.Delete(szDir, true);
			ClassLib.szFilePath = null;
		}

		string MakeFile(string szName)
		{
			File.WriteAllBytes(Path.Combine(szDir, szName), new byte[44]);
			return Path.Combine(szDir, szName);
		}

		T Get<T>(string szName) => Ui.Field<T>(frm, szName);

		TreeNode Page(int iPage) => Get<TreeView>("tvPage").Nodes[0].Nodes[iPage - 1];

		// The text of a message box (Mono's MessageBoxForm keeps it in msgbox_text).
		static string BoxText(Form f) => Ui.Field<string>(f, "msgbox_text");

		// Selects a piece of the page's text and links it with the toolbar button; answer fills the dialog.
		void Link(int iStart, int iLength, string szButton, Action<Form> answer)
		{
			Get<RichTextBox>("rtbWord").Select(iStart, iLength);
			Ui.Run(() => Ui.Click(frm, szButton), answer);
		}

		// Clicks the preview's viewer at line iLine of the page, a few pixels in (as ViewerTests does).
		void ClickPreview(int iLine)
		{
			Control ctlViewer = Get<Control>("ThsEBookEditor").Controls[0];
			MethodInfo miWndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
			IntPtr lParam = (IntPtr)(((2 + ctlViewer.Font.Height * iLine + 3) << 16) | 5);
			miWndProc.Invoke(ctlViewer, new object[] { Message.Create(ctlViewer.Handle, 0x201, (IntPtr)1, lParam) });
			miWndProc.Invoke(ctlViewer, new object[] { Message.Create(ctlViewer.Handle, 0x202, IntPtr.Zero, lParam) });
		}

		// Answers Mono's file dialog: its file view goes to the file's folder (the dialog may start in
		// a folder that is gone), the name box gets the file name and its Save/Open button is pressed.

		[Fact]
		public void PreviewShowsThePageAndAnswersClicksOnJumpPopupAndSoundText()
		{
			Ui.Run(() => Ui.Click(frm, "btnPageNewPage"));
			Get<TreeView>("tvPage").SelectedNode = Page(1);
			Get<RichTextBox>("rtbWord").Text = "Next\nPop\nRing";
			Link(0, 4, "btnWordJumpPage", f => { Ui.Field<ListBox>(f, "lbPage").SelectedIndex = 1; Ui.Click(f, "btnOk"); });
			Link(5, 3, "btnWordInsPopupWnd", f => { Ui.Field<TextBox>(f, "edtPopupText").Text = "A popup"; Ui.Click(f, "btnOk"); });
			Link(9, 4, "btnWordInsMusic", f => { Ui.Field<TextBox>(f, "edtSoundFile").Text = MakeFile("ring.wav"); Ui.Click(f, "btnOk"); });

			string szSource = Get<AxSeldaVia.AxThsEBook>("ThsEBookEditor").Source;
			Assert.Equal(Get<RichTextBox>("rtbCode").Text, szSource);
			Assert.Contains("<j\"Page #2\">Next</j>", szSource);

			Ui.Run(() => ClickPreview(1), f =>
			{
				Assert.Equal("Popup text window", f.Text);
				Assert.Contains("A popup", BoxText(f));
				f.DialogResult = DialogResult.OK;
			});
			Ui.Run(() => ClickPreview(2));
			Assert.Equal("Playing sound : ring.wav", Get<Control>("txtSoundText").Text);
			Assert.True(Get<Control>("btnStopSound").Visible);
			Ui.Click(frm, "btnStopSound");
			Assert.False(Get<Control>("btnStopSound").Visible);

			Ui.Run(() => ClickPreview(0), Ui.Reply(DialogResult.Yes, "Jump page"));
			Assert.Same(Page(2), Get<TreeView>("tvPage").SelectedNode);
		}

		[Fact]
		public void PreviewTextSizeBookmarkStripViewsCodeRunAndRtfReload()
		{
			Control ctlViewer = Get<Control>("ThsEBookEditor").Controls[0];
			Ui.Click(frm, "mnuTextSizeBiggest");
			Assert.Equal(16f, ctlViewer.Font.SizeInPoints);
			Assert.True(Get<TD.SandBar.MenuButtonItem>("mnuTextSizeBiggest").Checked);
			Assert.False(Get<TD.SandBar.MenuButtonItem>("mnuTextSizeNormal").Checked);
			Ui.Click(frm, "mnuPreviewFS_8");
			Assert.Equal(8f, ctlViewer.Font.SizeInPoints);
			Assert.False(Get<TD.SandBar.MenuButtonItem>("mnuTextSizeBiggest").Checked);

			Ui.Click(frm, "mnuHideBookmark");
			Assert.False(Get<Control>("picMarkBookArea").Visible);
			Assert.Equal(new[] { 50, 240 }, new[] { Get<Control>("ThsEBookEditor").Left, Get<Control>("ThsEBookEditor").Width });
			Ui.Click(frm, "mnuShowBookmark");
			Assert.True(Get<Control>("picMarkBookArea").Visible);
			Assert.Equal(new[] { 62, 228 }, new[] { Get<Control>("ThsEBookEditor").Left, Get<Control>("ThsEBookEditor").Width });

			foreach (string szView in new[] { "CodeEditor", "RtfEditor" })
			{
				TD.SandDock.DockControl dock = Get<TD.SandDock.DockControl>("dockCtrl" + szView);
				Ui.Click(frm, "mnuView" + szView);
				Assert.False(dock.IsOpen);
				Ui.Click(frm, "mnuView" + szView);
				Assert.True(dock.IsOpen);
			}
			Ui.Click(frm, "mnuViewPreview");
			Assert.False(Get<Control>("PreviewPPCWnd").Visible);
			Ui.Click(frm, "mnuViewPreview");
			Assert.True(Get<Control>("PreviewPPCWnd").Visible);

			Get<RichTextBox>("rtbCode").Text = "<b>Run me</b>";
			Ui.Click(frm, "btnCodeRun");
			Assert.Equal("<b>Run me</b>", Get<AxSeldaVia.AxThsEBook>("ThsEBookEditor").Source);
			Get<TextBox>("edtRtfCode").Text = @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\f0\fs20 Reloaded\par}";
			Ui.Click(frm, "btnRtfReload");
			Assert.Equal("Reloaded", Get<RichTextBox>("rtbWord").Text.TrimEnd());
		}

		[Fact]
		public void PreviewJumpAsksFirstAndGoesToThePageTheLinkNames()
		{
			Ui.Run(() => Ui.Click(frm, "btnPageNewPage"));
			Ui.Run(() => Ui.Click(frm, "btnPageNewPage"));
			Get<TreeView>("tvPage").SelectedNode = Page(1);
			Get<RichTextBox>("rtbWord").Text = "Last";
			Link(0, 4, "btnWordJumpPage", f => { Ui.Field<ListBox>(f, "lbPage").SelectedIndex = 2; Ui.Click(f, "btnOk"); });

			Ui.Run(() => ClickPreview(0), f =>
			{
				Assert.Contains("'Page #3'", BoxText(f));
				f.DialogResult = DialogResult.No;
			});
			Assert.Equal("Page #1", Get<TreeView>("tvPage").SelectedNode.Text);
			Get<CheckBox>("chkAutoUpdatePreview").Checked = false;
			Ui.Run(() => ClickPreview(0));
			Assert.Equal("Page #1", Get<TreeView>("tvPage").SelectedNode.Text);
			Get<CheckBox>("chkAutoUpdatePreview").Checked = true;
			Ui.Run(() => ClickPreview(0), Ui.Reply(DialogResult.Yes, "Jump page"));
			Assert.Same(Page(3), Get<TreeView>("tvPage").SelectedNode);
		}

		// Issue 7: the page sound plays on selecting its page (also from the book's folder after save
		// and open, where the path is relative); a missing file shows FMOD's error.
		[Fact]
		public void PageSoundPlaysAndAMissingFileReportsTheFmodError()
		{
			Action<string> setPageSound = szFile => Ui.Run(() => Ui.Click(frm, "btnPageProperty"), f =>
			{
				Ui.Field<TextBox>(f, "edtSoundFile").Text = szFile;
				Ui.Field<CheckBox>(f, "chkPlaySound").Checked = true;
				Ui.Click(f, "btnOk");
			});
			Ui.Run(() => Ui.Click(frm, "btnPageNewPage"));
			setPageSound(MakeFile("page.wav"));
			Get<TreeView>("tvPage").SelectedNode = Page(1);
			Ui.Run(() => Get<TreeView>("tvPage").SelectedNode = Page(2));
			Assert.Equal("Playing sound : page.wav", Get<Control>("txtSoundText").Text);

			Directory.CreateDirectory(Path.Combine(szDir, "saved"));
			string szBook = Path.Combine(szDir, "saved", "bk.ped");
			Ui.Run(() => Ui.Click(frm, "btnFileSaveAsBook"), Ui.FileDialog(szBook));
			Ui.Click(frm, "btnStopSound");
			Ui.Run(() => Ui.Click(frm, "btnFileOpenBook"), Ui.FileDialog(szBook));
			Get<TreeView>("tvPage").SelectedNode = Page(1);
			Ui.Run(() => Get<TreeView>("tvPage").SelectedNode = Page(2));
			Assert.Equal("Playing sound : page.wav", Get<Control>("txtSoundText").Text);

			setPageSound(Path.Combine(szDir, "missing.wav"));
			Get<TreeView>("tvPage").SelectedNode = Page(1);
			Ui.Run(() => Get<TreeView>("tvPage").SelectedNode = Page(2), f =>
			{
				Assert.Equal("FMOD error! ERR_FILE_NOTFOUND - File not found.", BoxText(f));
				f.DialogResult = DialogResult.OK;
			}, f =>
			{
				Assert.StartsWith("FMOD error! ", BoxText(f));
				f.DialogResult = DialogResult.OK;
			});
		}

		[Fact]
		public void BookPropertyDialogWithBriefEditorKeepsTheKeyFieldClearedUnregistered()
		{
			Ui.Run(() => Ui.Click(frm, "mnuFileBookProperty"), f =>
			{
				Assert.False(Ui.Field<Control>(f, "edtKey").Enabled);
				Assert.Equal("", Ui.Field<Control>(f, "edtKey").Text);
				Ui.Field<TextBox>(f, "edtTitle").Text = "Renamed book";
				Ui.Field<TextBox>(f, "edtAuthor").Text = "An author";
				Ui.Click(f, "btnEditBrief");
			}, f =>
			{
				Assert.IsType<FormEditBrief>(f);
				Ui.Field<TextBox>(f, "txtBrief").Text = "A short brief";
				Ui.Click(f, "btnOk");
			}, f =>
			{
				Assert.Equal("A short brief", Ui.Field<TextBox>(f, "edtBrief").Text);
				Ui.Click(f, "btnOk");
			});
			ListView lvBook = Get<ListView>("lvBook");
			Assert.Equal("An author", lvBook.Items[3].SubItems[1].Text);
			Assert.Equal("A short brief", lvBook.Items[12].SubItems[1].Text);
			Assert.Equal("Renamed book", Get<TreeView>("tvPage").Nodes[0].Text);
			Assert.Equal("Public eBook file", Get<StatusBarPanel>("sbPanelKeyLock").Text);
		}

		[Fact]
		public void BookPropertyDialogRefusesAnEmptyTitleAndBadKeysAndCancelKeepsTheBook()
		{
			Ui.Run(() => Ui.Click(frm, "btnMnuEditBookProperty"), f =>
			{
				Ui.Click(f, "btnEditBrief");
			}, f =>
			{
				Ui.Field<TextBox>(f, "txtBrief").Text = "Dropped";
				Ui.Click(f, "btnCancel");
			}, f =>
			{
				Assert.Equal("", Ui.Field<TextBox>(f, "edtBrief").Text);
				Ui.Field<TextBox>(f, "edtTitle").Text = "";
				Ui.Click(f, "btnOk");
			}, Ui.Reply(DialogResult.OK, "< Error >"), f =>
			{
				// Unregistered the field is disabled; the checks behind it still hold for a key put there.
				Ui.Field<TextBox>(f, "edtTitle").Text = "Other title";
				Ui.Field<Control>(f, "edtKey").Text = "1234-5678";
				Ui.Click(f, "btnOk");
			}, Ui.Reply(DialogResult.OK, "< Error eBook key >"), f =>
			{
				Ui.Field<Control>(f, "edtKey").Text = "1234-5678-9000";
				Ui.Click(f, "btnOk");
			}, Ui.Reply(DialogResult.OK, "< Error eBook key >"), f => Ui.Click(f, "btnCancel"));
			Assert.Equal("Preview book", Get<TreeView>("tvPage").Nodes[0].Text);
			Assert.Equal("", Get<ListView>("lvBook").Items[12].SubItems[1].Text);
		}

		[Fact]
		public void BuildsTheBookBesideTheSourceThenOffersActiveSync()
		{
			string szDevice = Path.Combine(szDir, "device");
			Directory.CreateDirectory(szDevice);
			Environment.SetEnvironmentVariable("TALVAVIK_DEVICE_DIR", szDevice);
			try
			{
				Get<RichTextBox>("rtbWord").Text = "Hello";
				Ui.Run(() => Ui.Click(frm, "mnuBuildEBook"), Ui.FileDialog(Path.Combine(szDir, "book.ped")),
					Ui.FileDialog(Path.Combine(szDir, "book.teb")), Ui.Reply(DialogResult.Yes, "Success"), f =>
					{
						Assert.IsType<ActiveSyncModule.FormActiveSync>(f);
						Assert.Equal("book.teb", Ui.Field<Label>(f, "txtEBookFileName").Text);
						Ui.Click(f, "btnCopyToPPC");
						f.Close();
					}, Ui.Reply(DialogResult.OK, "Complete copy file"));
				Assert.True(new FileInfo(Path.Combine(szDir, "book.teb")).Length > 0);
				Assert.Equal(File.ReadAllBytes(Path.Combine(szDir, "book.teb")), File.ReadAllBytes(Path.Combine(szDevice, "My Documents", "My eBooks", "book.teb")));

				Ui.Run(() => Ui.Click(frm, "btnMnuActiveSync"), f =>
				{
					Assert.True(Ui.Field<RadioButton>(f, "rbOtherEBook").Checked);
					Assert.Equal("Connected", Ui.Field<Label>(f, "txtStatusActiveSync").Text);
					Ui.Click(f, "btnClose");
				});
			}
			finally
			{
				Environment.SetEnvironmentVariable("TALVAVIK_DEVICE_DIR", null);
			}
		}

		[Fact]
		public void BuildRefusesAFolderOtherThanTheSources()
		{
			Directory.CreateDirectory(Path.Combine(szDir, "other"));
			Ui.Run(() => Ui.Click(frm, "btnMnuBuildEBook"), Ui.FileDialog(Path.Combine(szDir, "book.ped")),
				Ui.FileDialog(Path.Combine(szDir, "other", "book.teb")), f =>
				{
					Assert.Equal("Error build eBook", f.Text);
					Assert.Contains(szDir, BoxText(f));
					f.DialogResult = DialogResult.OK;
				});
			Assert.Empty(Directory.GetFiles(Path.Combine(szDir, "other")));
			Assert.False(File.Exists(Path.Combine(szDir, "book.teb")));
		}

		[Fact]
		public void RegisterRefusesWrongCodesAndAboutShows()
		{
			Ui.Run(() => Ui.Click(frm, "mnuRegisterTalvaVik"), f =>
			{
				Assert.Equal("Not registered.", Ui.Field<Label>(f, "lblStatus").Text);
				Ui.Field<TextBox>(f, "txtKeyCode").Text = "1234-5678-9012";
				Ui.Field<TextBox>(f, "txtRegCode").Text = "0000-0000-0000";
				Ui.Click(f, "btnRegister");
			}, Ui.Reply(DialogResult.OK, "Register"), f =>
			{
				Ui.Field<TextBox>(f, "txtRegCode").Text = "";
				Ui.Click(f, "btnRegister");
			}, Ui.Reply(DialogResult.OK, "Register"), f => Ui.Click(f, "btnClose"));
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\PlakateBook\\Register"))
				Assert.Null(key);

			Ui.Run(() => Ui.Click(frm, "mnuAboutTalvaVik"), f =>
			{
				Assert.IsType<FormAbout>(f);
				Ui.Click(f, "btnOk");
			});
		}
	}
}
