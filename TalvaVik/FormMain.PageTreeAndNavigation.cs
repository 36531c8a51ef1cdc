/*
 * Drives the page tree and the page-level editing commands of the e-book editor form. A
 * right-click on tvPage picks a context menu from how deep the clicked node sits under the root
 * (book, page, function group or single resource). The navigation commands move the selection
 * among the page nodes under tvPage.Nodes[0]. The jump, popup and sound-text commands edit or
 * remove entries in the current page's property lists and then re-render the editor.
 * ClassLib.iCurrentPage is 1-based and ties the page node at index iCurrentPage-1 to
 * eBook.arPageProp[iCurrentPage-1], and every edit sets bChange. After an edit, the RTF in rtbWord
 * is converted to tag text in rtbCode, which is passed to ThsEBookEditor as its Source.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using TD.SandBar;
using AxSeldaVia;
using PinkieControls;
using ActiveSyncModule;

namespace TalvaVik
{
	public partial class FormMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shows a context menu only for the right button. The menu depends on the clicked node's
		/// depth below the first root node: no node or a root node gets the book menu, a page gets
		/// the page menu, a function group gets its type's menu, and a resource gets the detail
		/// menu of its parent's type.
		/// </summary>
		private void tvPage_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// if right button clicked show context
			if (e.Button==System.Windows.Forms.MouseButtons.Right)
			{
				// e.X and e.Y are in tree-view coordinates and are hit-tested there; GetNodeAt
				// returns null over empty space.
				Point clickPoint = new Point(e.X, e.Y);
				TreeNode node = tvPage.GetNodeAt(clickPoint);

				// The point goes to screen coordinates and then back to this form's client
				// coordinates, because every menu is shown relative to the form, not the tree.
				Point screenPoint = tvPage.PointToScreen(clickPoint); 
				Point sourcePoint = PointToClient(screenPoint);
				if (node==null)
				{
					PopupMenuPageBook.Show(this,sourcePoint);
					return;
				}

				// Book page
				TreeNode tnBookPage = tvPage.Nodes[0];
				// Any node without a parent is a root node, so a second root node would also get
				// the book menu.
				if ( node.Parent == null )
				{
					PopupMenuPageBook.Show(this,sourcePoint);
				}
				else 
					// Page list
					if ( node.Parent == tnBookPage)
				{
					PopupMenuPage.Show(this,sourcePoint);
				}
				else 
					// Function
					if ( node.Parent.Parent == tnBookPage)
				{
					// The prefixes do not overlap, so at most one of these menus opens. A node
					// whose text matches none of them opens nothing.
					if (node.Text.StartsWith("Jump")) PopupMenuJumpPage.Show(this,sourcePoint);
					if (node.Text.StartsWith("Popup")) PopupMenuPopup.Show(this,sourcePoint);
					if (node.Text.StartsWith("Sound Text")) PopupMenuSoundText.Show(this,sourcePoint);
					if (node.Text.StartsWith("Sound page")) PopupMenuSoundPage.Show(this,sourcePoint);
					if (node.Text.StartsWith("Image")) PopupMenuImage.Show(this,sourcePoint);
				}
				else
					// Resource
					if ( node.Parent.Parent.Parent == tnBookPage)
				{
					// The resource menu is chosen by the parent group's prefix. No detail menu is
					// listed for a "Sound page" group, so its children open nothing.
					if (node.Parent.Text.StartsWith("Jump")) PopupMenuJumpPageDetail.Show(this,sourcePoint);
					if (node.Parent.Text.StartsWith("Popup")) PopupMenuPopupDetail.Show(this,sourcePoint);
					if (node.Parent.Text.StartsWith("Sound Text")) PopupMenuSoundTextDetail.Show(this,sourcePoint);
					if (node.Parent.Text.StartsWith("Image")) PopupMenuImageDetail.Show(this,sourcePoint);
				}				
			}
		}

		private void mnuExpandThisPage_Click(object sender, System.EventArgs e)
		{
			// Acts on tvPage.SelectedNode, which the MouseUp handler above reads but does not
			// change.
			tvPage.SelectedNode.ExpandAll();
		}

		private void mnuCollapseThisPage_Click(object sender, System.EventArgs e)
		{
			tvPage.SelectedNode.Collapse();	
		}

		private void btnFirstPage_Activate(object sender, System.EventArgs e)
		{
			PageFirstPage();
		}

		private void mnuFirstPage_Click(object sender, System.EventArgs e)
		{
			PageFirstPage();
		}

		/// <summary>
		/// Selects the first page node and, unlike the other moves, sets iCurrentPage itself. With
		/// no pages under the root it returns and leaves the selection and iCurrentPage as they
		/// were.
		/// </summary>
		private void PageFirstPage()
		{
			TreeNode tNode = tvPage.Nodes[0];
			if (tNode.Nodes.Count<1) return;
			tvPage.SelectedNode=tNode.Nodes[0];
			ClassLib.iCurrentPage=1;

		}

		private void btnPrevPage_Activate(object sender, System.EventArgs e)
		{
			PagePreviousPage();
		}

		private void mnPreviousPage_Click(object sender, System.EventArgs e)
		{
			PagePreviousPage();
		}

		/// <summary>
		/// Page n sits at index n-1 under the root, so the previous page is at iCurrentPage-2. For
		/// example, on page 3 this selects Nodes[1], which is page 2. The early return on page 1
		/// keeps the index from reaching -1. iCurrentPage is not changed here, only the selection.
		/// </summary>
		private void PagePreviousPage()
		{
			TreeNode treeNode = tvPage.Nodes[0];
			if (ClassLib.iCurrentPage==1)
				return;
			tvPage.SelectedNode = treeNode.Nodes[ClassLib.iCurrentPage-2];
		}

		private void btnNextPage_Activate(object sender, System.EventArgs e)
		{
			PageNextPage();
		}

		private void mnuNextPage_Click(object sender, System.EventArgs e)
		{
			PageNextPage();
		}

		/// <summary>
		/// The next page is at index iCurrentPage, because indexes are one below page numbers. For
		/// example, on page 3 of 5 this selects Nodes[3], page 4. The method stops when
		/// iCurrentPage equals ClassLib.iTotalPage, so that total must match the node count.
		/// </summary>
		private void PageNextPage()
		{
			TreeNode treeNode = tvPage.Nodes[0];
			if (ClassLib.iCurrentPage==ClassLib.iTotalPage)
				return;
			tvPage.SelectedNode = treeNode.Nodes[ClassLib.iCurrentPage];
		}

		private void btnLastPage_Activate(object sender, System.EventArgs e)
		{
			PageLastPage();
		}

		private void mnuLastPage_Click(object sender, System.EventArgs e)
		{
			PageLastPage();
		}

		/// <summary>
		/// Uses the live node count rather than ClassLib.iTotalPage; it returns when the root has
		/// no pages.
		/// </summary>
		private void PageLastPage()
		{
			TreeNode treeNode = tvPage.Nodes[0];
			if (treeNode.Nodes.Count<1) return;
			tvPage.SelectedNode = treeNode.Nodes[treeNode.Nodes.Count-1];
		}

		private void mnuPageAddNewAfterPage_Click(object sender, System.EventArgs e)
		{
			PageAddNewAfterPage();
		}

		/// <summary>
		/// Inserts a blank page right after the current one, in both the tree and eBook.arPageProp,
		/// at the same index so the two stay aligned. It then selects the new page.
		/// </summary>
		private void PageAddNewAfterPage()
		{
			bChange=true;

			// Add new page
			tvPage.BeginUpdate();
			// BeginUpdate and EndUpdate bracket the node changes so the tree redraws once.
			TreeNode tnBookPage = tvPage.Nodes[0];
			// The name uses the page count before the insert plus one, which is the new total, not
			// the new position. For example, with 5 pages and page 2 current, a node named "Page
			// #6" goes in at index 2 and becomes the third page. Other pages keep their names.
			TreeNode tnPageNo = new TreeNode("Page #" + (tnBookPage.Nodes.Count+1), 1, 1);
			tnBookPage.Nodes.Insert(ClassLib.iCurrentPage, tnPageNo);

			// Add new sound 
			TreeNode tnPageSound = new TreeNode( "Sound page (None)", 3, 3 );
			// Every new page starts with one "Sound page (None)" child, which is the prefix the
			// MouseUp handler tests for.
			tnPageNo.Nodes.Add( tnPageSound );
			tvPage.EndUpdate();

			// Add page proerty
			ClassPageProperty pageProp=new ClassPageProperty();
			// The four lists start empty rather than null, because the edit and delete handlers
			// index into them and enumerate them.
			pageProp.szAryJumpPage=new ArrayList();
			pageProp.szAryPopupText=new ArrayList();
			pageProp.szArySoundFile=new ArrayList();
			pageProp.szAryImageFile=new ArrayList();

			// Update attribute page new
			pageProp.szTitle="Page #" + tnBookPage.Nodes.Count;
			pageProp.szPageRtf="";
			pageProp.szPageData="";
			eBook.arPageProp.Insert(ClassLib.iCurrentPage,pageProp);
			// The total is refreshed from the tree before selecting, so PageNextPage sees the new
			// bound.
			ClassLib.iTotalPage=tvPage.Nodes[0].Nodes.Count;
			// Index iCurrentPage is the slot just filled, so this selects the new page.
			tnBookPage.TreeView.SelectedNode = tnBookPage.Nodes[ClassLib.iCurrentPage];
		}

		private void mnuPageDelAllJumpPage_Click(object sender, System.EventArgs e)
		{
			// Nothing changes unless the user confirms with Yes.
			if (MessageBox.Show("คำเตือน!...คุณต้องการลบทุกรายการของการ Jump page. แน่ใจหรือไม่ ?",
				"< Warning delete jump page >",MessageBoxButtons.YesNo,MessageBoxIcon.Information) == DialogResult.Yes )
			{
				bChange=true;
				// iCurrentPage is 1-based, so the current page's properties are at iCurrentPage-1.
				ClassPageProperty pageProp=(ClassPageProperty)eBook.arPageProp[ClassLib.iCurrentPage-1];
				try
				{
					foreach (ClassJumpPage oJumpPage in pageProp.szAryJumpPage)
					{
						// Only the text before the first newline is searched, so a multi-line link
						// is matched by its first line. Find returns the first match in the whole
						// box, which can be an earlier copy of the same words.
						string szTmp=oJumpPage.szSelectedText;
						int pos=szTmp.IndexOf('\n');
						if (pos>=0) szTmp=szTmp.Substring(0,pos);
						
						// Each linked text is found in the editor and set back to plain black,
						// taking away the link styling before the list is cleared. A text that is
						// no longer in the editor is passed over.
						int iFindPos=rtbWord.Find(szTmp);
						if (iFindPos<0) continue;
						rtbWord.Select(iFindPos,szTmp.Length);
						rtbWord.SelectionColor=Color.Black;
						// SelectionFont is null when the selection mixes fonts. The exception then
						// ends the loop in the catch below, which still clears the lists.
						Font currentFont=rtbWord.SelectionFont;
						rtbWord.SelectionFont=new System.Drawing.Font(currentFont.FontFamily,currentFont.Size,FontStyle.Regular);
					}

					// The list is cleared only after the loop, because clearing an ArrayList while
					// foreach walks it would make the enumerator throw.
					pageProp.szAryJumpPage.Clear();
					
					PageUpdatePageProperty();
					// Start and length both equal TextLength, which collapses the selection to the
					// end of the text so no restyled range stays selected.
					rtbWord.Select(rtbWord.TextLength,  rtbWord.TextLength);
					// The whole RTF is passed through RtfLib before the tag text is rebuilt from
					// it and handed to the viewer control.
					rtbWord.Rtf=RtfLib.ChangeRtf_DelAllJumpPage(rtbWord.Rtf);
					
					rtbCode.Text=RtfLib.RtfFormatToTagEBookFormatString(rtbWord.Rtf);
					ThsEBookEditor.Source=rtbCode.Text;
					ThsEBookEditor.Update();
					ThsEBookEditor.Refresh();
				}
				catch (Exception)
				{
				// On any failure the page's jump list and ClassLib.szAryJumpPage are still
				// emptied, but the RTF is not rewritten and the viewer is not refreshed on this
				// path.
				pageProp.szAryJumpPage.Clear();
				ClassLib.szAryJumpPage.Clear();
				PageUpdatePageProperty();
				rtbWord.Select(rtbWord.TextLength,  rtbWord.TextLength);
				}
			}
		}

		private void mnuPageExpandJumpPage_Click(object sender, System.EventArgs e)
		{
			tvPage.SelectedNode.ExpandAll();
		}

		private void mnuPageCollapseJumpPage_Click(object sender, System.EventArgs e)
		{
			tvPage.SelectedNode.Collapse();
		}

		private void mnuPageEditJumpPage_Click(object sender, System.EventArgs e)
		{
			ClassPageProperty pageProp=(ClassPageProperty)eBook.arPageProp[ClassLib.iCurrentPage-1];
			// The selected resource node's index among its siblings is used as the index into
			// szAryJumpPage. This holds only while the tree children are in the same order as the
			// list.
			int iPos=tvPage.SelectedNode.Index;
			ClassJumpPage oJumpPage=(ClassJumpPage)pageProp.szAryJumpPage[iPos];

			// The dialog is seeded with the linked text, the book and the current target.
			FormJumpPage oFormJP=new FormJumpPage(oJumpPage.szSelectedText,eBook,oJumpPage.szJumpPage);
			if (oFormJP.ShowDialog(this)==System.Windows.Forms.DialogResult.OK)
			{
				bChange=true;
				// The new target is stored as the title of the chosen page number, not as the
				// number itself.
				oJumpPage.szJumpPage=GetPageTitle(oFormJP.iSelPageNo);
				// Puts the same list object into ClassLib, so both names refer to one list from
				// here on.
				ClassLib.szAryJumpPage=pageProp.szAryJumpPage;
				// rtbWord is not changed here; the tag text and viewer are rebuilt from the same
				// RTF.
				rtbCode.Text=RtfLib.RtfFormatToTagEBookFormatString(rtbWord.Rtf);
				ThsEBookEditor.Source=rtbCode.Text;
				ThsEBookEditor.Update();
				ThsEBookEditor.Refresh();
				PageUpdatePageProperty();
			}
		}

		private void mnuPageDelJumpPage_Click(object sender, System.EventArgs e)
		{
			ClassPageProperty pageProp=(ClassPageProperty)eBook.arPageProp[ClassLib.iCurrentPage-1];
			// As in the edit handler, the node index must match the item's place in the list.
			int iPos=tvPage.SelectedNode.Index;
			ClassJumpPage oJumpPage=(ClassJumpPage)pageProp.szAryJumpPage[iPos];

			if (MessageBox.Show("คำเตือน!...คุณเลือกลบรายการของ\t\r\n\r\n" + 
				"Text : " + oJumpPage.szSelectedText + "\r\n" +
				"Jump page : " + oJumpPage.szJumpPage + "\r\n\r\n" +
				"คุณต้องการลบรายการนี้ แน่ใจหรือไม่ ?",
				"< Warning delete jump page >",MessageBoxButtons.YesNo,MessageBoxIcon.Information) == DialogResult.Yes )
			{
				bChange=true;
				// The entry is removed from the list before the confirmation text is needed again,
				// so its values were read into the message first.
				pageProp.szAryJumpPage.RemoveAt(iPos);
				PageUpdatePageProperty();
				// -------------------------
				// Fixed item font
				// -------------------------
				rtbWord.SelectionColor=Color.Black;
				// Falls back to the box's own font when the selection spans several fonts and
				// SelectionFont is null.
				Font currentFont=rtbWord.SelectionFont ?? rtbWord.Font;
				rtbWord.SelectionFont=new System.Drawing.Font(currentFont.FontFamily,currentFont.Size,FontStyle.Regular);

				// The same RtfLib routine as delete-all runs here on the whole RTF, after only one
				// entry was removed from the list.
				rtbWord.Rtf=RtfLib.ChangeRtf_DelAllJumpPage(rtbWord.Rtf);
					
				rtbCode.Text=RtfLib.RtfFormatToTagEBookFormatString(rtbWord.Rtf);
				ThsEBookEditor.Source=rtbCode.Text;
				ThsEBookEditor.Update();
				ThsEBookEditor.Refresh();
			}
		}

		private void mnuPageDelAllPopup_Click(object sender, System.EventArgs e)
		{
			if (MessageBox.Show("คำเตือน!...คุณต้องการลบทุกรายการของการ Popup text. แน่ใจหรือไม่ ?",
				"< Warning delete Popup text >",MessageBoxButtons.YesNo,MessageBoxIcon.Information) == DialogResult.Yes )
			{
				bChange=true;
				ClassPageProperty pageProp=(ClassPageProperty)eBook.arPageProp[ClassLib.iCurrentPage-1];
				try
				{
					// Unlike delete-all for jumps, the tag text and viewer are rebuilt after each
					// item found. No RtfLib pass over the RTF follows the loop.
					foreach (ClassPopupWnd oPopupText in pageProp.szAryPopupText)
					{
						string szTmp=oPopupText.szSelectedText;
						int pos=szTmp.IndexOf('\n');
						if (pos>=0) szTmp=szTmp.Substring(0,pos);

						int iFindPos=rtbWord.Find(szTmp);
						if (iFindPos<0) continue;
						rtbWord.Select(iFindPos,szTmp.Length);

						rtbWord.SelectionColor=Color.Black;
						// A null SelectionFont here ends the loop in the catch, which clears both
						// popup lists.
						Font currentFont=rtbWord.SelectionFont;
						rtbWord.SelectionFont=new System.Drawing.Font(currentFont.FontFamily,currentFont.Size,FontStyle.Regular);
					
						rtbCode.Text=RtfLib.RtfFormatToTagEBookFormatString(rtbWord.Rtf);
						ThsEBookEditor.Source=rtbCode.Text;
						ThsEBookEditor.Update();
						ThsEBookEditor.Refresh();
					}
					// The popup list is cleared after the loop ends, never inside it.
					pageProp.szAryPopupText.Clear();

					PageUpdatePageProperty();
					rtbWord.Select(rtbWord.TextLength,  rtbWord.TextLength);
				}
				catch (Exception)
				{
				// The catch empties the page list and ClassLib.szAryPopupText whether or not any
				// text was restyled.
				pageProp.szAryPopupText.Clear();
				ClassLib.szAryPopupText.Clear();
				PageUpdatePageProperty();
				rtbWord.Select(rtbWord.TextLength,  rtbWord.TextLength);
				}
			}
		}

		private void mnuPageExpandPopup_Click(object sender, System.EventArgs e)
		{
			tvPage.SelectedNode.ExpandAll();
		}

		private void mnuPageCollapsePopup_Click(object sender, System.EventArgs e)
		{
			tvPage.SelectedNode.Collapse();
		}

		private void mnuPageEditPopup_Click(object sender, System.EventArgs e)
		{
			ClassPageProperty pageProp=(ClassPageProperty)eBook.arPageProp[ClassLib.iCurrentPage-1];
			int iPos=tvPage.SelectedNode.Index;
			// The node index is used as the list index, as for jump items.
			ClassPopupWnd oPopupText=(ClassPopupWnd)pageProp.szAryPopupText[iPos];

			// The dialog gets the linked text and the current popup text. Only szPopupText is
			// copied back on OK.
			FormPopupWnd oPopupWnd=new FormPopupWnd(oPopupText.szSelectedText,oPopupText.szPopupText);
			if (oPopupWnd.ShowDialog(this)==System.Windows.Forms.DialogResult.OK)
			{
				bChange=true;
				oPopupText.szPopupText=oPopupWnd.szPopupText;
				// Puts the page's list object into ClassLib, as the jump edit handler does.
				ClassLib.szAryPopupText=pageProp.szAryPopupText;
				rtbCode.Text=RtfLib.RtfFormatToTagEBookFormatString(rtbWord.Rtf);
				ThsEBookEditor.Source=rtbCode.Text;
				ThsEBookEditor.Update();
				ThsEBookEditor.Refresh();
				PageUpdatePageProperty();
			}
		}

		private void mnuPageDelPopup_Click(object sender, System.EventArgs e)
		{
			ClassPageProperty pageProp=(ClassPageProperty)eBook.arPageProp[ClassLib.iCurrentPage-1];
			int iPos=tvPage.SelectedNode.Index;
			ClassPopupWnd oPopupText=(ClassPopupWnd)pageProp.szAryPopupText[iPos];
			
			if (MessageBox.Show("คำเตือน!...คุณเลือกลบรายการของ\t\r\n\r\n" + 
				"Text : " + oPopupText.szSelectedText + "\r\n" +
				"Popup text : " + oPopupText.szPopupText + "\r\n\r\n" +
				"คุณต้องการลบรายการนี้ แน่ใจหรือไม่ ?",
				"< Warning delete popup text >",MessageBoxButtons.YesNo,MessageBoxIcon.Information) == DialogResult.Yes )
			{
				bChange=true;
				// Only the list entry is removed. The font reset below uses the current selection,
				// and the RTF is not passed through RtfLib.
				pageProp.szAryPopupText.RemoveAt(iPos);
				PageUpdatePageProperty();
				// -------------------------
				// Fixed item font
				// -------------------------
				rtbWord.SelectionColor=Color.Black;
				// Falls back to the box font when the selection mixes fonts and SelectionFont is
				// null.
				Font currentFont=rtbWord.SelectionFont ?? rtbWord.Font;
				rtbWord.SelectionFont=new System.Drawing.Font(currentFont.FontFamily,currentFont.Size,FontStyle.Regular);
				rtbCode.Text=RtfLib.RtfFormatToTagEBookFormatString(rtbWord.Rtf);
				ThsEBookEditor.Source=rtbCode.Text;
				ThsEBookEditor.Update();
				ThsEBookEditor.Refresh();

			}
		}

		private void mnuPageDelAllSoundText_Click(object sender, System.EventArgs e)
		{
			if (MessageBox.Show("คำเตือน!...คุณต้องการลบทุกรายการของการ Sound text. แน่ใจหรือไม่ ?",
				"< Warning delete Sound text >",MessageBoxButtons.YesNo,MessageBoxIcon.Information) == DialogResult.Yes )
			{
				bChange=true;
				ClassPageProperty pageProp=(ClassPageProperty)eBook.arPageProp[ClassLib.iCurrentPage-1];
				try
				{
					// Sound-text entries live in szArySoundFile. They are restyled one by one,
					// with a re-render after each, before the list is cleared.
					foreach (ClassSoundText oSoundText in pageProp.szArySoundFile)
					{
						string szTmp=oSoundText.szSelectedText;
						int pos=szTmp.IndexOf('\n');
						if (pos>=0) szTmp=szTmp.Substring(0,pos);

						int iFindPos=rtbWord.Find(szTmp);
						if (iFindPos<0) continue;
						rtbWord.Select(iFindPos,szTmp.Length);

						rtbWord.SelectionColor=Color.Black;
						// A null SelectionFont from a mixed-font selection throws into the catch
						// below.
						Font currentFont=rtbWord.SelectionFont;
						rtbWord.SelectionFont=new System.Drawing.Font(currentFont.FontFamily,currentFont.Size,FontStyle.Regular);
						rtbCode.Text=RtfLib.RtfFormatToTagEBookFormatString(rtbWord.Rtf);
						
						ThsEBookEditor.Source=rtbCode.Text;
						ThsEBookEditor.Update();
						ThsEBookEditor.Refresh();
					}
					pageProp.szArySoundFile.Clear();

					PageUpdatePageProperty();
					rtbWord.Select(rtbWord.TextLength,  rtbWord.TextLength);

				}
				catch (Exception)
				{
				// The catch empties both the page list and ClassLib.szArySoundFile.
				pageProp.szArySoundFile.Clear();
				ClassLib.szArySoundFile.Clear();
				PageUpdatePageProperty();
				rtbWord.Select(rtbWord.TextLength,  rtbWord.TextLength);
				}
			}
		}

		private void mnuPageExpandSoundText_Click(object sender, System.EventArgs e)
		{
			tvPage.SelectedNode.ExpandAll();
		}

		private void mnuPageCollapseSoundText_Click(object sender, System.EventArgs e)
		{
			tvPage.SelectedNode.Collapse();
		}

		private void mnuPageEditSoundText_Click(object sender, System.EventArgs e)
		{
			ClassPageProperty pageProp=(ClassPageProperty)eBook.arPageProp[ClassLib.iCurrentPage-1];
			int iPos=tvPage.SelectedNode.Index;
			// Node index and list index must line up, as for the other resource types.
			ClassSoundText oSoundText=(ClassSoundText)pageProp.szArySoundFile[iPos];

			// The 1 passed with the text and file name is forwarded to the sound dialog unchanged.
			FormSoundEffect oFormSoundEffect=new FormSoundEffect(oSoundText.szSelectedText,1,oSoundText.szSoundFileName);
			if (oFormSoundEffect.ShowDialog(this)==System.Windows.Forms.DialogResult.OK)
			{
				bChange=true;
				// Only the file name chosen in the dialog is written back to the entry.
				oSoundText.szSoundFileName=oFormSoundEffect.szSoundFile;
				ClassLib.szArySoundFile=pageProp.szArySoundFile;
				rtbCode.Text=RtfLib.RtfFormatToTagEBookFormatString(rtbWord.Rtf);
				ThsEBookEditor.Source=rtbCode.Text;
				ThsEBookEditor.Update();
				ThsEBookEditor.Refresh();
				PageUpdatePageProperty();
			}
		}

		private void mnuPageDelSoundText_Click(object sender, System.EventArgs e)
		{
			ClassPageProperty pageProp=(ClassPageProperty)eBook.arPageProp[ClassLib.iCurrentPage-1];
			int iPos=tvPage.SelectedNode.Index;
			ClassSoundText oSoundText=(ClassSoundText)pageProp.szArySoundFile[iPos];

			if (MessageBox.Show("คำเตือน!...คุณเลือกลบรายการของ\t\r\n\r\n" + 
				"Text : " + oSoundText.szSelectedText + "\r\n" +
				"Sound FileName : " + oSoundText.szSoundFileName + "\r\n\r\n" +
				"คุณต้องการลบรายการนี้ แน่ใจหรือไม่ ?",
				"< Warning delete sound text >",MessageBoxButtons.YesNo,MessageBoxIcon.Information) == DialogResult.Yes )
			{
				bChange=true;
				// Removes only the list entry; the styling reset applies to the current selection.
				pageProp.szArySoundFile.RemoveAt(iPos);
				PageUpdatePageProperty();
				// -------------------------
				// Fixed item font
				// -------------------------
				rtbWord.SelectionColor=Color.Black;
				// Uses the box font when SelectionFont is null for a mixed-font selection.
				Font currentFont=rtbWord.SelectionFont ?? rtbWord.Font;
				rtbWord.SelectionFont=new System.Drawing.Font(currentFont.FontFamily,currentFont.Size,FontStyle.Regular);
				rtbCode.Text=RtfLib.RtfFormatToTagEBookFormatString(rtbWord.Rtf);
				ThsEBookEditor.Source=rtbCode.Text;
				ThsEBookEditor.Update();
				ThsEBookEditor.Refresh();
			}
		}

		/// <summary>
		/// Highlights the text in rtbWord that a resource is attached to. An index outside the list
		/// lands in the catch and shows the same error box as a failed search.
		/// </summary>
		private void SelectResourceRichText(int iType,int idx)
		{
			// iType = 0 Jump 
			//       = 1 Popup 
			//       = 2 Sound text
			// idx = Item postion in ArrayList
			int pos=-1;
			ClassPageProperty pageProp=(ClassPageProperty)eBook.arPageProp[ClassLib.iCurrentPage-1];
			try
			{
				string szTmp="";
				if (iType==0)
				{
					ClassJumpPage xJumpPage=(ClassJumpPage)pageProp.szAryJumpPage[idx];
					// The test is > 0 rather than the >= 0 used in the delete loops. A text that
					// starts with a newline is therefore searched whole instead of cut to an empty
					// string.
					if (xJumpPage.szSelectedText.IndexOf('\n')>0)
						szTmp=xJumpPage.szSelectedText.Substring(0,xJumpPage.szSelectedText.IndexOf('\n'));
					else szTmp=xJumpPage.szSelectedText;
				}
				else
					if (iType==1)
				{
					ClassPopupWnd xPopupText=(ClassPopupWnd)pageProp.szAryPopupText[idx];
					if (xPopupText.szSelectedText.IndexOf('\n')>0)
						szTmp=xPopupText.szSelectedText.Substring(0,xPopupText.szSelectedText.IndexOf('\n'));
					else szTmp=xPopupText.szSelectedText;
				}
				else
					if (iType==2)
				{
					ClassSoundText xSoundText=(ClassSoundText)pageProp.szArySoundFile[idx];
					if (xSoundText.szSelectedText.IndexOf('\n')>0)
						szTmp=xSoundText.szSelectedText.Substring(0,xSoundText.szSelectedText.IndexOf('\n'));
					else szTmp=xSoundText.szSelectedText;
				}

				// If the text is not found, Find returns -1. Selecting from -1 throws,
				// and the catch then shows the error box.
				pos=rtbWord.Find(szTmp);
				rtbWord.Select(pos,szTmp.Length);
			}
			catch (Exception)
			{
			MessageBox.Show("Error!...Cannot find resource. Please check resource.\t\r\n" ,"Error find resource",
				MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Stops and releases playback only when a channel exists. The button and sound text are
		/// hidden in every case.
		/// </summary>
		private void btnStopSound_Click(object sender, System.EventArgs e)
		{
			if (channel!=null)
			{
				channel.stop();
				// The channel is set to null before the sound is released, so a second click skips
				// the stop calls.
				channel=null;
				sound.release();
			}
			btnStopSound.Visible=txtSoundText.Visible=false;
		}
		/// <summary>
		/// Clears and rebuilds the two columns, so it can be called again without duplicating
		/// columns.
		/// </summary>
		private void InitialListViewBookProperty()
		{
			lvBook.Columns.Clear();
			lvBook.Columns.Add("Property",80,System.Windows.Forms.HorizontalAlignment.Center);
			// The value column takes the list width minus the 80-pixel property column and 4 more
			// pixels. For example, a 300-pixel list gives a 216-pixel column.
			lvBook.Columns.Add("Value",lvBook.Width-80-4,System.Windows.Forms.HorizontalAlignment.Left);
			lvBook.View=System.Windows.Forms.View.Details;
		}

		/// <summary>
		/// Rebuilds every row from eBookProp in a fixed order. The clear first lets it run after
		/// each edit without adding duplicate rows.
		/// </summary>
		private void ShowBookProperty()
		{
			lvBook.Items.Clear();

			ListViewItem item=new ListViewItem("Title");
			item.SubItems.Add(eBookProp.szTitle);
			lvBook.Items.Add(item);

			item=new ListViewItem("Category1");
			item.SubItems.Add(eBookProp.szCategory1);
			lvBook.Items.Add(item);

			item=new ListViewItem("Category2");
			item.SubItems.Add(eBookProp.szCategory2);
			lvBook.Items.Add(item);

			item=new ListViewItem("Author");
			item.SubItems.Add(eBookProp.szAuthor);
			lvBook.Items.Add(item);

			item=new ListViewItem("ISDN");
			item.SubItems.Add(eBookProp.szISDN);
			lvBook.Items.Add(item);

			item=new ListViewItem("EISDN");
			item.SubItems.Add(eBookProp.szEISDN);
			lvBook.Items.Add(item);

			item=new ListViewItem("Copyright");
			item.SubItems.Add(eBookProp.szCopyRight);
			lvBook.Items.Add(item);

			item=new ListViewItem("Award");
			item.SubItems.Add(eBookProp.szAward);
			lvBook.Items.Add(item);

			item=new ListViewItem("Publisher");
			item.SubItems.Add(eBookProp.szPublisher);
			lvBook.Items.Add(item);

			item=new ListViewItem("Year");
			item.SubItems.Add(eBookProp.szCreateYear);
			lvBook.Items.Add(item);

			item=new ListViewItem("Translator");
			item.SubItems.Add(eBookProp.szTranslator);
			lvBook.Items.Add(item);

			item=new ListViewItem("Key");
			item.SubItems.Add(eBookProp.szKey);
			lvBook.Items.Add(item);

			item=new ListViewItem("Brief");
			item.SubItems.Add(eBookProp.szBrief);
			lvBook.Items.Add(item);

			item=new ListViewItem("FileName");
			item.SubItems.Add(eBookProp.szFileName);
			lvBook.Items.Add(item);

			item=new ListViewItem("Font Name");
			item.SubItems.Add(eBookProp.szFontName);
			lvBook.Items.Add(item);

			item=new ListViewItem("Font Size");
			item.SubItems.Add(eBookProp.szFontSize);
			lvBook.Items.Add(item);
		}

		private void mnuFileBookProperty_Activate(object sender, System.EventArgs e)
		{
			EditBookProperty();
		}

		private void btnMnuEditBookProperty_Activate(object sender, System.EventArgs e)
		{
			EditBookProperty();
		}

		/// <summary>
		/// Shows the property dialog on the current eBookProp. On OK it takes the dialog's object,
		/// then refreshes the list view, the root node title, the font boxes and the key-lock
		/// status icons.
		/// </summary>
		private void EditBookProperty()
		{
			// Show Dialog edit eBook property
			FormEditEBookProperty frmP=new FormEditEBookProperty(eBookProp);
			if (frmP.ShowDialog(this)==System.Windows.Forms.DialogResult.OK)
			{
				bChange=true;
				eBookProp=frmP.eBookProp;
				ShowBookProperty();

				// Book title on root node
				tvPage.Nodes[0].Text=eBookProp.szTitle;
				// Each font box is assigned only when its text differs from the stored value.
				if(eBookProp.szFontName!=cbxFontName.ComboBox.Text)
					cbxFontName.ComboBox.Text=eBookProp.szFontName;
				if (eBookProp.szFontSize!=cbxFontSize.ComboBox.Text)
					cbxFontSize.ComboBox.Text=eBookProp.szFontSize;
				
				// Update Status bar key lock
				if(eBookProp.szKey=="")
				{
					// Icon(Type, string) loads an embedded resource named relative to this form
					// type's namespace.
					sbPanelKeyLock.Icon=new System.Drawing.Icon(this.GetType(),"UnlockKey.ico");
					sbPanelKeyLock.Text="Public eBook file";
					sbPanelPage.Icon=new System.Drawing.Icon(this.GetType(),"Doc_UnlockKey.ico");
				}
				else
				{
					sbPanelKeyLock.Icon=new System.Drawing.Icon(this.GetType(),"LockKey.ico");
					sbPanelKeyLock.Text="Product code: " + eBookProp.szKey;
					sbPanelPage.Icon=new System.Drawing.Icon(this.GetType(),"Doc_LockKey.ico");
				}				
			}

		}

		private void mnuActiveSync_Activate(object sender, System.EventArgs e)
		{
			ActiveSync_Action(null);
		}

		private void btnMnuActiveSync_Activate(object sender, System.EventArgs e)
		{
			ActiveSync_Action(null);
		}

		/// <summary>
		/// Both menu handlers pass null as the file name. frmActiveSync is passed by reference, so
		/// the module can assign the form's field.
		/// </summary>
		private void ActiveSync_Action(string szFileName)
		{
			ActiveSyncModule.ActiveSyncModule oActiveSyncLib=new ActiveSyncModule.ActiveSyncModule(szFileName);
			oActiveSyncLib.RunDlgActiveSyncModule( this, ref frmActiveSync );
		}

		/// <summary>
		/// The whole RTF is rewritten with the new size by RtfLib. The text-changed handler is then
		/// called directly, with rtbWord as sender, before the box repaints.
		/// </summary>
		private void ChangeFontSize(int iFontSize)
		{
			// ChangeFontSize 
			cbxFontSize.ComboBox.Text=iFontSize.ToString();
			rtbWord.Rtf=RtfLib.ChangeRtfFontSize(rtbWord.Rtf,iFontSize);
			rtbWord_TextChanged(rtbWord, EventArgs.Empty);
			rtbWord.Update();
		}

		/// <summary>
		/// Each of these menu items passes its own point size to ChangeFontSize.
		/// </summary>
		private void mnuWordFS_8_Click(object sender, System.EventArgs e)
		{
			ChangeFontSize(8);
		}

		private void mnuWordFS_9_Click(object sender, System.EventArgs e)
		{
			ChangeFontSize(9);
		}

		private void mnuWordFS_10_Click(object sender, System.EventArgs e)
		{
			ChangeFontSize(10);
		}

		private void mnuWordFS_12_Click(object sender, System.EventArgs e)
		{
			ChangeFontSize(12);
		}

		private void mnuWordFS_14_Click(object sender, System.EventArgs e)
		{
			ChangeFontSize(14);
		}

		private void mnuWordFS_16_Click(object sender, System.EventArgs e)
		{
			ChangeFontSize(16);
		}

		private void mnuWordFS_18_Click(object sender, System.EventArgs e)
		{
			ChangeFontSize(18);
		}

		private void mnuWordFS_20_Click(object sender, System.EventArgs e)
		{
			ChangeFontSize(20);
		}

		private void mnuWordFS_22_Click(object sender, System.EventArgs e)
		{
			ChangeFontSize(22);
		}

		private void mnuWordFS_24_Click(object sender, System.EventArgs e)
		{
			ChangeFontSize(24);
		}

		private void mnuWordFS_28_Click(object sender, System.EventArgs e)
		{
			ChangeFontSize(28);
		}

		private void mnuWordFS_30_Click(object sender, System.EventArgs e)
		{
			ChangeFontSize(30);
		}

		private void mnuWordFS_32_Click(object sender, System.EventArgs e)
		{
			ChangeFontSize(32);
		}

		private void mnuWordFS_36_Click(object sender, System.EventArgs e)
		{
			ChangeFontSize(36);
		}

		private void mnuWordFS_48_Click(object sender, System.EventArgs e)
		{
			ChangeFontSize(48);
		}

		private void mnuWordFS_56_Click(object sender, System.EventArgs e)
		{
			ChangeFontSize(56);
		}

		private void mnuWordFS_72_Click(object sender, System.EventArgs e)
		{
			ChangeFontSize(72);
		}

		/// <summary>
		/// The try with an empty catch swallows any exception from the move, for example an index
		/// out of range when iCurrentPage does not match the tree. The toolbar and menu versions do
		/// not catch.
		/// </summary>
		private void picPrevPage_Click(object sender, System.EventArgs e)
		{
			try
			{
				PagePreviousPage();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Same as the previous-page picture: any exception from PageNextPage is dropped without a
		/// message.
		/// </summary>
		private void picNextPage_Click(object sender, System.EventArgs e)
		{
			try
			{
			PageNextPage();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// The menu item and the toolbar button both call the same insert routine.
		/// </summary>
		private void mnuWordInsNewPage_Click(object sender, System.EventArgs e)
		{
			WordInsertNewPageAfterText();
		}

		private void btnWordInsNewPageAfter_Activate(object sender, System.EventArgs e)
		{
			WordInsertNewPageAfterText();
		}

	}
}
