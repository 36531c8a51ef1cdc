using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace TalvaVik.Tests
{
	// The find, about and colour palette dialogs, built with their callers' arguments, shown
	// modally and answered once on screen.
	public class DialogTests2
	{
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
			Assert.Equal(DialogResult.Cancel, Ui.ShowDialog(dlg, f => { Message m = Message.Create(f.Handle, 0x0100, (IntPtr)Keys.Escape, IntPtr.Zero); f.PreProcessMessage(ref m); }));
			Assert.Equal(Color.Empty, dlg.Color);
			dlg.Dispose();
		}
	}
}
