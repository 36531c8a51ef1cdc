/*
 * Drives the main window from start to exit: the file association and preferences written at
 * start, new, save, open and merge of books, page sounds copied beside saved books, the recent
 * file list and the preferences dialog. Results are checked in private fields, in values in the
 * local machine registry, and in saved books read back with BinaryFormatter. Tests that write
 * books run inside InTempDir, which also clears the static book folder and restores the working
 * folder afterwards. One test starts a second copy of the program under mono and waits for it to
 * record the book it was given.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace TalvaVik.Tests
{
	public class MainWindowTests
	{
		/// <summary>
		/// Holds values RecentFile1, RecentFile2 and so on, RecentFile1 being the latest, as the
		/// tests below expect.
		/// </summary>
		const string szRecentKey = @"SOFTWARE\PlakateBook\TalvaVik\RecentFiles";

		/// <summary>A temp folder for the test's books; the current folder (the program moves it) comes back.</summary>
		static void InTempDir(Action<string> test)
		{
			string szCwd = Environment.CurrentDirectory;
			// Eight hex digits of a Guid keep temp folders of separate runs apart.
			string szDir = Path.Combine(Path.GetTempPath(), "TalvaVikFile" + Guid.NewGuid().ToString("N").Substring(0, 8));
			Directory.CreateDirectory(szDir);
			try { test(szDir); }
			finally
			{
				// The book folder the program keeps goes with the folder (a new process starts without one).
				ClassLib.szFilePath = null;
				Environment.CurrentDirectory = szCwd;
				// Deleted with its contents only after the working folder has been set back.
				Directory.Delete(szDir, true);
			}
		}

		/// <summary>File, New eBook with that title, then File, Save as eBook to that file.</summary>
		static void SaveNewBook(FormMain frm, string szTitle, string szFile)
		{
			// The new book dialog is answered with the title, and the word editor text is set so
			// the saved page has text.
			Ui.Run(() => Ui.Click(frm, "mnuFileNewBook"), Ui.NewBook(szTitle));
			Ui.Field<RichTextBox>(frm, "rtbWord").Text = "Text of " + szTitle;
			Ui.Run(() => Ui.Click(frm, "mnuFileSaveAsBook"), Ui.FileDialog(szFile));
		}

		/// <summary>
		/// The .ped file is a BinaryFormatter stream of an EBookFileFormat; the tests read
		/// aryPageProp and iTotalPage from it.
		/// </summary>
		static EBookFileFormat ReadBook(string szFile)
		{
			using (Stream s = File.OpenRead(szFile))
				return (EBookFileFormat)new BinaryFormatter().Deserialize(s);
		}

		static string[] RecentFiles()
		{
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(szRecentKey))
			{
				// No key yet gives an empty list rather than null.
				if (key == null) return new string[0];
				string[] asz = new string[key.ValueCount];
				// Index i holds value RecentFile(i+1), so the result is in registry order, latest
				// first.
				for (int i = 0; i < asz.Length; i++) asz[i] = (string)key.GetValue("RecentFile" + (i + 1));
				return asz;
			}
		}

		/// <summary>Opens the File menu (its BeforePopup fills the recent files) and returns the recent items.</summary>
		static IList OpenFileMenu(FormMain frm)
		{
			object oMenu = Ui.Field(frm, "mnuFile");
			// The SandBar item keeps a ToolStripMenuItem in its non-public StripItem property;
			// showing and then hiding its drop-down raises the fill without leaving a menu open.
			ToolStripMenuItem tsmi = (ToolStripMenuItem)oMenu.GetType().GetProperty("StripItem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(oMenu);
			tsmi.ShowDropDown();
			tsmi.HideDropDown();
			return (IList)Ui.Field<TD.SandBar.MenuButtonItem>(frm, "mnuRecentFile").Items;
		}

		[Fact]
		public void StartRegistersBookTypeAndOpensBookNamedOnCommandLine()
		{
			InTempDir(szDir =>
			{
				string szBook = Path.Combine(szDir, "Cmd.ped");
				FormMain frm = Ui.Start(Ui.SkipSplash);
				Process p = null;
				try
				{
					// Start: association, preferences and dictionaries (a failed load would show a message box).
					using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(".ped"))
						Assert.Equal("PlakateBook.Editor", key.GetValue(""));
					using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\PlakateBook\TalvaVik\Preference\General"))
						Assert.Equal(1, key.GetValue("ShowSplash"));
					// Save As from this window does not put the book in the recent list, so its
					// appearance below comes from the second process.
					SaveNewBook(frm, "Command line", szBook);
					Assert.DoesNotContain(szBook, RecentFiles());

					// The second process runs the same assembly under mono with the book path
					// quoted as its argument; MONO_IOMAP=all lets mono ignore case and slash
					// differences in paths.
					ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + typeof(FormMain).Assembly.Location + "\" \"" + szBook + "\"");
					psi.UseShellExecute = false;
					psi.EnvironmentVariables["MONO_IOMAP"] = "all";
					p = Process.Start(psi);
					// Polls every half second for up to 60 seconds, stopping early if the process
					// exits; the book must then be first in the list.
					DateTime dtEnd = DateTime.Now.AddSeconds(60);
					while (Array.IndexOf(RecentFiles(), szBook) != 0 && DateTime.Now < dtEnd && !p.HasExited)
						System.Threading.Thread.Sleep(500);
					Assert.Equal(szBook, RecentFiles()[0]);
				}
				finally
				{
					// Killed if still running, so the second process does not outlive the test.
					if (p != null && !p.HasExited) p.Kill();
					Ui.Close(frm);
				}
			});
		}

		[Fact]
		public void StartsWithSplashThenNewBookShowsPageOneInTreeStatusBarAndBookList()
		{
			FormMain frm = Ui.Start(Ui.SkipSplash);
			try
			{
				// Before any book the title has no file part; after New an unsaved book shows
				// "Untitle".
				Assert.Equal("Norvoro eBook Editor", frm.Text);
				Ui.Run(() => Ui.Click(frm, "mnuFileNewBook"), Ui.NewBook("My book"));
				TreeView tvPage = Ui.Field<TreeView>(frm, "tvPage");
				Assert.Equal("My book", tvPage.Nodes[0].Text);
				// A new book has exactly one page, whose sound node reads None.
				TreeNode tnPage = (TreeNode)Assert.Single(tvPage.Nodes[0].Nodes);
				Assert.Equal("Page #1", tnPage.Text);
				Assert.Equal("Sound page (None)", tnPage.Nodes[0].Text);
				// Panel 1 of the status bar shows the page, the page count and the page title.
				Assert.Equal("Page 1/1 : Page #1", Ui.Field<StatusBar>(frm, "statusBar").Panels[1].Text);
				Assert.Equal("Public eBook file", Ui.Field<StatusBarPanel>(frm, "sbPanelKeyLock").Text);
				ListViewItem lviTitle = Ui.Field<ListView>(frm, "lvBook").Items[0];
				Assert.Equal("Title", lviTitle.Text);
				Assert.Equal("My book", lviTitle.SubItems[1].Text);
				Assert.Equal("Norvoro eBook Editor - Untitle", frm.Text);
				Assert.True(Ui.Field<RichTextBox>(frm, "rtbWord").Enabled);
			}
			finally
			{
				// A new book counts as changed, so closing asks "Warning change data"; No discards
				// it.
				Ui.Close(frm, Ui.Reply(DialogResult.No, "Warning change data"));
			}
		}

		[Fact]
		public void SaveAsCopiesPageSoundBesideBookThenOpensFromDialogAndRecentFiles()
		{
			InTempDir(szDir =>
			{
				string szWav = Path.Combine(szDir, "src", "bell.wav");
				Directory.CreateDirectory(Path.GetDirectoryName(szWav));
				// The sound's content is not checked, only where it gets copied.
				File.WriteAllBytes(szWav, new byte[] { 82, 73, 70, 70, 0, 0, 0, 0 });
				string szBook = Path.Combine(szDir, "Story.ped");
				FormMain frm = Ui.StartWithNewBook("My book");
				try
				{
					Ui.Run(() => Ui.Click(frm, "btnPageProperty"), Ui.SoundFile(szWav));
					Ui.Field<RichTextBox>(frm, "rtbWord").Text = "Once upon a time";
					// Save As copies the page sound into a folder named after the book, beside it,
					// and stores the path relative to the book's folder.
					Ui.Run(() => Ui.Click(frm, "btnFileSaveAsBook"), Ui.FileDialog(szBook));
					Assert.Equal("Norvoro eBook Editor - " + szBook, frm.Text);
					Assert.True(File.Exists(Path.Combine(szDir, "Story", "bell.wav")));
					ClassPageProperty page = (ClassPageProperty)ReadBook(szBook).aryPageProp[0];
					Assert.Equal(@"Story\bell.wav", page.szSoundFileName);
					// Save As again at once, to another folder: the sound kept beside the book goes with it.
					Directory.CreateDirectory(Path.Combine(szDir, "copy"));
					// The stored "Story\bell.wav" resolves from the first book's folder, so the
					// copy lands in copy\Tale.
					Ui.Run(() => Ui.Click(frm, "btnFileSaveAsBook"), Ui.FileDialog(Path.Combine(szDir, "copy", "Tale.ped")));
					Assert.True(File.Exists(Path.Combine(szDir, "copy", "Tale", "bell.wav")));

					// A change, then Open: the save prompt (No), the open dialog, the saved book.
					Ui.Click(frm, "btnPageNewPage");
					// The added page makes the book changed; No to the prompt discards it, so the
					// reopened book has its one saved page.
					Ui.Run(() => Ui.Click(frm, "btnFileOpenBook"), Ui.Reply(DialogResult.No, "Warning change data"),
						Ui.FileDialog(szBook));
					TreeNode tnRoot = Ui.Field<TreeView>(frm, "tvPage").Nodes[0];
					Assert.Single(tnRoot.Nodes);
					Assert.Equal("Sound page (bell.wav)", tnRoot.Nodes[0].Nodes[0].Text);
					Assert.Contains("Once upon a time", Ui.Field<RichTextBox>(frm, "rtbWord").Text);

					// The File menu lists it; its item opens it again, and a change is saved on exit (Yes).
					IList lstRecent = OpenFileMenu(frm);
					// The recent item's text is the book's full path.
					TD.SandBar.MenuButtonItem item = (TD.SandBar.MenuButtonItem)lstRecent[0];
					Assert.Equal(szBook, item.Text);
					// Clicking it reopens the book; one added page then makes two, which Yes on
					// close saves.
					Ui.Click(item);
					Ui.Click(frm, "btnPageNewPage");
					Ui.Close(frm, Ui.Reply(DialogResult.Yes, "Warning change data"));
					// Cleared so the finally block does not close the form a second time.
					frm = null;
					Assert.Equal(2, ReadBook(szBook).iTotalPage);
				}
				finally
				{
					if (frm != null) Ui.Close(frm, Ui.Reply(DialogResult.No));
				}
			});
		}

		[Fact]
		public void MergesTwoBooksIntoNewBookAndOpensIt()
		{
			InTempDir(szDir =>
			{
				string szA = Path.Combine(szDir, "A.ped"), szB = Path.Combine(szDir, "B.ped"), szAll = Path.Combine(szDir, "All.ped");
				FormMain frm = Ui.Start(Ui.SkipSplash);
				try
				{
					SaveNewBook(frm, "Book A", szA);
					// B's page sound, kept as "B\leaf.wav" beside B once saved, is copied while the current folder is elsewhere.
					File.WriteAllText(Path.Combine(szDir, "leaf.wav"), "leaf sound");
					Ui.Run(() => Ui.Click(frm, "mnuFileNewBook"), Ui.NewBook("Book B"));
					// The sound field is filled directly; saving B then copies the sound to
					// B\leaf.wav.
					Ui.Run(() => Ui.Click(frm, "btnPageProperty"), f => { Ui.Field<TextBox>(f, "edtSoundFile").Text = Path.Combine(szDir, "leaf.wav"); Ui.Click(f, "btnOk"); });
					Ui.Run(() => Ui.Click(frm, "mnuFileSaveAsBook"), Ui.FileDialog(szB));
					// The working folder is moved away, so the merge has to resolve B\leaf.wav
					// from B's folder.
					Environment.CurrentDirectory = Path.GetTempPath();
					Form fMerge = null;
					// Handlers in order: the merge dialog adds A through a file dialog, then B,
					// merges both into All.ped, and Yes to the success question opens the result.
					Ui.Run(() => Ui.Click(frm, "btnMergeBook"),
						f => { fMerge = f; Ui.Click(f, "btnAddFile"); },
						Ui.FileDialog(szA),
						f => Ui.Click(f, "btnAddFile"),
						Ui.FileDialog(szB),
						f => { Assert.Equal(2, Ui.Field<ListView>(f, "lvBook").Items.Count); Ui.Click(f, "btnMergeFile"); },
						Ui.FileDialog(szAll),
						Ui.Reply(DialogResult.Yes, "Success merge file"));
					// The merged book is open under its new path, titled eBookMerge, with one page
					// from each book, first in the recent list, and with its sound copied to
					// All\leaf.wav.
					Assert.Equal("Norvoro eBook Editor - " + szAll, frm.Text);
					TreeNode tnRoot = Ui.Field<TreeView>(frm, "tvPage").Nodes[0];
					Assert.Equal("eBookMerge", tnRoot.Text);
					Assert.Equal(2, tnRoot.Nodes.Count);
					Assert.Equal(2, ReadBook(szAll).iTotalPage);
					Assert.Equal(szAll, RecentFiles()[0]);
					Assert.Equal("leaf sound", File.ReadAllText(Path.Combine(szDir, "All", "leaf.wav")));

					// A page sound that is no longer beside its book is reported, and the merge goes on.
					File.Delete(Path.Combine(szDir, "B", "leaf.wav"));
					// Merging B alone into All2.ped: the copy error is answered OK, No is given to
					// the success question and the last form is closed; the merged book still has
					// B's one page.
					Ui.Run(() => Ui.Click(frm, "btnMergeBook"),
						f => Ui.Click(f, "btnAddFile"),
						Ui.FileDialog(szB),
						f => Ui.Click(f, "btnMergeFile"),
						Ui.FileDialog(Path.Combine(szDir, "All2.ped")),
						f => { Assert.StartsWith("Error!...Cannot copy file 'B\\leaf.wav'", Ui.BoxText(f)); f.DialogResult = DialogResult.OK; },
						Ui.Reply(DialogResult.No, "Success merge file"),
						f => f.Close());
					Assert.Equal(1, ReadBook(Path.Combine(szDir, "All2.ped")).iTotalPage);
				}
				finally
				{
					Ui.Close(frm);
				}
			});
		}

		[Fact]
		public void MergeAndActiveSyncDialogsShowTheirIconButtons()
		{
			InTempDir(szDir =>
			{
				FormMain frm = Ui.Start(Ui.SkipSplash);
				// Set before the dialogs open and cleared in finally so no other test sees it.
				Environment.SetEnvironmentVariable("TALVAVIK_DEVICE_DIR", szDir);
				try
				{
					Ui.Run(() => Ui.Click(frm, "btnMergeBook"), f =>
					{
						// The name is the assertion message, so a failure says which button was
						// not seen.
						foreach (string szName in new[] { "btnAddFile", "btnDelFile", "btnMergeFile", "btnMoveUp", "btnMoveDown" })
							Assert.True(Ui.Seen(Ui.Field<Control>(f, szName)), szName);
						f.Close();
					});
					Ui.Run(() => Ui.Click(frm, "btnMnuActiveSync"), f => { Assert.True(Ui.Seen(Ui.Field<Control>(f, "btnCopyToPPC"))); f.Close(); });
				}
				finally
				{
					Environment.SetEnvironmentVariable("TALVAVIK_DEVICE_DIR", null);
					Ui.Close(frm);
				}
			});
		}

		[Fact]
		public void PreferencesSetColourFromPaletteAndSplashThenDefaults()
		{
			FormMain frm = Ui.Start(Ui.SkipSplash);
			try
			{
				// The colour box opens a palette answered by Ui.Palette(13), after which the label
				// must be Blue; Save general applies the colour to the word editor at once and
				// writes ShowSplash 0 and the colour as an ARGB integer.
				Ui.Run(() => Ui.Click(frm, "mnuPreference"),
					f => Ui.Click(f, "picWordEditor"),
					Ui.Palette(13),
					f =>
					{
						Assert.Equal(System.Drawing.Color.Blue, Ui.Field<Label>(f, "txtClWordEditor").BackColor);
						Ui.Field<CheckBox>(f, "chkShowSplashWnd").Checked = false;
						Ui.Click(f, "btnSaveGeneral");
					});
				Assert.Equal(System.Drawing.Color.Blue, Ui.Field<RichTextBox>(frm, "rtbWord").BackColor);
				using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\PlakateBook\TalvaVik\Preference\General"))
				{
					Assert.Equal(0, key.GetValue("ShowSplash"));
					Assert.Equal(System.Drawing.Color.Blue.ToArgb(), key.GetValue("ColorBkWordEditor"));
				}

				// Defaults fill the dialog; Close keeps what was saved.
				Ui.Run(() => Ui.Click(frm, "btnPreference"), f =>
				{
					// Defaults change the limit from 3 to 5, tick the splash and set Honeydew, but
					// Close saves none of it, so the splash setting stays off.
					Ui.Field<NumericUpDown>(f, "numRecentFiles").Value = 3;
					Ui.Click(f, "btnDefaultGeneral");
					Assert.True(Ui.Field<CheckBox>(f, "chkShowSplashWnd").Checked);
					Assert.Equal(5, Ui.Field<NumericUpDown>(f, "numRecentFiles").Value);
					Assert.Equal(System.Drawing.Color.Honeydew, Ui.Field<Label>(f, "txtClWordEditor").BackColor);
					Ui.Click(f, "btnClose");
				});
				Assert.False(ClassLib.bShowSplash);
			}
			finally
			{
				Ui.Close(frm);
			}
		}

		[Fact]
		public void RecentFilesKeepLatestFirstWithoutDuplicatesUpToTheLimit()
		{
			FormMain frm = Ui.Start(Ui.SkipSplash);
			try
			{
				// The fourth name repeats the first, which moves it to the front instead of adding
				// it twice: a, b, c, a gives a, c, b.
				foreach (string sz in new[] { "/b/a.ped", "/b/b.ped", "/b/c.ped", "/b/a.ped" })
					Ui.Call(frm, "SaveBookFileNameToRegistry", sz);
				Assert.Equal(new[] { "/b/a.ped", "/b/c.ped", "/b/b.ped" }, RecentFiles());

				// A lower limit in the preferences trims the list; new names then push the last out.
				Ui.Run(() => Ui.Click(frm, "btnPreference"), f =>
				{
					// Saving a limit of 2 drops the oldest, b; d then pushes out c.
					Ui.Field<NumericUpDown>(f, "numRecentFiles").Value = 2;
					Ui.Click(f, "btnSaveGeneral");
				});
				Assert.Equal(new[] { "/b/a.ped", "/b/c.ped" }, RecentFiles());
				Ui.Call(frm, "SaveBookFileNameToRegistry", "/b/d.ped");
				Assert.Equal(new[] { "/b/d.ped", "/b/a.ped" }, RecentFiles());

				// A listed book that is gone is refused with a message.
				IList lstRecent = OpenFileMenu(frm);
				Assert.Equal(2, lstRecent.Count);
				// The listed paths do not exist, so opening the first brings "Error open file".
				Ui.Run(() => Ui.Click(lstRecent[0]), Ui.Reply(DialogResult.OK, "Error open file"));
			}
			finally
			{
				Ui.Close(frm);
			}
		}
	}
}
