using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using ActiveSyncModule;
using Xunit;

namespace TalvaVik.Tests
{
	// The ActiveSync dialog on the stand-in device: a temporary folder named by TALVAVIK_DEVICE_DIR.
	[Collection("Forms")]
	public class ActiveSyncTests : IDisposable
	{
		const string szKey = "SOFTWARE\\PlakateBook\\TalvaVik\\ActiveSync";
		readonly string szDevice = Path.Combine(Path.GetTempPath(), "tv-device-" + Guid.NewGuid().ToString("N"));
		readonly string szLocal = Path.Combine(Path.GetTempPath(), "tv-local-" + Guid.NewGuid().ToString("N"));
		readonly Queue<DialogResult> qReplies = new Queue<DialogResult>();
		readonly List<string> lstCaptions = new List<string>();

		public ActiveSyncTests()
		{
			Directory.CreateDirectory(szDevice);
			Directory.CreateDirectory(szLocal);
			Environment.SetEnvironmentVariable("TALVAVIK_DEVICE_DIR", szDevice);
			DeleteKeys();
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("TALVAVIK_DEVICE_DIR", null);
			if (Directory.Exists(szDevice)) Directory.Delete(szDevice, true);
			Directory.Delete(szLocal, true);
			DeleteKeys();
		}

		static void DeleteKeys()
		{
			Registry.LocalMachine.DeleteSubKeyTree(szKey, false);
			// The parents go too when this test made them and nothing else is in them.
			foreach (string szParent in new[] { "SOFTWARE\\PlakateBook\\TalvaVik", "SOFTWARE\\PlakateBook" })
				using (RegistryKey key = Registry.LocalMachine.OpenSubKey(szParent))
					if (key != null && key.SubKeyCount == 0 && key.ValueCount == 0)
						Registry.LocalMachine.DeleteSubKey(szParent, false);
		}

		// Opens the dialog as FormMain does, runs the job once it shows, then closes it. Message boxes get the queued replies.
		void Open(string szBook, Action<FormActiveSync> job)
		{
			FormActiveSync frm = null;
			Exception error = null;
			Timer tmrJob = new Timer { Interval = 50 }, tmrAnswer = new Timer { Interval = 50 };
			tmrJob.Tick += (s, e) =>
			{
				FormActiveSync dlg = Application.OpenForms.OfType<FormActiveSync>().FirstOrDefault(f => f.Visible);
				if (dlg == null) return;
				tmrJob.Stop();
				try { job(dlg); } catch (Exception ex) { error = ex; }
				dlg.Close();
			};
			tmrAnswer.Tick += (s, e) =>
			{
				foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !(f is FormActiveSync)).ToArray())
				{
					lstCaptions.Add(box.Text);
					box.DialogResult = qReplies.Count > 0 ? qReplies.Dequeue() : DialogResult.OK;
				}
			};
			tmrJob.Start();
			tmrAnswer.Start();
			new ActiveSyncModule.ActiveSyncModule(szBook).RunDlgActiveSyncModule(null, ref frm);
			tmrJob.Dispose();
			tmrAnswer.Dispose();
			frm.Dispose();
			if (error != null) throw new Exception("Job failed", error);
		}

		static T Get<T>(Form frm, string szName) => (T)typeof(FormActiveSync).GetField(szName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
		static void Click(Form frm, string szName) => Get<Button>(frm, szName).PerformClick();
		static string[] Listed(Form frm) => Get<ListView>(frm, "lvFile").Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[1].Text).OrderBy(s => s).ToArray();

		string Make(string szFolder, string szName, string szText)
		{
			Directory.CreateDirectory(szFolder);
			File.WriteAllText(Path.Combine(szFolder, szName), szText);
			return Path.Combine(szFolder, szName);
		}

		string Device(string szPath) => Path.Combine(szDevice, szPath.Replace('\\', '/'));

		[Fact]
		public void Opens_WithBuiltBook_OrInOtherFileMode()
		{
			Open(Make(szLocal, "book.teb", new string('x', 512)), f =>
			{
				Assert.True(Get<RadioButton>(f, "rbBuildEBook").Checked);
				Assert.Equal("book.teb", Get<Label>(f, "txtEBookFileName").Text);
				Assert.Equal("0,512 bytes", Get<Label>(f, "txtEBookFileSize").Text);
				Assert.False(Get<TextBox>(f, "edtOtherFileName").Enabled);
			});
			Open(null, f =>
			{
				Assert.True(Get<RadioButton>(f, "rbOtherEBook").Checked);
				Assert.True(Get<TextBox>(f, "edtOtherFileName").Enabled);
			});
		}

		[Fact]
		public void Status_WithoutDevice_AndWithOne_ConnectsWithBarsAndDefaultFolder()
		{
			Directory.Delete(szDevice);
			Open(null, f =>
			{
				Assert.Equal("Not connected", Get<Label>(f, "txtStatusActiveSync").Text);
				Assert.False(Get<Button>(f, "btnConnectPPC").Enabled);
				Assert.False(Get<GroupBox>(f, "grpPPCFile").Enabled);
			});
			Directory.CreateDirectory(szDevice);
			Open(null, f =>
			{
				Assert.Equal("Connected", Get<Label>(f, "txtStatusActiveSync").Text);
				Assert.True(Get<Button>(f, "btnDisconnectPPC").Enabled);
				Assert.Equal(80, Get<ProgressBar>(f, "pbBattery").Value);
				Assert.Equal(37, Get<ProgressBar>(f, "pbMem").Value);
				Assert.True(Directory.Exists(Device("My Documents\\My eBooks")));
			});
		}

		[Fact]
		public void DisconnectsAndConnectsAgain()
		{
			Open(null, f =>
			{
				Click(f, "btnDisconnectPPC");
				Assert.True(Get<Button>(f, "btnConnectPPC").Enabled);
				Assert.Equal(0, Get<ProgressBar>(f, "pbBattery").Value);
				Assert.False(Get<Button>(f, "btnCopyToPPC").Visible);
				Click(f, "btnConnectPPC");
				Assert.True(Get<Button>(f, "btnDisconnectPPC").Enabled);
				Assert.Equal(80, Get<ProgressBar>(f, "pbBattery").Value);
				Assert.True(Get<Button>(f, "btnCopyToPPC").Visible);
			});
		}

		[Fact]
		public void ListsTebBooks_OfDefaultOrOtherFolder_OnRefresh()
		{
			Make(Device("My Documents\\My eBooks"), "a.teb", new string('a', 100));
			Make(Device("My Documents\\My eBooks"), "notes.txt", "n");
			Make(Device("Books"), "c.teb", "c");
			Open(null, f =>
			{
				Assert.Equal(new[] { "a.teb 100 B" }, Listed(f));
				Make(Device("My Documents\\My eBooks"), "b.teb", new string('b', 1536));
				Click(f, "btnRefreshMyEBook");
				Assert.Equal(new[] { "a.teb 100 B", "b.teb 1 KB" }, Listed(f));
				Get<RadioButton>(f, "rbOtherPath").Checked = true;
				Get<TextBox>(f, "edtOtherPath").Text = "\\Books";
				Click(f, "btnRefreshMyEBook");
				Assert.Equal(new[] { "c.teb 1 B" }, Listed(f));
				Get<TextBox>(f, "edtOtherPath").Text = "\\Missing";
				Click(f, "btnRefreshMyEBook");
				Assert.Empty(Listed(f));
			});
		}

		[Fact]
		public void CopiesBuiltBook_AskingBeforeReplacing_AndRefusesMissingSource()
		{
			string szBook = Make(szLocal, "book.teb", "first");
			string szCopy = Device("My Documents\\My eBooks\\book.teb");
			Open(szBook, f =>
			{
				Click(f, "btnCopyToPPC");
				Assert.Equal("first", File.ReadAllText(szCopy));
				Assert.Equal(new[] { "book.teb 5 B" }, Listed(f));
				Assert.Equal("Run eBook Reader  (book.teb)", Get<Button>(f, "btnRunEBook").Text);
				File.WriteAllText(szBook, "second");
				qReplies.Enqueue(DialogResult.No);
				Click(f, "btnCopyToPPC");
				Assert.Equal("first", File.ReadAllText(szCopy));
				qReplies.Enqueue(DialogResult.Yes);
				Click(f, "btnCopyToPPC");
				Assert.Equal("second", File.ReadAllText(szCopy));
				File.Delete(szBook);
				Click(f, "btnCopyToPPC");
			});
			Assert.Equal(new[] { "Complete copy file", "Warning exists file", "Complete copy file", "Warning exists file", "Complete copy file", "< Error >" }, lstCaptions);
		}

		[Fact]
		public void CopiesOtherFile_ToOtherFolder_AndRefusesMissingSource()
		{
			Directory.CreateDirectory(Device("Books"));
			Open(null, f =>
			{
				Get<RadioButton>(f, "rbOtherPath").Checked = true;
				Get<TextBox>(f, "edtOtherPath").Text = "\\Books";
				Get<TextBox>(f, "edtOtherFileName").Text = Make(szLocal, "other.teb", "other");
				Click(f, "btnCopyToPPC");
				Assert.Equal("other", File.ReadAllText(Device("Books\\other.teb")));
				Get<TextBox>(f, "edtOtherFileName").Text = Path.Combine(szLocal, "none.teb");
				Click(f, "btnCopyToPPC");
			});
			Assert.Equal(new[] { "Complete copy file", "< Error >" }, lstCaptions);
		}

		[Fact]
		public void RunsReader_WithBookChosenInList()
		{
			Make(Device("Program Files\\Norvoro eBook"), "PlakateBook.exe", "");
			Make(Device("My Documents\\My eBooks"), "x.teb", "x");
			Open(null, f =>
			{
				ListView lvFile = Get<ListView>(f, "lvFile");
				lvFile.Items[0].Selected = true;
				typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lvFile, new object[] { EventArgs.Empty });
				Click(f, "btnRunEBook");
			});
			Assert.Equal("\\Program Files\\Norvoro eBook\\PlakateBook.exe x.teb", File.ReadAllText(Device("CreateProcess.log")).Trim());
		}

		[Fact]
		public void FolderChoice_IsSavedUnderHklm_AndLoadedNextTime()
		{
			Directory.CreateDirectory(Device("Books"));
			Open(null, f =>
			{
				Get<RadioButton>(f, "rbOtherPath").Checked = true;
				Get<TextBox>(f, "edtOtherPath").Text = "\\Books";
				Click(f, "btnRefreshMyEBook");
			});
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(szKey))
			{
				Assert.Equal("\\Books", key.GetValue("OtherPath"));
				Assert.Equal(0, key.GetValue("MyeBookPath"));
			}
			Open(null, f =>
			{
				Assert.True(Get<RadioButton>(f, "rbOtherPath").Checked);
				Assert.Equal("\\Books", Get<TextBox>(f, "edtOtherPath").Text);
			});
		}
	}
}
