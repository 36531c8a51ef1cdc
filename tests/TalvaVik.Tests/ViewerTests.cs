using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using AxSeldaVia;
using Xunit;

namespace TalvaVik.Tests
{
	// The preview viewer through its wrapper AxThsEBook, set up the way FormMain.Designer.cs does.
	[Collection("Forms")]
	public class ViewerTests : IDisposable
	{
		Form frmHost = new Form();
		AxThsEBook axViewer = new AxThsEBook();
		List<string> aryEvents = new List<string>();

		static MethodInfo miWndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);

		public ViewerTests()
		{
			((ISupportInitialize)axViewer).BeginInit();
			frmHost.Controls.Add(axViewer);
			axViewer.ContainingControl = frmHost;
			axViewer.OcxState = null;
			axViewer.Size = new Size(228, 218);
			axViewer.Jump += delegate(object s, _DThsEBookEvents_JumpEvent e) { aryEvents.Add("Jump:" + e.bstrJump); };
			axViewer.Popup += delegate(object s, _DThsEBookEvents_PopupEvent e) { aryEvents.Add("Popup:" + e.bstrPopup); };
			axViewer.Sound += delegate(object s, _DThsEBookEvents_SoundEvent e) { aryEvents.Add("Sound:" + e.bstrSound); };
			((ISupportInitialize)axViewer).EndInit();
			frmHost.Show();
			Application.DoEvents();
		}

		public void Dispose()
		{
			frmHost.Dispose();
		}

		Control Viewer
		{
			get { return axViewer.Controls[0]; }
		}

		// Clicks the viewer's window at line iLine of the page, iX pixels in: the left button's
		// down and up messages go to its window procedure (Mono's SendMessage drops them).
		void ClickLine(int iLine, int iX)
		{
			IntPtr lParam = (IntPtr)(((2 + Viewer.Font.Height * iLine + 3) << 16) | iX);
			miWndProc.Invoke(Viewer, new object[] { Message.Create(Viewer.Handle, 0x201, (IntPtr)1, lParam) });
			miWndProc.Invoke(Viewer, new object[] { Message.Create(Viewer.Handle, 0x202, IntPtr.Zero, lParam) });
		}

		[Fact]
		public void ClickOnLinkTextRaisesTheWrappersEventWithTheTagValue()
		{
			axViewer.Source = "<u><c\"0,0,255\"><j\"Page 2\">Next page</j></c></u>\r\n"
				+ "<u><c\"255,0,0\"><p\"Popup > text\">Popup</p></c></u>\r\n"
				+ "<m\"/tmp/a.wav\">Sound</m> and <b>plain</b> text";
			Assert.Same(axViewer, Viewer.Parent);
			Assert.True(Viewer.Visible && Viewer.Width == axViewer.Width);

			ClickLine(0, 5);
			ClickLine(1, 5);
			ClickLine(2, 5);
			ClickLine(2, 150);
			ClickLine(5, 5);
			Assert.Equal(new[] { "Jump:Page 2", "Popup:Popup > text", "Sound:/tmp/a.wav" }, aryEvents);
		}

		[Fact]
		public void LongTextWrapsAndTheLinkIsFoundOnItsLine()
		{
			axViewer.Source = "one two three four five six seven eight nine ten eleven twelve <j\"End\">end</j>";
			ClickLine(0, 5);
			Assert.Empty(aryEvents);
			for (int iLine = 1; iLine < 4 && aryEvents.Count == 0; iLine++)
				for (int iX = 5; iX < 220 && aryEvents.Count == 0; iX += 4)
					ClickLine(iLine, iX);
			Assert.Equal(new[] { "Jump:End" }, aryEvents);
		}

		[Fact]
		public void FontSizeAndBackgroundReachTheViewer()
		{
			axViewer.ChangeFontAndSize("DejaVu Sans", 24);
			Assert.Equal(12f, Viewer.Font.SizeInPoints);
			Assert.Equal("DejaVu Sans", Viewer.Font.Name);

			axViewer.BackColor = Color.FromArgb(255, 255, 200);
			Assert.Equal(Color.FromArgb(255, 255, 200).ToArgb(), Viewer.BackColor.ToArgb());
			axViewer.DoSetBackGroundColor(0x0000FF);
			Assert.Equal(Color.Red.ToArgb(), Viewer.BackColor.ToArgb());
			Assert.Equal(Color.Red.ToArgb(), axViewer.BackColor.ToArgb());
		}

		[Fact]
		public void PageOfTagsOnlyShowsNoText()
		{
			axViewer.Source = "<b></b><c\"0,0,0\"></c><x\"pic.bmp\">";
			Assert.True(IsBlank());
			axViewer.Source = "<b>Text</b>";
			Assert.False(IsBlank());
		}

		bool IsBlank()
		{
			using (Bitmap bmp = new Bitmap(Viewer.Width, Viewer.Height))
			{
				Viewer.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
				for (int x = 0; x < 80; x++)
					for (int y = 0; y < 20; y++)
						if (bmp.GetPixel(x, y).ToArgb() != Viewer.BackColor.ToArgb()) return false;
			}
			return true;
		}

		[Fact]
		public void WrapperRefusesCallsBeforeTheControlIsCreated()
		{
			using (AxThsEBook axLoose = new AxThsEBook())
			{
				Exception ex = Assert.ThrowsAny<Exception>(() => axLoose.Source = "x");
				Assert.Equal("InvalidActiveXStateException", ex.GetType().Name);
				ex = Assert.ThrowsAny<Exception>(() => axLoose.ChangeFontAndSize("DejaVu Sans", 20));
				Assert.Equal("InvalidActiveXStateException", ex.GetType().Name);
			}
		}
	}
}
