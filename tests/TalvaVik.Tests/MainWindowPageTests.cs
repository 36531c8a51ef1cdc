using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TalvaVik.Tests
{
	/// <summary>The page jobs of the main window: add, insert, split, delete, move, name and walk through pages.</summary>
	public class MainWindowPageTests
	{
		/// <summary>Page titles in the tree, then the titles and texts kept for the pages, then the current page.</summary>
		static string Pages(FormMain frm)
		{
			string szTree = "", szProp = "";
			foreach (TreeNode tn in Ui.Field<TreeView>(frm, "tvPage").Nodes[0].Nodes) szTree += tn.Text + ",";
			foreach (ClassPageProperty p in Ui.Field<ClassEBookFile>(frm, "eBook").arPageProp) szProp += p.szTitle + ",";
			return szTree + " | " + szProp + " | " + ClassLib.iCurrentPage + "/" + ClassLib.iTotalPage;
		}

		static string Word(FormMain frm)
		{
			return Ui.Field<RichTextBox>(frm, "rtbWord").Text;
		}

		static void Type(FormMain frm, string szText)
		{
			Ui.Field<RichTextBox>(frm, "rtbWord").Text = szText;
		}

		static void Select(FormMain frm, int iPage)
		{
			Ui.Field<TreeView>(frm, "tvPage").SelectedNode = Ui.Page(frm, iPage - 1);
		}

		static void Mouse(Control c, string szEvent, int x)
		{
			typeof(Control).GetMethod(szEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, c.Height / 2, 0) });
		}

		/// <summary>Drags page iFrom onto page iTo the way a drag raises the tree's events (DragOver selects the target first).</summary>
		static void Drag(FormMain frm, int iFrom, int iTo)
		{
			TreeView tv = Ui.Field<TreeView>(frm, "tvPage");
			Point pt = tv.PointToScreen(new Point(Ui.Page(frm, iTo - 1).Bounds.X + 2, Ui.Page(frm, iTo - 1).Bounds.Y + 2));
			DragEventArgs e = new DragEventArgs(new DataObject(Ui.Page(frm, iFrom - 1)), 1, pt.X, pt.Y, DragDropEffects.Move, DragDropEffects.Move);
			Ui.Call(frm, "tvPage_DragOver", tv, e);
			Ui.Call(frm, "tvPage_DragDrop", tv, e);
		}

		[Fact]
		public void PagesAreSplitNamedAndRedrawnFromTheWindow()
		{
			string szSound = Path.Combine(Path.GetTempPath(), "pages_bell.wav");
			File.WriteAllBytes(szSound, new byte[44]);
			FormMain frm = Ui.StartWithNewBook("Pages");
			try
			{
				Type(frm, "Alpha Beta");
				Ui.Field<RichTextBox>(frm, "rtbWord").Select(6, 0);
				Ui.Run(() => Ui.Click(frm, "btnWordInsNewPageAfter"), Ui.Reply(DialogResult.Yes, "แทรกหน้าใหม่"));
				Assert.Equal("Page #1,Page #2, | Page #1,Page #2, | 2/2", Pages(frm));
				Assert.Equal("Beta", Word(frm).TrimEnd('\n'));

				// Page property dialog: title and a page sound chosen in the file dialog (OK once Browse returns).
				Ui.Run(() => Ui.Click(frm, "btnPageProperty"),
					f =>
					{
						Ui.Field<TextBox>(f, "edtTitle").Text = "Intro";
						Ui.Click(f, "btnBrowse");
						Ui.Click(f, "btnOk");
					},
					Ui.FileDialog(szSound));
				Assert.Equal("Intro", Ui.Page(frm, 1).Text);
				Assert.Equal("Sound page (pages_bell.wav)", Ui.Page(frm, 1).Nodes[0].Text);

				// Rename by label edit; the name is kept when the page is left.
				Select(frm, 1);
				Assert.Equal("Alpha ", Word(frm));
				TreeNode tn = Ui.Page(frm, 0);
				tn.BeginEdit();
				foreach (Control c in Ui.Field<TreeView>(frm, "tvPage").Controls) c.Text = "Cover";
				tn.EndEdit(false);
				Assert.Equal("eBook Editor (1/2) - Cover", Ui.Field<Control>(frm, "headCtrlEditor").Text);
				Select(frm, 2);
				Assert.Equal("Cover,Intro, | Cover,Intro, | 2/2", Pages(frm));

				Ui.Click(frm, "mnuPageCollapseAll");
				Assert.False(Ui.Page(frm, 1).IsExpanded);
				Ui.Click(frm, "mnuPageExpandAll");
				Assert.True(Ui.Page(frm, 1).IsExpanded);
				// The update button draws the tree again from the pages' data.
				((ClassPageProperty)Ui.Field<ClassEBookFile>(frm, "eBook").arPageProp[0]).szSoundFileName = szSound;
				Ui.Click(frm, "btnUpdatePage");
				Assert.Equal("Sound page (pages_bell.wav)", Ui.Page(frm, 0).Nodes[0].Text);
			}
			finally
			{
				Ui.Close(frm, Ui.Reply(DialogResult.No));
				File.Delete(szSound);
			}
		}

		[Fact]
		public void WalkingThroughPagesStopsAtBothEnds()
		{
			FormMain frm = Ui.StartWithNewBook("Pages");
			try
			{
				Type(frm, "One");
				Ui.Click(frm, "btnPageNewPage");
				Type(frm, "Two");
				Ui.Click(frm, "mnuPageAddNewPage");
				Type(frm, "Three");
				Control pb = Ui.Field<Control>(frm, "pbPage");
				string szSeen = "";
				foreach (string szName in new[] { "btnNextPage", "picNextPage", "btnFirstPage", "btnPrevPage", "mnPreviousPage",
					"mnuNextPage", "picNextPage", "mnuLastPage", "picPrevPage", "mnuFirstPage", "picPrevPage", "btnLastPage" })
				{
					Ui.Click(frm, szName);
					szSeen += Word(frm) + ",";
				}
				Assert.Equal("Three,Three,One,One,One,Two,Three,Three,Two,One,One,Three,", szSeen);
				// The page bar: a press at its left end goes to page 1, at its right end to the last page.
				Mouse(pb, "OnMouseDown", 0);
				Mouse(pb, "OnMouseUp", 0);
				Assert.Equal("One", Word(frm));
				Mouse(pb, "OnMouseDown", pb.Width - 1);
				Mouse(pb, "OnMouseUp", pb.Width - 1);
				Assert.Equal("Three", Word(frm));
				Assert.Equal("3/3", Ui.Field<Control>(frm, "txtPage").Text);
			}
			finally
			{
				Ui.Close(frm, Ui.Reply(DialogResult.No));
			}
		}

		[Fact]
		public void PagesAreNumberedByCountOnAddInsertAndDelete()
		{
			FormMain frm = Ui.StartWithNewBook("Pages");
			try
			{
				Ui.Click(frm, "btnPageNewPage");
				Ui.Click(frm, "btnPageNewPage");
				Assert.Equal("Page #1,Page #2,Page #3, | Page #1,Page #2,Page #3, | 3/3", Pages(frm));
				// Inserted after the current page, named by the new count, not by its place.
				Select(frm, 1);
				Ui.Click(frm, "mnuPageAddNewAfterPage");
				Assert.Equal("Page #1,Page #4,Page #2,Page #3, | Page #1,Page #4,Page #2,Page #3, | 2/4", Pages(frm));
				// Deleting a page makes the one before it current; the others keep their names.
				Select(frm, 3);
				Type(frm, "Gone");
				Ui.Run(() => Ui.Click(frm, "btnPageDelPage"), Ui.Reply(DialogResult.No, "Delete Page"));
				Ui.Run(() => Ui.Click(frm, "btnPageDelPage"), Ui.Reply(DialogResult.Yes, "Delete Page"));
				Assert.Equal("Page #1,Page #4,Page #3, | Page #1,Page #4,Page #3, | 2/3", Pages(frm));
				// The tag code and the preview leave the deleted page with the editor.
				Assert.DoesNotContain("Gone", Ui.Code(frm));
				Assert.Equal(Ui.Code(frm), Ui.Field<AxSeldaVia.AxThsEBook>(frm, "ThsEBookEditor").Source);
				// Deleting the first page keeps page 1 current; a page added then is named by the count again.
				Select(frm, 1);
				Ui.Run(() => Ui.Click(frm, "mnuPageDelPage"), Ui.Reply(DialogResult.Yes));
				Ui.Click(frm, "btnPageNewPage");
				Assert.Equal("Page #4,Page #3,Page #3, | Page #4,Page #3,Page #3, | 3/3", Pages(frm));
			}
			finally
			{
				Ui.Close(frm, Ui.Reply(DialogResult.No));
			}
		}

		[Fact]
		public void DraggingAPageInTheTreeMovesItsData()
		{
			FormMain frm = Ui.StartWithNewBook("Pages");
			try
			{
				Type(frm, "A");
				foreach (string sz in new[] { "B", "C", "D" })
				{
					Ui.Click(frm, "btnPageNewPage");
					Type(frm, sz);
				}
				// Up: page 4 dropped on page 2 takes its place.
				Drag(frm, 4, 2);
				Assert.Equal("Page #1,Page #4,Page #2,Page #3, | Page #1,Page #4,Page #2,Page #3, | 2/4", Pages(frm));
				Assert.Equal("D", Word(frm));
				Assert.StartsWith("D", Ui.Code(frm));
				Assert.Equal(Ui.Code(frm), Ui.Field<AxSeldaVia.AxThsEBook>(frm, "ThsEBookEditor").Source);
				// Down: page 1 dropped on page 4 lands just before it.
				Drag(frm, 1, 4);
				Assert.Equal("Page #4,Page #2,Page #1,Page #3, | Page #4,Page #2,Page #1,Page #3, | 3/4", Pages(frm));
				Assert.Equal("A", Word(frm));
				string szText = "";
				for (int i = 1; i <= 4; i++)
				{
					Select(frm, i);
					szText += Word(frm);
				}
				Assert.Equal("DBAC", szText);
			}
			finally
			{
				Ui.Close(frm, Ui.Reply(DialogResult.No));
			}
		}

		[Fact]
		public void PageTextSurvivesSwitchingPages()
		{
			FormMain frm = Ui.StartWithNewBook("Pages");
			try
			{
				RichTextBox rtb = Ui.Field<RichTextBox>(frm, "rtbWord");
				Type(frm, "Hello \u0e20\u0e32\u0e29\u0e32\u0e44\u0e17\u0e22 bold");
				rtb.Select(rtb.TextLength - 4, 4);
				Ui.Click(frm, "btnWordBoldText");
				string szTag = RtfLib.RtfFormatToTagEBookFormatString(rtb.Rtf);
				Ui.Click(frm, "btnPageNewPage");
				Type(frm, "Second");
				Ui.Click(frm, "btnFirstPage");
				Assert.Equal("Hello \u0e20\u0e32\u0e29\u0e32\u0e44\u0e17\u0e22 bold", Word(frm));
				Ui.Click(frm, "btnLastPage");
				Assert.Equal("Second", Word(frm));
				Ui.Click(frm, "btnFirstPage");
				rtb.Select(rtb.TextLength - 2, 1);
				Assert.True(rtb.SelectionFont.Bold);
				Assert.Contains("<b>bold</b>", szTag);
				Assert.Equal(szTag, RtfLib.RtfFormatToTagEBookFormatString(rtb.Rtf));
			}
			finally
			{
				Ui.Close(frm, Ui.Reply(DialogResult.No));
			}
		}
	}
}
