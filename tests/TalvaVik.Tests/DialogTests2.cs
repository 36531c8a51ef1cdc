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
	// callers' arguments, shown modally and answered once on screen.
	public class DialogTests2
	{
		// Shows dlg modally; the steps answer it and the message boxes it opens in turn (Ui.Run).
		static DialogResult Show(Form dlg, params Action<Form>[] aSteps)
		{
			DialogResult r = DialogResult.None;
			Ui.Run(() => r = dlg.ShowDialog(), aSteps);
			return r;
		}

		[Fact]
		public void FindTextGivesTextAndOptionsOnOkAndNeedsText()
		{
			FormFindText dlg = new FormFindText();
			bool bStayedOpen = false;
			Assert.Equal(DialogResult.OK, Show(dlg, f => {
				Ui.Click(f, "btnOk");	// no text yet: the dialog stays open
				bStayedOpen = f.Visible && f.DialogResult == DialogResult.None;
				Ui.Field<Control>(f, "txtFindText").Text = "world";
				Ui.Field<CheckBox>(f, "chkMatchCase").Checked = true;
				Ui.Field<CheckBox>(f, "chkSearchUp").Checked = true;
				Ui.Click(f, "btnOk");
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
			Assert.Equal(DialogResult.OK, Show(dlg, f => { Ui.Field<Control>(f, "txtBrief").Text = "new\r\nbrief"; Ui.Click(f, "btnOk"); }));
			Assert.Equal("new\r\nbrief", dlg.szBrief);

			dlg = new FormEditBrief("old brief");
			Assert.Equal(DialogResult.Cancel, Show(dlg, f => { Ui.Field<Control>(f, "txtBrief").Text = "changed"; Ui.Click(f, "btnCancel"); }));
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
					szShown.Add(Ui.Field<Control>(f, "txtMeaning").Text);
					foreach (string szWord in new[] { "\u0E1A\u0E49\u0E32\u0E19", "zebra" }) {
						Ui.Field<Control>(f, "txtWord").Text = szWord;
						Ui.Click(f, "btnSearch");
						szShown.Add(Ui.Field<Control>(f, "txtMeaning").Text);
					}
					Ui.Click(f, "btnClose");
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
				Ui.Click(f, "btnOk");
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
				Button b = Ui.Field<Button[]>(f, "btnColor")[13];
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
			string szShown = "";
			// Each refusal says so in a message box captioned Register.
			DialogResult r = Show(dlg, f => {
				szShown = Ui.Field<Control>(f, "txtProductCode").Text + " " + Ui.Field<Control>(f, "txtDeviceCode").Text;
				for (int i = 0; i < 2; i++) {
					Ui.Field<Control>(f, "txtKeyCode").Text = szCodes[i, 0];
					Ui.Field<Control>(f, "txtRegCode").Text = szCodes[i, 1];
					Ui.Click(f, "btnRegister");
				}
				Ui.Click(f, "btnClose");
			}, Ui.Reply(DialogResult.OK, "Register"), Ui.Reply(DialogResult.OK, "Register"));

			string szAfter = ReadRegister(szKeyPath);
			if (szBefore == null && szAfter != null)
				Registry.LocalMachine.DeleteSubKeyTree(szKeyPath);
			Assert.Equal(DialogResult.Cancel, r);
			Assert.Equal(ClassLib.szProductCode + " " + szDevice, szShown);
			Assert.Equal(szBefore, szAfter);
		}

		static string ReadRegister(string szKeyPath)
		{
			using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(szKeyPath))
				return rk == null ? null : rk.GetValue("KeyCode") + "/" + rk.GetValue("RegCode");
		}
	}
}
