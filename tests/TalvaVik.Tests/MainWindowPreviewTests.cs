/*
 * Exercises the main window's preview pane, page sounds, book property dialog, build and register,
 * each starting from a new book titled "Preview book". xUnit makes a new instance for each test,
 * so the constructor gives every test its own temp folder and form, and Dispose closes the form,
 * restores the working folder and removes the temp folder. The static ClassLib.szFilePath is
 * cleared on both sides so no book folder carries over between tests. Ui.Run clicks a control and
 * answers, in order, each dialog that click opens with the handlers passed after it.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace TalvaVik.Tests
{
	// Preview, book property, build with the ActiveSync offer, and register, from the main window after a new book.
	public class MainWindowPreviewTests : IDisposable
	{
		/// <summary>
		/// A Guid in "N" form gives a folder name no other run shares; every file a test makes goes
		/// here and is removed with it in Dispose.
		/// </summary>
		readonly string szDir = Path.Combine(Path.GetTempPath(), "tv-preview-" + Guid.NewGuid().ToString("N"));
		/// <summary>
		/// Saved before the test so Dispose can put the working folder back, since saving and
		/// opening a book can move it.
		/// </summary>
		readonly string szCurrentDir = Directory.GetCurrentDirectory();
		FormMain frm;

		public MainWindowPreviewTests()
		{
			Directory.CreateDirectory(szDir);
			// The book folder is a static of the program; a fresh start has none.
			ClassLib.szFilePath = null;
			// The title set here is what the property tests expect to survive a cancel.
			frm = Ui.StartWithNewBook("Preview book");
		}

		/// <summary>
		/// Called by xUnit after each test, whether it passed or failed.
		/// </summary>
		public void Dispose()
		{
			// The save prompt comes only when the book changed since it was last saved.
			if (Ui.Field<bool>(frm, "bChange")) Ui.Close(frm, Ui.Reply(DialogResult.No));
			else Ui.Close(frm);
			// Set back before the delete, so the working folder is not left inside the folder
			// being removed.
			Directory.SetCurrentDirectory(szCurrentDir);
			Directory.Delete(szDir, true);
			ClassLib.szFilePath = null;
		}

		/// <summary>
		/// Writes 44 zero bytes under the temp folder and returns the full path; the build test
		/// reads the same 44 zero bytes back out of the built book.
		/// </summary>
		string MakeFile(string szName)
		{
			File.WriteAllBytes(Path.Combine(szDir, szName), new byte[44]);
			return Path.Combine(szDir, szName);
		}

		/// <summary>
		/// Reads a private field of the form by name.
		/// </summary>
		T Get<T>(string szName) => Ui.Field<T>(frm, szName);

		/// <summary>
		/// The control the preview draws into; Ui.ClickViewer takes a line index as its second
		/// argument, so 0 hits "Next", 1 "Pop" and 2 "Ring" in the text below.
		/// </summary>
		Control Viewer => Get<Control>("ThsEBookEditor").Controls[0];

		[Fact]
		public void PreviewShowsThePageAndAnswersClicksOnJumpPopupAndSoundText()
		{
			// Two added pages make three, so JumpTo(3) has a target, and page 1 is made current
			// again before its text is typed.
			Ui.Run(() => Ui.Click(frm, "btnPageNewPage"));
			Ui.Run(() => Ui.Click(frm, "btnPageNewPage"));
			Get<TreeView>("tvPage").SelectedNode = Ui.Page(frm, 0);
			Get<RichTextBox>("rtbWord").Text = "Next\nPop\nRing";
			// Each line's word is linked through the named button, whose dialog is answered by the
			// handler given.
			Ui.Link(frm, "Next", "btnWordJumpPage", Ui.JumpTo(3));
			Ui.Link(frm, "Pop", "btnWordInsPopupWnd", Ui.PopupText("A popup"));
			Ui.Link(frm, "Ring", "btnWordInsMusic", Ui.SoundFile(MakeFile("ring.wav")));

			// The preview's source must equal the tag code editor's text, and the jump names its
			// target page by title, not by number.
			string szSource = Get<AxSeldaVia.AxThsEBook>("ThsEBookEditor").Source;
			Assert.Equal(Get<RichTextBox>("rtbCode").Text, szSource);
			Assert.Contains("<j\"Page #3\">Next</j>", szSource);

			// A click on the popup line opens the popup window holding the entered text; OK closes
			// it.
			Ui.Run(() => Ui.ClickViewer(Viewer, 1, 5), f =>
			{
				Assert.Equal("Popup text window", f.Text);
				Assert.Contains("A popup", Ui.BoxText(f));
				f.DialogResult = DialogResult.OK;
			});
			// The sound line opens no dialog; the status text shows only the file's name, and the
			// stop button stays visible until pressed.
			Ui.Run(() => Ui.ClickViewer(Viewer, 2, 5));
			Assert.Equal("Playing sound : ring.wav", Get<Control>("txtSoundText").Text);
			Assert.True(Get<Control>("btnStopSound").Visible);
			Ui.Click(frm, "btnStopSound");
			Assert.False(Get<Control>("btnStopSound").Visible);

			// A jump asks "Jump page" first; Yes makes the third page, index 2, the selected node.
			Ui.Run(() => Ui.ClickViewer(Viewer, 0, 5), Ui.Reply(DialogResult.Yes, "Jump page"));
			Assert.Same(Ui.Page(frm, 2), Get<TreeView>("tvPage").SelectedNode);
		}

		[Fact]
		public void PreviewTextSizeBookmarkStripViewsCodeRunAndRtfReload()
		{
			// Biggest is 16 point; picking 8 point from the other size menu clears the check on
			// Biggest, so the checks follow the size in use.
			Ui.Click(frm, "mnuTextSizeBiggest");
			Assert.Equal(16f, Viewer.Font.SizeInPoints);
			Assert.True(Get<TD.SandBar.MenuButtonItem>("mnuTextSizeBiggest").Checked);
			Assert.False(Get<TD.SandBar.MenuButtonItem>("mnuTextSizeNormal").Checked);
			Ui.Click(frm, "mnuPreviewFS_8");
			Assert.Equal(8f, Viewer.Font.SizeInPoints);
			Assert.False(Get<TD.SandBar.MenuButtonItem>("mnuTextSizeBiggest").Checked);

			// Hiding the bookmark strip moves the preview left from 62 to 50 and widens it from
			// 228 to 240, so its right edge stays at 290 either way.
			Ui.Click(frm, "mnuHideBookmark");
			Assert.False(Get<Control>("picMarkBookArea").Visible);
			Assert.Equal(new[] { 50, 240 }, new[] { Get<Control>("ThsEBookEditor").Left, Get<Control>("ThsEBookEditor").Width });
			Ui.Click(frm, "mnuShowBookmark");
			Assert.True(Get<Control>("picMarkBookArea").Visible);
			Assert.Equal(new[] { 62, 228 }, new[] { Get<Control>("ThsEBookEditor").Left, Get<Control>("ThsEBookEditor").Width });

			// Each view item toggles its dock panel, so two clicks leave it open as before.
			foreach (string szView in new[] { "CodeEditor", "RtfEditor" })
			{
				TD.SandDock.DockControl dock = Get<TD.SandDock.DockControl>("dockCtrl" + szView);
				Ui.Click(frm, "mnuView" + szView);
				Assert.False(dock.IsOpen);
				Ui.Click(frm, "mnuView" + szView);
				Assert.True(dock.IsOpen);
			}
			// The preview window is toggled by its visibility, not by a dock panel.
			Ui.Click(frm, "mnuViewPreview");
			Assert.False(Get<Control>("PreviewPPCWnd").Visible);
			Ui.Click(frm, "mnuViewPreview");
			Assert.True(Get<Control>("PreviewPPCWnd").Visible);

			// Run sends the tag code to the preview unchanged.
			Get<RichTextBox>("rtbCode").Text = "<b>Run me</b>";
			Ui.Click(frm, "btnCodeRun");
			Assert.Equal("<b>Run me</b>", Get<AxSeldaVia.AxThsEBook>("ThsEBookEditor").Source);
			// Reload parses the RTF text into the word editor; TrimEnd drops the line end that the
			// \par can leave.
			Get<TextBox>("edtRtfCode").Text = @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\f0\fs20 Reloaded\par}";
			Ui.Click(frm, "btnRtfReload");
			Assert.Equal("Reloaded", Get<RichTextBox>("rtbWord").Text.TrimEnd());
		}

		[Fact]
		public void PreviewJumpAnsweredNoOrWithoutAutoUpdateStaysOnThePage()
		{
			// The same three-page setup as the first test, with one jump line on page 1 pointing
			// at page 3.
			Ui.Run(() => Ui.Click(frm, "btnPageNewPage"));
			Ui.Run(() => Ui.Click(frm, "btnPageNewPage"));
			Get<TreeView>("tvPage").SelectedNode = Ui.Page(frm, 0);
			Get<RichTextBox>("rtbWord").Text = "Last";
			Ui.Link(frm, "Last", "btnWordJumpPage", Ui.JumpTo(3));

			// The question quotes the target page's title in single quotes; No keeps page 1
			// selected.
			Ui.Run(() => Ui.ClickViewer(Viewer, 0, 5), f =>
			{
				Assert.Contains("'Page #3'", Ui.BoxText(f));
				f.DialogResult = DialogResult.No;
			});
			Assert.Equal("Page #1", Get<TreeView>("tvPage").SelectedNode.Text);
			// With auto update off, the click is answered by no dialog and the selection stays on
			// page 1.
			Get<CheckBox>("chkAutoUpdatePreview").Checked = false;
			Ui.Run(() => Ui.ClickViewer(Viewer, 0, 5));
			Assert.Equal("Page #1", Get<TreeView>("tvPage").SelectedNode.Text);
		}

		// The page sound plays on selecting its page (also from the book's folder after save
		// and open, where the path is relative); a missing file shows FMOD's error.
		[Fact]
		public void PageSoundPlaysAndAMissingFileReportsTheFmodError()
		{
			// Fills the page property dialog's sound field directly, ticks play and presses OK,
			// for whichever page is current.
			Action<string> setPageSound = szFile => Ui.Run(() => Ui.Click(frm, "btnPageProperty"), f =>
			{
				Ui.Field<TextBox>(f, "edtSoundFile").Text = szFile;
				Ui.Field<CheckBox>(f, "chkPlaySound").Checked = true;
				Ui.Click(f, "btnOk");
			});
			Ui.Run(() => Ui.Click(frm, "btnPageNewPage"));
			setPageSound(MakeFile("page.wav"));
			// Page 2 is current after the new page, so it holds the sound; moving to page 1 and
			// back to page 2 is what starts it.
			Get<TreeView>("tvPage").SelectedNode = Ui.Page(frm, 0);
			Ui.Run(() => Get<TreeView>("tvPage").SelectedNode = Ui.Page(frm, 1));
			Assert.Equal("Playing sound : page.wav", Get<Control>("txtSoundText").Text);

			// Save As into a subfolder keeps the sound beside the book; after Open, selecting page
			// 2 must still find it from the book's folder.
			Directory.CreateDirectory(Path.Combine(szDir, "saved"));
			string szBook = Path.Combine(szDir, "saved", "bk.ped");
			Ui.Run(() => Ui.Click(frm, "btnFileSaveAsBook"), Ui.FileDialog(szBook));
			Ui.Click(frm, "btnStopSound");
			Ui.Run(() => Ui.Click(frm, "btnFileOpenBook"), Ui.FileDialog(szBook));
			Get<TreeView>("tvPage").SelectedNode = Ui.Page(frm, 0);
			Ui.Run(() => Get<TreeView>("tvPage").SelectedNode = Ui.Page(frm, 1));
			Assert.Equal("Playing sound : page.wav", Get<Control>("txtSoundText").Text);

			// A missing file raises two message boxes in turn; only the first one's whole text is
			// fixed, the second only has to start with "FMOD error! ".
			setPageSound(Path.Combine(szDir, "missing.wav"));
			Get<TreeView>("tvPage").SelectedNode = Ui.Page(frm, 0);
			Ui.Run(() => Get<TreeView>("tvPage").SelectedNode = Ui.Page(frm, 1), f =>
			{
				Assert.Equal("FMOD error! ERR_FILE_NOTFOUND - File not found.", Ui.BoxText(f));
				f.DialogResult = DialogResult.OK;
			}, f =>
			{
				Assert.StartsWith("FMOD error! ", Ui.BoxText(f));
				f.DialogResult = DialogResult.OK;
			});
		}

		[Fact]
		public void BookPropertyDialogWithBriefEditorKeepsTheKeyFieldClearedUnregistered()
		{
			// For an unregistered editor the key field is disabled and empty; the brief button
			// opens FormEditBrief on top, and OK there returns to the property dialog showing the
			// new brief.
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
				Ui.Field<TextBox>(f, "edtBrief").Text = "A short brief";
				Ui.Click(f, "btnOk");
			}, f =>
			{
				Assert.Equal("A short brief", Ui.Field<TextBox>(f, "edtBrief").Text);
				Ui.Click(f, "btnOk");
			});
			// In the book list row 3 holds the author and row 12 the brief; OK also renames the
			// tree's root, and the status bar still reads public.
			ListView lvBook = Get<ListView>("lvBook");
			Assert.Equal("An author", lvBook.Items[3].SubItems[1].Text);
			Assert.Equal("A short brief", lvBook.Items[12].SubItems[1].Text);
			Assert.Equal("Renamed book", Get<TreeView>("tvPage").Nodes[0].Text);
			Assert.Equal("Public eBook file", Get<StatusBarPanel>("sbPanelKeyLock").Text);
		}

		[Fact]
		public void BookPropertyDialogRefusesAnEmptyTitleAndCancelKeepsTheBook()
		{
			// The same dialog from the edit button: a cancelled brief is dropped, an empty title
			// on OK brings "< Error >" and leaves the dialog open, and Cancel then keeps the old
			// title and the empty brief.
			Ui.Run(() => Ui.Click(frm, "btnMnuEditBookProperty"), f =>
			{
				Ui.Click(f, "btnEditBrief");
			}, f =>
			{
				Ui.Field<TextBox>(f, "edtBrief").Text = "Dropped";
				Ui.Click(f, "btnCancel");
			}, f =>
			{
				Assert.Equal("", Ui.Field<TextBox>(f, "edtBrief").Text);
				Ui.Field<TextBox>(f, "edtTitle").Text = "";
				Ui.Click(f, "btnOk");
			}, Ui.Reply(DialogResult.OK, "< Error >"), f => Ui.Click(f, "btnCancel"));
			Assert.Equal("Preview book", Get<TreeView>("tvPage").Nodes[0].Text);
			Assert.Equal("", Get<ListView>("lvBook").Items[12].SubItems[1].Text);
		}

		[Fact]
		public void BuildsTheBookBesideTheSourceThenOffersActiveSync()
		{
			// A page sound and a sound text, kept beside the book when the build first saves it.
			Ui.Run(() => Ui.Click(frm, "btnPageProperty"), Ui.SoundFile(MakeFile("bell.wav")));
			Get<RichTextBox>("rtbWord").Text = "Hello Ring";
			Ui.Link(frm, "Ring", "btnWordInsMusic", Ui.SoundFile(MakeFile("ring.wav")));
			// The new book is unsaved, so the build first asks where to save the source, then
			// where to write the .teb; Yes to "Success" offers ActiveSync, whose form shows the
			// built file's name without its folder.
			Ui.Run(() => Ui.Click(frm, "mnuBuildEBook"), Ui.FileDialog(Path.Combine(szDir, "book.ped")),
				Ui.FileDialog(Path.Combine(szDir, "book.teb")), Ui.Reply(DialogResult.Yes, "Success"), f =>
				{
					Assert.IsType<ActiveSyncModule.FormActiveSync>(f);
					Assert.Equal("book.teb", Ui.Field<Label>(f, "txtEBookFileName").Text);
					f.Close();
				});
			// The built book: its header, the book's properties (the title is the 12th), one page and its resources.
			using (BinaryReader reader = new BinaryReader(File.OpenRead(Path.Combine(szDir, "book.teb")), Encoding.UTF8))
			{
				// BinaryReader.ReadString reads a string prefixed by its length in 7-bit encoded
				// form; the header is followed by sixteen property strings.
				Assert.Equal("TEB1", reader.ReadString());
				string[] aszProperty = new string[16];
				for (int i = 0; i < 16; i++) aszProperty[i] = reader.ReadString();
				Assert.Equal("Preview book", aszProperty[11]);
				// Then the page count, the one page's title, its tag text and its sound; both the
				// sound link and the page sound now point into the "book" folder beside book.teb.
				Assert.Equal(1, reader.ReadInt32());
				Assert.Equal("Page #1", reader.ReadString());
				Assert.Contains("<m\"book\\ring.wav\">Ring</m>", reader.ReadString());
				Assert.Equal("book\\bell.wav", reader.ReadString());
				// Two resources follow, each a name, an Int32 length and that many bytes, bell
				// before ring.
				Assert.Equal(2, reader.ReadInt32());
				foreach (string szName in new[] { "book\\bell.wav", "book\\ring.wav" })
				{
					Assert.Equal(szName, reader.ReadString());
					Assert.Equal(new byte[44], reader.ReadBytes(reader.ReadInt32()));
				}
			}
		}

		[Fact]
		public void BuildRefusesAFolderOtherThanTheSources()
		{
			// The source is saved in szDir but the .teb is aimed at szDir\other; the error names
			// the source folder, and no .teb is written in either place.
			Directory.CreateDirectory(Path.Combine(szDir, "other"));
			Ui.Run(() => Ui.Click(frm, "btnMnuBuildEBook"), Ui.FileDialog(Path.Combine(szDir, "book.ped")),
				Ui.FileDialog(Path.Combine(szDir, "other", "book.teb")), f =>
				{
					Assert.Equal("Error build eBook", f.Text);
					Assert.Contains(szDir, Ui.BoxText(f));
					f.DialogResult = DialogResult.OK;
				});
			Assert.Empty(Directory.GetFiles(Path.Combine(szDir, "other")));
			Assert.False(File.Exists(Path.Combine(szDir, "book.teb")));
		}

		[Fact]
		public void RegisterShowsTheCodesAndRefusesWrongAndMalformedCodes()
		{
			// Wrong digits, an empty registration code and letters each bring the "Register"
			// message with the dialog left open for the next try; Close ends it.
			Ui.Run(() => Ui.Click(frm, "mnuRegisterTalvaVik"), f =>
			{
				Assert.Equal("Not registered.", Ui.Field<Label>(f, "label5").Text);
				Assert.Equal(ClassLib.szProductCode, Ui.Field<TextBox>(f, "edtProductCode").Text);
				Assert.Equal(ClassLib.GetSerialHardDisk(), Ui.Field<TextBox>(f, "edtDeviceCode").Text);
				Ui.Field<TextBox>(f, "edtKeyCode").Text = "1234-5678-9012";
				Ui.Field<TextBox>(f, "edtRegCode").Text = "0000-0000-0000";
				Ui.Click(f, "btnRegister");
			}, Ui.Reply(DialogResult.OK, "Register"), f =>
			{
				Ui.Field<TextBox>(f, "edtRegCode").Text = "";
				Ui.Click(f, "btnRegister");
			}, Ui.Reply(DialogResult.OK, "Register"), f =>
			{
				// Letters in the codes are refused as a wrong code, not as a failure.
				Ui.Field<TextBox>(f, "edtKeyCode").Text = "abcd";
				Ui.Field<TextBox>(f, "edtRegCode").Text = "x";
				Ui.Click(f, "btnRegister");
			}, Ui.Reply(DialogResult.OK, "Register"), f => Ui.Click(f, "btnClose"));
			// No key under the local machine hive means no registration was stored.
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\PlakateBook\\Register"))
				Assert.Null(key);
		}
	}
}
