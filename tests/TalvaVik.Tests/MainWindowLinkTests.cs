/*
 * Drives the main window with a new book. Text is typed into the rich text editor, parts of it
 * become jump, popup or sound links, and pictures are inserted. Each result is checked in three
 * places: the colour and underline in the editor, the tag code from Ui.Code, and the item nodes
 * under the page in the tree. Link lists belong to each page's ClassPageProperty, and the static
 * ClassLib lists are those same objects for the current page; the tests check both. Every test
 * closes the window in finally, answering No to the box raised on closing.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace TalvaVik.Tests
{
	/// <summary>Links on selected text (jump, popup, sound) and pictures, from the main window.</summary>
	public class MainWindowLinkTests
	{
		// A new book from the toolbar, then the text typed into page 1.
		static FormMain StartWithText(string szText)
		{
			// Focus comes first so the typed text goes into the editor at the caret.
			FormMain frm = Ui.StartWithNewBook("Links");
			Word(frm).Focus();
			Word(frm).SelectedText = szText;
			return frm;
		}

		static RichTextBox Word(FormMain frm) { return Ui.Field<RichTextBox>(frm, "rtbWord"); }
		/// <summary>
		/// Indexes from 0, so page property i is page i+1 in the book's own numbering.
		/// </summary>
		static ClassPageProperty PageProp(FormMain frm, int i) { return (ClassPageProperty)Ui.Field<ClassEBookFile>(frm, "eBook").arPageProp[i]; }

		// The page's item node (jump, popup, sound text, image) whose text starts so.
		static TreeNode Item(FormMain frm, string szStart)
		{
			// ClassLib.iCurrentPage counts from 1, while Ui.Page takes an index from 0.
			foreach (TreeNode n in Ui.Page(frm, ClassLib.iCurrentPage - 1).Nodes)
				if (n.Text.StartsWith(szStart)) return n;
			return null;
		}

		// Selects a tree node as the right mouse button does, then clicks the context menu item.
		static void TreeMenu(FormMain frm, TreeNode node, string szItem, params Action<Form>[] aSteps)
		{
			// Setting SelectedNode in code does what the right-button handler does, so the menu
			// item acts on this node.
			node.TreeView.SelectedNode = node;
			// The click runs inside Ui.Run so the dialogs and boxes it opens get the given steps.
			Ui.Run(() => Ui.Click(frm, szItem), aSteps);
		}

		static void AssertLinked(FormMain frm, string szText, Color cl)
		{
			Ui.SelectText(frm, szText);
			// Colours are compared as ARGB so equal values match whatever their name. Black means
			// unlinked and must not be underlined.
			Assert.Equal(cl.ToArgb(), Word(frm).SelectionColor.ToArgb());
			Assert.Equal(cl != Color.Black, Word(frm).SelectionFont.Underline);
		}

		[Fact]
		public void LinksSelectedTextThenEditsAndDeletesFromTheTree()
		{
			FormMain frm = StartWithText("Hello world and more");
			try
			{
				Ui.Link(frm, "world", "btnWordJumpPage", Ui.JumpTo(1));
				Ui.Link(frm, "and", "mnuWordInsPopup", Ui.PopupText("a word"));
				Ui.Link(frm, "more", "btnWordInsMusic", Ui.SoundFile("/tmp/a.wav"));
				AssertLinked(frm, "world", RtfLib.color_JumpPage);
				AssertLinked(frm, "and", RtfLib.color_PopupWnd);
				AssertLinked(frm, "more", RtfLib.color_SoundText);
				// Each link wraps its text as underline, then colour, then the link tag carrying
				// its target.
				Assert.Equal("Hello <u><c\"1,211,1\"><j\"Page #1\">world</j></c></u> <u><c\"1,1,211\"><p\"a word\">and</p></c></u> "
					+ "<u><c\"211,31,211\"><m\"/tmp/a.wav\">more</m></c></u>", Ui.Code(frm).Trim());
				Assert.Equal("Text: world (Jump to: Page #1)", Item(frm, "Jump page (1)").Nodes[0].Text);
				Assert.Equal("Text: and (Popup: a word)", Item(frm, "Popup (1)").Nodes[0].Text);
				Assert.Equal("Text: more (Sound file: a.wav)", Item(frm, "Sound Text (1)").Nodes[0].Text);

				// The page gets a title of its own; the edits reach the tag code and the preview.
				Ui.Run(() => Ui.Click(frm, "btnPageProperty"), f => { Ui.Field<TextBox>(f, "edtTitle").Text = "Cover"; Ui.Click(f, "btnOk"); });
				TreeMenu(frm, Item(frm, "Popup").Nodes[0], "mnuPageEditPopup", f =>
				{
					Assert.Equal("a word", Ui.Field<TextBox>(f, "edtPopupText").Text);
					Ui.PopupText("new words")(f);
				});
				TreeMenu(frm, Item(frm, "Sound Text").Nodes[0], "mnuPageEditSoundText", Ui.SoundFile("/tmp/b.wav"));
				TreeMenu(frm, Item(frm, "Jump").Nodes[0], "mnuPageEditJumpPage", Ui.JumpTo(1));
				Assert.Equal("Text: and (Popup: new words)", Item(frm, "Popup").Nodes[0].Text);
				Assert.Equal("Text: more (Sound file: b.wav)", Item(frm, "Sound Text").Nodes[0].Text);
				Assert.Equal("Hello <u><c\"1,211,1\"><j\"Cover\">world</j></c></u> <u><c\"1,1,211\"><p\"new words\">and</p></c></u> "
					+ "<u><c\"211,31,211\"><m\"/tmp/b.wav\">more</m></c></u>", Ui.Code(frm).Trim());
				// The preview control gets the same tag code as the editor.
				Assert.Equal(Ui.Code(frm), Ui.Field<AxSeldaVia.AxThsEBook>(frm, "ThsEBookEditor").Source);

				// Choosing an entry in the tree selects its text in the editor.
				Item(frm, "Popup").TreeView.SelectedNode = Item(frm, "Popup").Nodes[0];
				Assert.Equal("and", Word(frm).SelectedText);

				// Three deletions, each confirmed first: one popup, all sound texts through the
				// group node, and one jump.
				TreeMenu(frm, Item(frm, "Popup").Nodes[0], "mnuPageDelPopup", Ui.Reply(DialogResult.Yes, "< Warning delete popup text >"));
				TreeMenu(frm, Item(frm, "Sound Text"), "mnuPageDelAllSoundText", Ui.Reply(DialogResult.Yes));
				TreeMenu(frm, Item(frm, "Jump").Nodes[0], "mnuPageDelJumpPage", Ui.Reply(DialogResult.Yes));
				AssertLinked(frm, "world", Color.Black);
				AssertLinked(frm, "and", Color.Black);
				AssertLinked(frm, "more", Color.Black);
				// The current page's static lists must all be empty.
				Assert.Equal(0, ClassLib.szAryJumpPage.Count + ClassLib.szAryPopupText.Count + ClassLib.szArySoundFile.Count);
				Assert.Single(Ui.Page(frm, 0).Nodes); // only "Sound page (None)"
				Assert.Equal("Hello world and more", Ui.Code(frm).Trim());
			}
			finally
			{
				Ui.Close(frm, Ui.Reply(DialogResult.No));
			}
		}

		[Fact]
		public void RefusesLinksOnAnEmptySelectionAndLinksOneOfMixedStyles()
		{
			FormMain frm = StartWithText("Hello world");
			try
			{
				foreach (string szItem in new[] { "btnWordJumpPage", "mnuWordInsPopup", "btnWordInsMusic" })
				{
					// Caret at 3 with nothing selected: each link command shows a warning and
					// makes no link.
					Word(frm).Select(3, 0);
					Ui.Run(() => Ui.Click(frm, szItem), Ui.Reply(DialogResult.OK, "< Warning >"));
				}
				Assert.Equal(0, ClassLib.szAryJumpPage.Count + ClassLib.szAryPopupText.Count + ClassLib.szArySoundFile.Count);
				Assert.Equal("Hello world", Ui.Code(frm).Trim());

				// Bold and regular text in one selection has no single font; the link is made all the same.
				Ui.SelectText(frm, "Hello");
				// Only Hello is made bold, so the next selection mixes fonts.
				Ui.Click(frm, "btnWordBoldText");
				Ui.Link(frm, "Hello world", "btnWordJumpPage", Ui.JumpTo(1));
				Assert.Equal("<u><c\"1,211,1\"><j\"Page #1\">Hello world</j></c></u>", Ui.Code(frm).Trim());
			}
			finally
			{
				Ui.Close(frm, Ui.Reply(DialogResult.No));
			}
		}

		[Fact]
		public void LinkingTextTwiceAsksAndReplacesItsEntryInPlace()
		{
			FormMain frm = Ui.StartWithNewBook("Links");
			try
			{
				// Adds a page after the first, then selects page 1 again so the text and links go
				// there.
				Ui.Run(() => Ui.Click(frm, "mnuPageAddNewAfterPage"));
				Ui.Page(frm, 0).TreeView.SelectedNode = Ui.Page(frm, 0);
				Word(frm).SelectedText = "one two three four";
				Ui.Link(frm, "one", "btnWordJumpPage", Ui.JumpTo(1));
				Ui.Link(frm, "two", "btnWordJumpPage", Ui.JumpTo(1));
				// No keeps the link as it was; Yes puts the new target in the same place of the list.
				Ui.Link(frm, "one", "btnWordJumpPage", Ui.JumpTo(2), Ui.Reply(DialogResult.No, "Warning Jump"));
				// No left the first entry's target as it was.
				Assert.Equal("Page #1", ((ClassJumpPage)ClassLib.szAryJumpPage[0]).szJumpPage);
				Ui.Link(frm, "one", "btnWordJumpPage", Ui.JumpTo(2), Ui.Reply(DialogResult.Yes, "Warning Jump"));
				Ui.Link(frm, "three", "mnuWordInsPopup", Ui.PopupText("first"));
				Ui.Link(frm, "three", "mnuWordInsPopup", Ui.PopupText("second"), Ui.Reply(DialogResult.Yes, "Warning Popup"));
				Ui.Link(frm, "four", "btnWordInsMusic", Ui.SoundFile("/tmp/c.wav"));

				ClassPageProperty page = PageProp(frm, 0);
				Assert.Same(page.szAryJumpPage, ClassLib.szAryJumpPage);
				// Yes replaced the entry for "one" at index 0 instead of adding a third entry.
				Assert.Equal(new[] { "one>Page #2", "two>Page #1" }, Array.ConvertAll(page.szAryJumpPage.ToArray(),
					o => ((ClassJumpPage)o).szSelectedText + ">" + ((ClassJumpPage)o).szJumpPage));
				Assert.Single(page.szAryPopupText);
				Assert.Equal("second", ((ClassPopupWnd)page.szAryPopupText[0]).szPopupText);
				Assert.Single(page.szArySoundFile);
				Assert.Equal("Jump page (2)", Item(frm, "Jump").Text);
				Assert.Contains("<j\"Page #2\">one</j>", Ui.Code(frm));
				Assert.Contains("<j\"Page #1\">two</j>", Ui.Code(frm));

				// Leaving the page keeps its tag text, links and all, in the page data.
				Ui.Page(frm, 1).TreeView.SelectedNode = Ui.Page(frm, 1);
				// Selecting page 2 makes it current, counting from 1, and the static lists switch
				// to its empty ones.
				Assert.Equal(2, ClassLib.iCurrentPage);
				Assert.Empty(ClassLib.szAryJumpPage);
				Assert.Contains("<j\"Page #2\">one</j>", page.szPageData);
				Assert.Contains("<m\"/tmp/c.wav\">four</m>", page.szPageData);
			}
			finally
			{
				Ui.Close(frm, Ui.Reply(DialogResult.No));
			}
		}

		[Fact]
		public void DeleteAllClearsTheListsAndTheColour()
		{
			FormMain frm = StartWithText("one, two, three, four");
			try
			{
				Ui.Link(frm, "one", "btnWordJumpPage", Ui.JumpTo(1));
				Ui.Link(frm, "three", "btnWordJumpPage", Ui.JumpTo(1));
				// Popups here go through btnWordInsPopupWnd, another control that makes the same
				// kind of link as mnuWordInsPopup.
				Ui.Link(frm, "two", "btnWordInsPopupWnd", Ui.PopupText("x"));
				Ui.Link(frm, "four", "btnWordInsPopupWnd", Ui.PopupText("y"));
				// The group node's text carries the count, here 2 jump links.
				TreeMenu(frm, Item(frm, "Jump page (2)"), "mnuPageDelAllJumpPage", Ui.Reply(DialogResult.Yes, "< Warning delete jump page >"));
				Assert.Empty(ClassLib.szAryJumpPage);
				Assert.Empty(PageProp(frm, 0).szAryJumpPage);
				AssertLinked(frm, "one", Color.Black);
				AssertLinked(frm, "three", Color.Black);
				Assert.DoesNotContain("<j\"", Ui.Code(frm));
				TreeMenu(frm, Item(frm, "Popup (2)"), "mnuPageDelAllPopup", Ui.Reply(DialogResult.Yes, "< Warning delete Popup text >"));
				Assert.Empty(PageProp(frm, 0).szAryPopupText);
				AssertLinked(frm, "two", Color.Black);
				AssertLinked(frm, "four", Color.Black);
				Assert.DoesNotContain("<p\"", Ui.Code(frm));
				// Only the page's sound node is left once both groups are gone.
				Assert.Single(Ui.Page(frm, 0).Nodes);
			}
			finally
			{
				Ui.Close(frm, Ui.Reply(DialogResult.No));
			}
		}

		static string Bitmap(string szDir, string szName, int iWidth, PixelFormat pf)
		{
			string szFile = Path.Combine(szDir, szName);
			// Every test bitmap is 20 pixels high; only the width and the pixel format change.
			using (Bitmap bmp = new Bitmap(iWidth, 20, pf)) bmp.Save(szFile, ImageFormat.Bmp);
			return szFile;
		}

		[Fact]
		public void InsertsOnly24BitBitmapsUpTo220WideThenListsAndDeletesThem()
		{
			string szDir = Path.Combine(Path.GetTempPath(), "links-pictures" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(szDir);
			FormMain frm = StartWithText("Hello");
			try
			{
				string szOk = Bitmap(szDir, "ok.bmp", 220, PixelFormat.Format24bppRgb);
				string szWide = Bitmap(szDir, "wide.bmp", 221, PixelFormat.Format24bppRgb);
				string szDeep = Bitmap(szDir, "deep.bmp", 20, PixelFormat.Format32bppArgb);
				// A 221-pixel-wide bitmap and a 32-bit one each raise an error box and add
				// nothing.
				Ui.Run(() => Ui.Click(frm, "btnWordInsPicture"), Ui.FileDialog(szWide), Ui.Reply(DialogResult.OK, "< Error >"));
				Ui.Run(() => Ui.Click(frm, "mnuWordInsImage"), Ui.FileDialog(szDeep), Ui.Reply(DialogResult.OK, "< Error >"));
				Assert.Empty(ClassLib.szAryImageFile);
				Assert.Null(Item(frm, "Image"));

				// 220 pixels wide and 24-bit is accepted and joins the current page's list.
				Ui.Run(() => Ui.Click(frm, "btnWordInsPicture"), Ui.FileDialog(szOk));
				Assert.Same(PageProp(frm, 0).szAryImageFile, ClassLib.szAryImageFile);
				Assert.Equal(szOk, ((ClassImage)Assert.Single(ClassLib.szAryImageFile)).szImageFileName);
				Assert.Equal("Image : ok.bmp", Item(frm, "Image (1)").Nodes[0].Text);
				TreeMenu(frm, Item(frm, "Image").Nodes[0], "mnuPageDelImage", Ui.Reply(DialogResult.Yes, "< Warning delete image >"));
				Assert.Empty(ClassLib.szAryImageFile);
				Assert.Null(Item(frm, "Image"));

				Ui.Run(() => Ui.Click(frm, "mnuWordInsImage"), Ui.FileDialog(szOk));
				// Deleting from the group node removes every image of the page.
				TreeMenu(frm, Item(frm, "Image"), "mnuPageDelAllImagePage", Ui.Reply(DialogResult.Yes, "< Warning delete all images >"));
				Assert.Empty(PageProp(frm, 0).szAryImageFile);
				Assert.Null(Item(frm, "Image"));
				// Deleting pictures leaves the typed text as it was.
				Assert.Equal("Hello", Word(frm).Text.Trim());
			}
			finally
			{
				Ui.Close(frm, Ui.Reply(DialogResult.No));
				Directory.Delete(szDir, true);
			}
		}
	}
}
