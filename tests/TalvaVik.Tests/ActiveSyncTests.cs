/*
 * Runs the ActiveSync dialog against a device that is a temporary folder. Each test gets fresh
 * device and local folders, points TALVAVIK_DEVICE_DIR at the device one and lays out files there.
 * It then opens the dialog through Open and checks its controls, the files copied onto the device,
 * the launch log and the registry values it writes. Open puts the test's job first and the
 * expected message-box replies after it, so every reply list must match, in order, the boxes that
 * job raises. The constructor and Dispose both delete the settings key under HKLM, so each test
 * starts without a saved folder choice and leaves none behind.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using ActiveSyncModule;
using Xunit;

namespace TalvaVik.Tests
{
	// The ActiveSync dialog on the stand-in device: a temporary folder named by TALVAVIK_DEVICE_DIR.
	public class ActiveSyncTests : IDisposable
	{
		/// <summary>
		/// The dialog's settings key under HKLM. DeleteKeys removes it around each test, and
		/// FolderChoice_IsSavedUnderHklm reads it back.
		/// </summary>
		const string szKey = "SOFTWARE\\PlakateBook\\TalvaVik\\ActiveSync";
		/// <summary>
		/// A new GUID per instance gives each test its own folders; xUnit builds a new class
		/// instance for every test, so tests share no files.
		/// </summary>
		readonly string szDevice = Path.Combine(Path.GetTempPath(), "tv-device-" + Guid.NewGuid().ToString("N"));
		readonly string szLocal = Path.Combine(Path.GetTempPath(), "tv-local-" + Guid.NewGuid().ToString("N"));

		public ActiveSyncTests()
		{
			Directory.CreateDirectory(szDevice);
			Directory.CreateDirectory(szLocal);
			// Set before any Open, so every dialog opened in the test sees this folder as the
			// device.
			Environment.SetEnvironmentVariable("TALVAVIK_DEVICE_DIR", szDevice);
			DeleteKeys();
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("TALVAVIK_DEVICE_DIR", null);
			// The device folder is checked first because Status_WithoutDevice deletes it and
			// recreates it only if its first assertions pass; the local folder is never removed by
			// a test.
			if (Directory.Exists(szDevice)) Directory.Delete(szDevice, true);
			Directory.Delete(szLocal, true);
			DeleteKeys();
		}

		/// <summary>
		/// DeleteSubKeyTree with false raises no error when the key is absent. The inner parent is
		/// checked before the outer one, so removing it can leave the outer one empty and removable
		/// too.
		/// </summary>
		static void DeleteKeys()
		{
			Registry.LocalMachine.DeleteSubKeyTree(szKey, false);
			// The parents go too when this test made them and nothing else is in them.
			foreach (string szParent in new[] { "SOFTWARE\\PlakateBook\\TalvaVik", "SOFTWARE\\PlakateBook" })
				using (RegistryKey key = Registry.LocalMachine.OpenSubKey(szParent))
					if (key != null && key.SubKeyCount == 0 && key.ValueCount == 0)
						Registry.LocalMachine.DeleteSubKey(szParent, false);
		}

		// Opens the dialog as FormMain does; the job runs once it shows, then closes it. The replies answer the job's message boxes in turn.
		void Open(string szBook, Action<Form> job, params Action<Form>[] aReplies)
		{
			// frm is filled in through the ref argument while the dialog runs; the finally
			// disposes it even when an assertion inside the job throws.
			FormActiveSync frm = null;
			// The job becomes step one and closes the form itself; the replies follow. For
			// example, three replies make four steps: one for the dialog, then one per message
			// box.
			Action<Form>[] aSteps = new Action<Form>[] { f => { job(f); f.Close(); } }.Concat(aReplies).ToArray();
			// The module is built on the book path, or null when no book was built, and hands the
			// form back through frm.
			try { Ui.Run(() => new ActiveSyncModule.ActiveSyncModule(szBook).RunDlgActiveSyncModule(null, ref frm), aSteps); }
			finally { frm?.Dispose(); }
		}

		/// <summary>
		/// Each row becomes its name plus its second column, the size text, sorted so the
		/// assertions don't depend on listing order. For example, a 100-byte a.teb gives "a.teb 100
		/// B".
		/// </summary>
		static string[] Listed(Form frm) => Ui.Field<ListView>(frm, "lvFile").Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[1].Text).OrderBy(s => s).ToArray();

		/// <summary>
		/// Creates the folder if needed, writes the text and returns the full path, so one call can
		/// build a device tree such as Device("Books").
		/// </summary>
		string Make(string szFolder, string szName, string szText)
		{
			Directory.CreateDirectory(szFolder);
			File.WriteAllText(Path.Combine(szFolder, szName), szText);
			return Path.Combine(szFolder, szName);
		}

		/// <summary>
		/// Device paths are written with backslashes; turning them into / lets Path.Combine place
		/// them inside the device folder on systems whose separator is /.
		/// </summary>
		string Device(string szPath) => Path.Combine(szDevice, szPath.Replace('\\', '/'));

		[Fact]
		public void Opens_WithBuiltBook_OrInOtherFileMode()
		{
			// A 512-byte built book. The size label must read exactly "0,512 bytes", so this pins
			// the label's text format.
			Open(Make(szLocal, "book.teb", new string('x', 512)), f =>
			{
				Assert.True(Ui.Field<RadioButton>(f, "rbBuildEBook").Checked);
				Assert.Equal("book.teb", Ui.Field<Label>(f, "txtEBookFileName").Text);
				Assert.Equal("0,512 bytes", Ui.Field<Label>(f, "txtEBookFileSize").Text);
				Assert.False(Ui.Field<TextBox>(f, "edtOtherFileName").Enabled);
			});
			// With no book path the dialog starts in other-file mode and the file name box can be
			// typed in.
			Open(null, f =>
			{
				Assert.True(Ui.Field<RadioButton>(f, "rbOtherEBook").Checked);
				Assert.True(Ui.Field<TextBox>(f, "edtOtherFileName").Enabled);
			});
		}

		[Fact]
		public void Status_WithoutDevice_AndWithOne_ConnectsWithBarsAndDefaultFolder()
		{
			// With the device folder removed the dialog reports no connection; the folder is
			// created again before the second Open.
			Directory.Delete(szDevice);
			Open(null, f =>
			{
				Assert.Equal("Not connected", Ui.Field<Label>(f, "txtStatusActiveSync").Text);
				Assert.False(Ui.Field<Button>(f, "btnConnectPPC").Enabled);
				Assert.False(Ui.Field<GroupBox>(f, "grpPPCFile").Enabled);
			});
			Directory.CreateDirectory(szDevice);
			Open(null, f =>
			{
				Assert.Equal("Connected", Ui.Field<Label>(f, "txtStatusActiveSync").Text);
				Assert.True(Ui.Field<Button>(f, "btnDisconnectPPC").Enabled);
				Assert.NotEqual(0, Ui.Field<ProgressBar>(f, "pbBattery").Value);
				Assert.NotEqual(0, Ui.Field<ProgressBar>(f, "pbMem").Value);
				// Connecting creates the default eBook folder on the device when it is absent.
				Assert.True(Directory.Exists(Device("My Documents\\My eBooks")));
			});
		}

		[Fact]
		public void DisconnectsAndConnectsAgain()
		{
			Open(null, f =>
			{
				Ui.Click(f, "btnDisconnectPPC");
				Assert.True(Ui.Field<Button>(f, "btnConnectPPC").Enabled);
				Assert.Equal(0, Ui.Field<ProgressBar>(f, "pbBattery").Value);
				Assert.Equal(0, Ui.Field<ProgressBar>(f, "pbMem").Value);
				Assert.False(Ui.Field<Button>(f, "btnCopyToPPC").Visible);
				Ui.Click(f, "btnConnectPPC");
				Assert.True(Ui.Field<Button>(f, "btnDisconnectPPC").Enabled);
				Assert.NotEqual(0, Ui.Field<ProgressBar>(f, "pbBattery").Value);
				Assert.NotEqual(0, Ui.Field<ProgressBar>(f, "pbMem").Value);
				Assert.True(Ui.Field<Button>(f, "btnCopyToPPC").Visible);
			});
		}

		[Fact]
		public void ListsTebBooks_OfDefaultOrOtherFolder_OnRefresh()
		{
			// Only .teb files in the default folder are listed; notes.txt and the book in Books
			// must not appear until Books is chosen.
			Make(Device("My Documents\\My eBooks"), "a.teb", new string('a', 100));
			Make(Device("My Documents\\My eBooks"), "notes.txt", "n");
			Make(Device("Books"), "c.teb", "c");
			Open(null, f =>
			{
				Assert.Equal(new[] { "a.teb 100 B" }, Listed(f));
				// Added after the dialog has shown, so it appears only after Refresh. 1536 bytes
				// is listed as "1 KB".
				Make(Device("My Documents\\My eBooks"), "b.teb", new string('b', 1536));
				Ui.Click(f, "btnRefreshMyEBook");
				Assert.Equal(new[] { "a.teb 100 B", "b.teb 1 KB" }, Listed(f));
				Ui.Field<RadioButton>(f, "rbOtherPath").Checked = true;
				// Other folders are device paths beginning with a backslash. A folder that doesn't
				// exist gives an empty list, and the test queues no reply for any box.
				Ui.Field<TextBox>(f, "edtOtherPath").Text = "\\Books";
				Ui.Click(f, "btnRefreshMyEBook");
				Assert.Equal(new[] { "c.teb 1 B" }, Listed(f));
				Ui.Field<TextBox>(f, "edtOtherPath").Text = "\\Missing";
				Ui.Click(f, "btnRefreshMyEBook");
				Assert.Empty(Listed(f));
			});
		}

		[Fact]
		public void CopiesBuiltBook_AskingBeforeReplacing_AndRefusesMissingSource()
		{
			// Five replies in order: success for the first copy; No to the replace question; Yes
			// and then success for the third copy; an error box once the source is gone.
			string szBook = Make(szLocal, "book.teb", "first");
			string szCopy = Device("My Documents\\My eBooks\\book.teb");
			Open(szBook, f =>
			{
				Ui.Click(f, "btnCopyToPPC");
				Assert.Equal("first", File.ReadAllText(szCopy));
				Assert.Equal(new[] { "book.teb 5 B" }, Listed(f));
				// After a copy, the run button names the copied book.
				Assert.Equal("Run eBook Reader  (book.teb)", Ui.Field<Button>(f, "btnRunEBook").Text);
				// With the device copy already present, the next two copies raise the replace
				// question first.
				File.WriteAllText(szBook, "second");
				// No to the replace question copies nothing and shows no success box.
				Ui.Click(f, "btnCopyToPPC");
				Assert.Equal("first", File.ReadAllText(szCopy));
				Ui.Click(f, "btnCopyToPPC");
				Assert.Equal("second", File.ReadAllText(szCopy));
				// The source no longer exists, so this copy raises the error box, the last reply
				// queued.
				File.Delete(szBook);
				Ui.Click(f, "btnCopyToPPC");
			}, Ui.Reply(DialogResult.OK, "Complete copy file"),
				Ui.Reply(DialogResult.No, "Warning exists file"),
				Ui.Reply(DialogResult.Yes, "Warning exists file"), Ui.Reply(DialogResult.OK, "Complete copy file"),
				Ui.Reply(DialogResult.OK, "< Error >"));
		}

		[Fact]
		public void CopiesOtherFile_ToOtherFolder_AndRefusesMissingSource()
		{
			// The other folder must exist on the device for the copy to land there.
			Directory.CreateDirectory(Device("Books"));
			Open(null, f =>
			{
				Ui.Field<RadioButton>(f, "rbOtherPath").Checked = true;
				Ui.Field<TextBox>(f, "edtOtherPath").Text = "\\Books";
				Ui.Field<TextBox>(f, "edtOtherFileName").Text = Make(szLocal, "other.teb", "other");
				Ui.Click(f, "btnCopyToPPC");
				Assert.Equal("other", File.ReadAllText(Device("Books\\other.teb")));
				// A local file that was never created: the copy raises the error box.
				Ui.Field<TextBox>(f, "edtOtherFileName").Text = Path.Combine(szLocal, "none.teb");
				Ui.Click(f, "btnCopyToPPC");
			}, Ui.Reply(DialogResult.OK, "Complete copy file"), Ui.Reply(DialogResult.OK, "< Error >"));
		}

		[Fact]
		public void RunsReader_WithBookChosenInList()
		{
			// An empty executable at the reader's path in the device's program folder.
			Make(Device("Program Files\\Norvoro eBook"), "PlakateBook.exe", "");
			Make(Device("My Documents\\My eBooks"), "x.teb", "x");
			Open(null, f =>
			{
				ListView lvFile = Ui.Field<ListView>(f, "lvFile");
				lvFile.Items[0].Selected = true;
				// The list is clicked after the row is selected so the dialog picks up the chosen
				// book before Run.
				Ui.Click(lvFile);
				Ui.Click(f, "btnRunEBook");
			});
			// Read after the dialog has closed. The log line is the reader's device path followed
			// by the book name.
			Assert.Equal("\\Program Files\\Norvoro eBook\\PlakateBook.exe x.teb", File.ReadAllText(Device("CreateProcess.log")).Trim());
		}

		[Fact]
		public void FolderChoice_IsSavedUnderHklm_AndLoadedNextTime()
		{
			Directory.CreateDirectory(Device("Books"));
			Open(null, f =>
			{
				Ui.Field<RadioButton>(f, "rbOtherPath").Checked = true;
				Ui.Field<TextBox>(f, "edtOtherPath").Text = "\\Books";
				// Refresh is what stores the folder choice in the key read below.
				Ui.Click(f, "btnRefreshMyEBook");
			});
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(szKey))
			{
				Assert.Equal("\\Books", key.GetValue("OtherPath"));
				// With the other folder chosen, MyeBookPath is stored as the integer 0.
				Assert.Equal(0, key.GetValue("MyeBookPath"));
			}
			// A second dialog reads the saved values and restores the radio button and the path.
			Open(null, f =>
			{
				Assert.True(Ui.Field<RadioButton>(f, "rbOtherPath").Checked);
				Assert.Equal("\\Books", Ui.Field<TextBox>(f, "edtOtherPath").Text);
			});
		}
	}
}
