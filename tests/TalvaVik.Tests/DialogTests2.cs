using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using TalvaVik;
using Xunit;

namespace TalvaVik.Tests
{
	// The find, brief, dictionary, about, register and colour palette dialogs, built with their
	// callers' arguments, shown modally and answered from a timer once on screen.
	public class DialogTests2
	{
		static Exception exAct;

		// Runs act on the form find returns once it is visible (a UI timer, so it also runs inside a
		// nested modal loop). A failing act, or nothing to act on after 10 s, closes this thread's
		// forms and is thrown by Show.
		static void WhenShown(Func<Form> find, Action<Form> act)
		{
			Timer t = new Timer();
			t.Interval = 50;
			DateTime dtEnd = DateTime.Now.AddSeconds(10);
			t.Tick += delegate {
				Form f = find();
				bool bReady = f != null && f.Visible;
				if (!bReady && DateTime.Now < dtEnd) return;
				t.Stop();
				try { if (!bReady) throw new TimeoutException("no window to answer"); act(f); }
				catch (Exception ex) { exAct = exAct ?? ex; foreach (Form o in OpenForms()) o.Close(); }
			};
			t.Start();
		}

		static DialogResult Show(Form dlg, Action<Form> act)
		{
			exAct = null;
			WhenShown(() => dlg, act);
			DialogResult r = dlg.ShowDialog();
			if (exAct != null) throw new Exception("answering the dialog failed", exAct);
			return r;
		}

		// This thread's forms only (tests of other classes may run beside these).
		static List<Form> OpenForms()
		{
			List<Form> l = new List<Form>();
			foreach (Form f in Application.OpenForms) if (!f.InvokeRequired) l.Add(f);
			return l;
		}

		static Control Ctl(Form f, string szName) { return f.Controls.Find(szName, true)[0]; }
		static void Click(Form f, string szName) { ((Button)Ctl(f, szName)).PerformClick(); }

		[Fact]
		public void FindTextGivesTextAndOptionsOnOkAndNeedsText()
		{
			FormFindText dlg = new FormFindText();
			bool bStayedOpen = false;
			Assert.Equal(DialogResult.OK, Show(dlg, f => {
				Click(f, "btnOk");	// no text yet: the dialog stays open
				bStayedOpen = f.Visible && f.DialogResult == DialogResult.None;
				Ctl(f, "txtFindText").Text = "world";
				((CheckBox)Ctl(f, "chkMatchCase")).Checked = true;
				((CheckBox)Ctl(f, "chkSearchUp")).Checked = true;
				Click(f, "btnOk");
			}));
			Assert.True(bStayedOpen);
			Assert.Equal("world", dlg.szFindText);
			Assert.True(dlg.bMatchCase && dlg.bSearchUp);
			Assert.False(dlg.bMatchWholeWord || dlg.bSearchHiddenText);
		}

		[Fact]
		public void EditBriefHandsBackTextOnOkOnly()
		{
			FormEditBrief dlg = new FormEditBrief("old brief");
			Assert.Equal(DialogResult.OK, Show(dlg, f => { Ctl(f, "txtBrief").Text = "new\r\nbrief"; Click(f, "btnOk"); }));
			Assert.Equal("new\r\nbrief", dlg.szBrief);

			dlg = new FormEditBrief("old brief");
			Assert.Equal(DialogResult.Cancel, Show(dlg, f => { Ctl(f, "txtBrief").Text = "changed"; Click(f, "btnCancel"); }));
			Assert.Equal("old brief", dlg.szBrief);
		}

		[Fact]
		public void DictionaryLooksUpBothDirectionsAndSaysMissing()
		{
			string szDir = Path.Combine(Path.GetTempPath(), "dlg2dict" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(szDir);
			try
			{
				File.WriteAllText(Path.Combine(szDir, "e.DIC"), "house\t(n.) \u0E1A\u0E49\u0E32\u0E19\n");
				File.WriteAllText(Path.Combine(szDir, "t.DIC"), "\u0E1A\u0E49\u0E32\u0E19\t(n.) house, home\n");
				// As Action_Dictionary does: the selected text, then the main form's dictionaries.
				FormDictionary dlg = new FormDictionary("house ");
				dlg.dbEngDict = new ThsKernelDbDictLib.ThsDictDatabase();
				dlg.dbThaiDict = new ThsKernelDbDictLib.ThsDictDatabase();
				Assert.True(dlg.dbEngDict.Ths_LoadDictDatabase(Path.Combine(szDir, "e.DIC")));
				Assert.True(dlg.dbThaiDict.Ths_LoadDictDatabase(Path.Combine(szDir, "t.DIC")));
				List<string> szShown = new List<string>();
				Show(dlg, f => {
					szShown.Add(Ctl(f, "txtMeaning").Text);
					foreach (string szWord in new[] { "\u0E1A\u0E49\u0E32\u0E19", "zebra" }) {
						Ctl(f, "txtWord").Text = szWord;
						Click(f, "btnSearch");
						szShown.Add(Ctl(f, "txtMeaning").Text);
					}
					Click(f, "btnClose");
				});
				Assert.Equal(new[] { "(n.) \u0E1A\u0E49\u0E32\u0E19", "(n.) house, home", "'zebra' is not in the dictionary." }, szShown);
			}
			finally { Directory.Delete(szDir, true); }
		}

		[Fact]
		public void AboutShowsProductAndVersionAndOkCloses()
		{
			FormAbout dlg = new FormAbout();
			string szText = "";
			Assert.Equal(DialogResult.OK, Show(dlg, f => {
				foreach (Control c in f.Controls) szText += c.Text + "|";
				Click(f, "btnOk");
			}));
			Assert.Contains("Norvoro eBook Editor", szText);
			Assert.Matches(@"Version \d+\.\d+", szText);
		}

		[Fact]
		public void ColorPalettePicksColourOnClickAndCancelsOnEscape()
		{
			ColorPaletteDialog dlg = new ColorPaletteDialog(120, 80);
			Point pt = Point.Empty;
			Color clCell = Color.Empty;
			Assert.Equal(DialogResult.OK, Show(dlg, f => {
				pt = f.Location;
				Button b = (Button)Ctl(f, "btnColor13");
				clCell = b.BackColor;
				b.PerformClick();
			}));
			Assert.Equal(new Point(120, 80), pt);
			Assert.NotEqual(Color.Empty, clCell);
			Assert.Equal(clCell, dlg.Color);
			dlg.Dispose();

			// Escape as the message loop hands a key press to the form (Mono's SendKeys reaches no
			// window under Xvfb).
			dlg = new ColorPaletteDialog(10, 10);
			Assert.Equal(DialogResult.Cancel, Show(dlg, f => { Message m = Message.Create(f.Handle, 0x0100, (IntPtr)Keys.Escape, IntPtr.Zero); f.PreProcessMessage(ref m); }));
			Assert.Equal(Color.Empty, dlg.Color);
			dlg.Dispose();
		}

		[Fact]
		public void RegisterRefusesWrongCodesAndStoresNothing()
		{
			string szDevice;
			try { szDevice = ClassLib.GetSerialHardDisk(); }
			catch (DllNotFoundException) { return; }	// the device-code library is not loadable here: skipped
			catch (EntryPointNotFoundException) { return; }

			string szKeyPath = @"SOFTWARE\PlakateBook\Register\" + ClassLib.szProductCode;
			string szBefore = ReadRegister(szKeyPath);
			// A well-formed pair that this machine's check refuses, and a malformed one.
			Assert.False(ClassLib.CheckNorvoroRegisterSoftware("1111-1111-1111", szDevice, "0000-0000-0000", ClassLib.szProductCode));
			string[,] szCodes = { { "1111-1111-1111", "0000-0000-0000" }, { "abcd", "x" } };

			FormRegister dlg = new FormRegister();
			List<string> szMessages = new List<string>();
			string szShown = "";
			DialogResult r = Show(dlg, f => {
				szShown = Ctl(f, "txtProductCode").Text + " " + Ctl(f, "txtDeviceCode").Text;
				for (int i = 0; i < 2; i++) {
					Ctl(f, "txtKeyCode").Text = szCodes[i, 0];
					Ctl(f, "txtRegCode").Text = szCodes[i, 1];
					WhenShown(() => OpenForms().Find(o => o != dlg), mb => { szMessages.Add(mb.Text); mb.Close(); });
					Click(f, "btnRegister");
				}
				Click(f, "btnClose");
			});

			string szAfter = ReadRegister(szKeyPath);
			if (szBefore == null && szAfter != null)
				Registry.LocalMachine.DeleteSubKeyTree(szKeyPath);
			Assert.Equal(DialogResult.Cancel, r);
			Assert.Equal(ClassLib.szProductCode + " " + szDevice, szShown);
			Assert.Equal(new[] { "Register", "Register" }, szMessages);
			Assert.Equal(szBefore, szAfter);
		}

		static string ReadRegister(string szKeyPath)
		{
			using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(szKeyPath))
				return rk == null ? null : rk.GetValue("KeyCode") + "/" + rk.GetValue("RegCode");
		}
	}
}
