/*
 * Opens a book file and links selected text on the current page to a jump target, popup text or
 * sound, keeping three views of each page in step: the rich-text box rtbWord, the tag text in
 * rtbCode produced by RtfLib, and the ThsEBookEditor control whose Source is set from rtbCode.
 * Opening deserializes the file with BinaryFormatter. LoadEBookFile then fills eBookProp,
 * eBook.arPageProp and the static ClassLib lists from the first page, and PageUpdatePageProperty
 * rebuilds the tree view from eBook.arPageProp. Each link action edits the current page's list and
 * the matching ClassLib list, then assigns that ClassLib list back to the page, so both refer to
 * one ArrayList afterwards. Page numbers are 1-based, so ClassLib.iCurrentPage - 1 indexes
 * arPageProp, and the link actions and image insertion set bChange, which the next open checks.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;

using AxSeldaVia;
using TD.Eyefinder;
using ControlVault;

namespace TalvaVik
{
	public partial class FormMain : System.Windows.Forms.Form
	{
		// Open a book file
		private void FileOpenEBook_Action()
		{
			// Any failure below ends in the outer catch, which shows the exception text; this
			// includes a file that cannot be read or deserialized, or a book with no pages. State
			// changed before the failure is not rolled back.
			try
			{
				// Answering No skips the save and the open still goes ahead; the save is passed 1
				// when bNewFile is set and 0 otherwise.
				if (bChange) // ถ้ามีการเปลี่ยนแปลงข้อความ หรือ page แสดงให้เห็น
				{
					if (MessageBox.Show("ข้อมูลมีการเปลี่ยนแปลง คุณต้องการบันทึกข้อมูลก่อนเปิดไฟล์ใหม่หรือไม่ ?", "Warning change data",  MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						FileSaveEBook_Action( bNewFile ? 1 : 0);
					}
				}

				// The dialog starts in a "My eBooks" folder under the user's Personal folder;
				// cancelling leaves the current book and both flags untouched.
				openEBookFileDlg.InitialDirectory = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\My eBooks";
				if (openEBookFileDlg.ShowDialog(this)==DialogResult.OK)
				{
					bNewFile = bChange = false;
					SaveBookFileNameToRegistry(openEBookFileDlg.FileName);
			
					// The static per-page lists and the old page list are emptied before the new
					// file is read.
					ClassLib.szAryImageFile.Clear();
					ClassLib.szAryJumpPage.Clear();
					ClassLib.szAryPopupText.Clear();
					ClassLib.szArySoundFile.Clear();
					if (eBook != null) eBook.arPageProp.Clear();
				
					this.rtbCode.Clear();
					// The book's folder is kept with a trailing backslash and is made the current
					// directory before loading and before preview refreshes.
					ClassLib.szFilePath = System.IO.Path.GetDirectoryName(openEBookFileDlg.FileName) + "\\"; 
					this.Text = szCaptionProgram + " - " + openEBookFileDlg.FileName;

					EBookFileFormat eBookFile = null;
					
					// A fresh, empty eBook replaces the old one before deserializing, so a file
					// that fails to load leaves an empty book rather than the previous one.
					eBook = new ClassEBookFile();
					eBook.arPageProp = new System.Collections.ArrayList();

					System.IO.Stream stream = System.IO.File.Open(openEBookFileDlg.FileName, System.IO.FileMode.Open);
					BinaryFormatter formatter = new BinaryFormatter();      
					// The binder takes part in mapping the type names stored in the file to types
					// during Deserialize.
					formatter.Binder = new EBookFileBinder();
					try
					{
						eBookFile = (EBookFileFormat)formatter.Deserialize(stream);
					}
					finally
					{
						// Closing in finally releases the file even when Deserialize throws; the
						// exception still reaches the outer catch.
						stream.Close();
					}
					
					// Recover using directory
					if (ClassLib.szFilePath != null) System.IO.Directory.SetCurrentDirectory(ClassLib.szFilePath);
					
					// Order matters: LoadEBookFile sets eBookProp and eBook.arPageProp, which
					// PageUpdatePageProperty reads to rebuild the tree.
					LoadEBookFile(eBookFile);
					PageUpdatePageProperty();
					ShowBookProperty();
					// PageUpdatePageProperty ends with ExpandAll, so collapsing everything and
					// reopening only the root leaves just the page titles visible.
					this.tvPage.CollapseAll();
					this.tvPage.Nodes[0].Expand();		
					
					this.ChangeFontSize(ClassLib.iBookFontSize);
					// The editor control gets twice the book font size, e.g. 10 becomes 20.
					this.ThsEBookEditor.ChangeFontAndSize(ClassLib.szBookFontName, ClassLib.iBookFontSize * 2);
					this.ThsEBookEditor.Update();
					this.ThsEBookEditor.Refresh();
			
					// The size menu is a ladder of upper bounds tested from eSmallest up: the
					// first bound the size does not exceed picks the checked item, and sizes above
					// eBigger check Biggest. Each branch clears the other five items, so exactly
					// one stays checked.
					if (ClassLib.iBookFontSize <= (int)eFontSize.eSmallest)
					{
						this.mnuTextSizeSmallest.Checked = true;
						this.mnuTextSizeBiggest.Checked = this.mnuTextSizeBigger.Checked = this.mnuTextSizeBig.Checked = this.mnuTextSizeNormal.Checked = this.mnuTextSizeSmall.Checked = false;
					}
					else if (ClassLib.iBookFontSize <= (int)eFontSize.eSmaller)
					{
						this.mnuTextSizeSmall.Checked = true;
						this.mnuTextSizeBiggest.Checked = this.mnuTextSizeBigger.Checked = this.mnuTextSizeBig.Checked = this.mnuTextSizeNormal.Checked = this.mnuTextSizeSmallest.Checked = false;
					}
					else if (ClassLib.iBookFontSize <= (int)eFontSize.eNormal)
					{
						this.mnuTextSizeNormal.Checked = true;
						this.mnuTextSizeBiggest.Checked = this.mnuTextSizeBigger.Checked = this.mnuTextSizeBig.Checked = this.mnuTextSizeSmall.Checked = this.mnuTextSizeSmallest.Checked = false;
					}
					else if (ClassLib.iBookFontSize <= (int)eFontSize.eBig)
					{
						this.mnuTextSizeBig.Checked = true;
						this.mnuTextSizeBiggest.Checked = this.mnuTextSizeBigger.Checked = this.mnuTextSizeNormal.Checked = this.mnuTextSizeSmall.Checked = this.mnuTextSizeSmallest.Checked = false;
					}
					else if (ClassLib.iBookFontSize <= (int)eFontSize.eBigger)
					{
						this.mnuTextSizeBigger.Checked = true;
						this.mnuTextSizeBiggest.Checked = this.mnuTextSizeBig.Checked = this.mnuTextSizeNormal.Checked = this.mnuTextSizeSmall.Checked = this.mnuTextSizeSmallest.Checked = false;
					}
					else
					{
						this.mnuTextSizeBiggest.Checked = true;
						this.mnuTextSizeBigger.Checked = this.mnuTextSizeBig.Checked = this.mnuTextSizeNormal.Checked = this.mnuTextSizeSmall.Checked = this.mnuTextSizeSmallest.Checked = false;
					}
				}
			}
			catch (Exception e)
			{
				System.Diagnostics.Debug.WriteLine(e.ToString());
				MessageBox.Show(e.ToString());
			}
		}

		/// <summary>
		/// Precondition: aryPageProp must hold at least one page, since aryPageProp[0] and
		/// rootNode.Nodes[0] are read; an empty book throws here and FileOpenEBook_Action catches
		/// it.
		/// </summary>
		private void LoadEBookFile(EBookFileFormat eBookFile)
		{
			// Load header
			this.eBookProp = eBookFile.eBookProp;
			
			// Clear all data (ใน tree view) และ enable ตัวแก้ไข
			this.tvPage.Nodes.Clear();

			// เปิดให้ใช้ได้ก่อน
			tbPageProperty.Enabled = tbWordEditor1.Enabled = tbWordEditor2.Enabled = true; 

			// The save, build and book-property commands are enabled together on both the toolbar
			// and the menu.
			this.btnFileSaveBook.Enabled = this.btnFileSaveAsBook.Enabled = this.btnMnuBuildEBook.Enabled = this.btnMnuEditBookProperty.Enabled = true;
			this.mnuFileSaveBook.Enabled = this.mnuFileSaveAsBook.Enabled = this.mnuBuildEBook.Enabled = this.mnuFileBookProperty.Enabled = true;
			
			this.rtbWord.Enabled = this.rtbCode.Enabled = true;
			this.chkAutoUpdatePreview.Enabled = chkAutoUpdatePreview.Checked = true;
			
			// Update data to tree view
			tvPage.BeginUpdate();
			this.tvPage.Nodes.Clear();
			// The root shows the book title and each child is one page in file order, so child i
			// is page i + 1.
			TreeNode rootNode = new TreeNode(this.eBookProp.szTitle, 0, 0);
			this.tvPage.Nodes.Add(rootNode);
			foreach (ClassPageProperty pageProp in eBookFile.aryPageProp) rootNode.Nodes.Add(new TreeNode(pageProp.szTitle, 1, 1));
			tvPage.EndUpdate();
			tvPage.ExpandAll();

			// current page
			this.txtCurrentPage.Text = this.txtPage.Text = "1" + "/" + eBookFile.iTotalPage.ToString();
			this.headCtrlEditor.Text = szCaptionEditor  + " (" + this.txtCurrentPage.Text + ") - " + rootNode.Nodes[0].Text;
			ClassLib.iCurrentPage = 1;
			this.SetCurrentBookPage(1);

			// Save book information
			ClassLib.iTotalPage = rootNode.Nodes.Count;
			// The ArrayList made on the next line is replaced at once; eBook.arPageProp ends up as
			// the same list object as the file's aryPageProp.
			eBook = new ClassEBookFile();
			eBook.arPageProp = new System.Collections.ArrayList();
			eBook.arPageProp = eBookFile.aryPageProp;
			
			// Show page index
			this.pbPage.Enabled = true;
			pbPage.Caption = "Page #1";
			pbPage.Minimum = 1;
			// The page bar runs from 1 to iTotalPage here; PageUpdatePageProperty later resets its
			// range to run from 0 to the page count.
			pbPage.Maximum = eBookFile.iTotalPage;
			pbPage.Value = 1;
			
			// The icons and status text are chosen by whether szKey is empty; otherwise the key
			// itself is shown as the product code.
			if (eBookProp.szKey == "") // public key
			{
				sbPanelKeyLock.Icon = new Icon(this.GetType(), "UnlockKey.ico");
				sbPanelKeyLock.Text = "Public eBook file";
				sbPanelPage.Icon = new Icon(this.GetType(), "Doc_UnlockKey.ico");
			}
			else // normal key
			{
				sbPanelKeyLock.Icon = new Icon(this.GetType(), "LockKey.ico");
				sbPanelKeyLock.Text = "Product code: " + eBookProp.szKey;
				sbPanelPage.Icon = new Icon(this.GetType(), "Doc_LockKey.ico");
			}

			dockCtrlWordEditor.Activate();
			// iBookDefaultFontColor indexes both aryColorName here and aryColor below, so the two
			// arrays must line up entry for entry.
			cbxFontColor.ComboBox.Text = aryColorName[ClassLib.iBookDefaultFontColor];
			cbxFontName.ComboBox.Text = eBookProp.szFontName;
			cbxFontSize.ComboBox.Text = eBookProp.szFontSize;

			// Update RTB code
			this.rtbCode.Clear();

			// The font size is the combo text parsed as a float, so a size string that does not
			// parse throws.
			this.rtbWord.Font = new System.Drawing.Font(cbxFontName.ComboBox.Text, float.Parse(cbxFontSize.ComboBox.Text), FontStyle.Regular); // Save default font name, size 
			this.rtbWord.ForeColor = aryColor[ClassLib.iBookDefaultFontColor]; // Save default color

			// Only the first page is loaded into the editors. Its link lists are taken by
			// reference into ClassLib, so later edits made through ClassLib change this page's
			// lists.
			ClassPageProperty firstPage = (ClassPageProperty)eBookFile.aryPageProp[0];

			// Save to memory first
			ClassLib.szAryJumpPage = firstPage.szAryJumpPage;
			ClassLib.szAryPopupText = firstPage.szAryPopupText;
			ClassLib.szArySoundFile = firstPage.szArySoundFile;
			ClassLib.szAryImageFile = firstPage.szAryImageFile;
			
			this.rtbCode.Text = firstPage.szPageData;
			// The page RTF passes through RtfLib before reaching rtbWord. The text-changed handler
			// is then invoked directly with empty arguments.
			this.rtbWord.Rtf = RtfLib.ConvertMonoRtfToRichEditRtf(firstPage.szPageRtf);
			this.rtbWord_TextChanged(this.rtbWord, EventArgs.Empty);
			
			statusBar.Panels[1].Text =  "Page " + txtPage.Text + " : " + firstPage.szTitle;
		}

		private void ThsEBookEditor_Popup(object sender, AxSeldaVia._DThsEBookEvents_PopupEvent e)
		{
			// Shows the popup text carried by the editor control's event in a plain message box.
			MessageBox.Show("Popup text event : \r\n\r\n" + e.bstrPopup + "\r\n\r\n", "Popup text window", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void mnuWordInsImage_Click(object sender, System.EventArgs e)
		{
			WordInsertImage();
		}

		private void btnWordInsPicture_Activate(object sender, System.EventArgs e)
		{
			WordInsertImage();
		}

		/// <summary>
		/// Only 24-bit RGB bitmaps at most 220 pixels wide are accepted: a width of 220 passes and
		/// 221 is rejected. bChange is set as soon as a file is chosen, before either check runs.
		/// </summary>
		private void WordInsertImage()
		{
			OpenFileDialog openFileDlg = new OpenFileDialog ();
			openFileDlg.Title = "เลือกรูปที่ต้องการ";
			openFileDlg.Multiselect = false;
			openFileDlg.DefaultExt = "bmp";
			openFileDlg.Filter = "Bitmap 24b file (*.bmp)|*.bmp";

			if (openFileDlg.ShowDialog (this)==DialogResult.OK)
			{
				bChange = true;

				Bitmap image = new Bitmap(openFileDlg.FileName);
				if (image.PixelFormat != System.Drawing.Imaging.PixelFormat.Format24bppRgb)
				{
					MessageBox.Show("Warning!...This is support only 24 bit colors bitmap format.\r\nPlease convert to 24 bit format.", "< Error >", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
				else
				{
					if (image.Size.Width > 220)
					{
						MessageBox.Show("Warning!...Width bitmap is more than 220 pixels.\r\nPlease reduce image less than 220 pixels.", "< Error >", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					}
					else
					{
						try
						{
							// RtfLib.szPictureFileName is set before the paste and the RTF
							// conversion below.
							RtfLib.szPictureFileName = openFileDlg.FileName;

							// The clipboard carries both inserts: a newline is pasted first, then
							// the bitmap, so the picture follows a line break. Each SetDataObject
							// replaces whatever the clipboard held.
							Clipboard.SetDataObject(Environment.NewLine); // set first for keep clipboard is empty data
							DataFormats.Format fmtText = DataFormats.GetFormat(DataFormats.Text);
							if (rtbWord.CanPaste(fmtText)) rtbWord.Paste(fmtText); // first, set \r\n
							
							Clipboard.SetDataObject(image);
							DataFormats.Format fmt = DataFormats.GetFormat(DataFormats.Bitmap);
							if (rtbWord.CanPaste(fmt)) rtbWord.Paste(fmt);

							// The image record joins the ClassLib list, and that list is then
							// assigned to the current page; page 3 is arPageProp[2].
							ClassImage imageFile = new ClassImage(openFileDlg.FileName);
							ClassLib.szAryImageFile.Add(imageFile); // Store all image file to this list

							ClassPageProperty pageProp = (ClassPageProperty)(this.eBook.arPageProp[ClassLib.iCurrentPage-1]);
							pageProp.szAryImageFile = ClassLib.szAryImageFile; // Save to EBook object

							// rtbCode is regenerated from the whole RTF of rtbWord, not only from
							// the inserted picture.
							this.rtbCode.Text = RtfLib.RtfFormatToTagEBookFormatString(rtbWord.Rtf);

							// The preview is refreshed only when auto update is checked, and the
							// working directory is reset to the book folder before the control
							// gets the new source.
							if (chkAutoUpdatePreview.Checked)
							{
								if (ClassLib.szFilePath != null) System.IO.Directory.SetCurrentDirectory(ClassLib.szFilePath);
								ThsEBookEditor.Source = rtbCode.Text;
								ThsEBookEditor.Update();	
								ThsEBookEditor.Refresh();
							}
							
							// ทำให้รับรู้ข้อมูล
							this.PageUpdatePageProperty();
						}
						catch (Exception err)
						{
							MessageBox.Show(err.ToString());
						}
					}
				}
			}
		}

		private void mnuWordJumpPage_Click(object sender, System.EventArgs e)
		{
			WordJumpPage(rtbWord.SelectedText);
		}

		private void btnWordJumpPage_Activate(object sender, System.EventArgs e)
		{
			WordJumpPage(rtbWord.SelectedText);
		}

		/// <summary>
		/// The link stores the target page's title from GetPageTitle rather than its number, and
		/// ThsEBookEditor_Jump later finds the page again by that title.
		/// </summary>
		private void WordJumpPage(string szSelectedText)
		{
			if (szSelectedText == "") 
				MessageBox.Show("คำเตือน...คุณไม่ได้เลือกข้อความสำหรับการกระโดดไปยังหน้าที่ต้องการ (Jump page).\r\n\r\nโปรดเลือกข้อความที่ต้องการก่อน.\t\r\n", "< Warning >", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			else
			{
				FormJumpPage frmJump = new FormJumpPage(szSelectedText, eBook, null);
				if (frmJump.ShowDialog(this)==DialogResult.OK)
				{
					bChange = true;

					// Check selected text duplicated
					int index = 0;
					bool bFound = false;
					ClassPageProperty pageProp = (ClassPageProperty)(this.eBook.arPageProp[ClassLib.iCurrentPage - 1]);
					// The break right after the Remove calls is needed because an ArrayList
					// enumerator throws once its list changes. index counts the entries before the
					// match: a match at the third entry leaves index 2, so the replacement is
					// inserted at position 2 of ClassLib.szAryJumpPage.
					foreach (ClassJumpPage jumpData in pageProp.szAryJumpPage)
					{
						if (jumpData.szSelectedText == szSelectedText)
						{
							// Answering No returns before anything is removed, though bChange is
							// already set.
							if (MessageBox.Show("Warning!...พบข้อความที่คุณเลือก มีการกำหนดการกระโดด (Jump) แล้ว.\t\r\nคุณต้องการเปลี่ยนหน้าการกระโดด แน่ใจหรือไม่ ?", 
								"Warning Jump",  MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
								return;

							bFound = true;
							// The entry is removed from both lists; when they are the same
							// ArrayList, the second Remove finds nothing and does nothing.
							pageProp.szAryJumpPage.Remove(jumpData);
							ClassLib.szAryJumpPage.Remove(jumpData);
							break;
						}
						index++; //ครบ loop หา index ที่จะ Insert ถ้ามี duplicated
					}

					// With no earlier link for this text, the new link is appended at the end.
					ClassJumpPage jumpPage = new ClassJumpPage(szSelectedText, GetPageTitle(frmJump.iSelPageNo));
					if (!bFound)  ClassLib.szAryJumpPage.Add(jumpPage); // * Global Data
					else ClassLib.szAryJumpPage.Insert(index, jumpPage);

					pageProp.szAryJumpPage = ClassLib.szAryJumpPage;

					// Change RTB color. A selection of mixed styles has no font of its own (null); the
					// editor's font gives the name and size of the link then.
					rtbWord.SelectionColor = RtfLib.color_JumpPage;
					System.Drawing.Font cur_font = rtbWord.SelectionFont ?? rtbWord.Font;
					// The new font keeps the family and size but sets Underline as its only style,
					// so bold or italic in the selection is dropped.
					rtbWord.SelectionFont = new System.Drawing.Font(cur_font.FontFamily, cur_font.Size, FontStyle.Underline);

					this.rtbCode.Text = RtfLib.RtfFormatToTagEBookFormatString(rtbWord.Rtf);
					// Unlike image insertion, the control here is refreshed whatever the
					// auto-update box says, and the working directory is not reset.
					this.ThsEBookEditor.Source = rtbCode.Text;
					ThsEBookEditor.Update();	
					ThsEBookEditor.Refresh();

					// ทำให้รับรู้ข้อมูล
					this.PageUpdatePageProperty();
				}
			}
		}

		/// <summary>
		/// iPage is 1-based: page 1 reads arPageProp[0], and a page number outside the list throws.
		/// </summary>
		private string GetPageTitle(int iPage)
		{
			return ((ClassPageProperty)eBook.arPageProp[iPage - 1]).szTitle;
		}

		private void ThsEBookEditor_Jump(object sender, AxSeldaVia._DThsEBookEvents_JumpEvent e)
		{
			// Only with auto update checked, and only after the user agrees, is the first page
			// node whose title equals the jump text selected; if nothing matches, the selection is
			// unchanged.
			if (!chkAutoUpdatePreview.Checked) return;
			
			if (MessageBox.Show("คุณต้องการกระโดดไปยังหน้า '" + e.bstrJump + "' หรือไม่ ?", "Jump page",  MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
			{
				for (int i=0; i< tvPage.Nodes[0].Nodes.Count; i++)
					if (tvPage.Nodes[0].Nodes[i].Text == e.bstrJump)
					{
						tvPage.SelectedNode = tvPage.Nodes[0].Nodes[i];
						break;
					}
			}
		}

		private void mnuWordInsPopup_Click(object sender, System.EventArgs e)
		{
			WordPopupWindow( rtbWord.SelectedText);
		}

		private void btnWordInsPopupWnd_Activate(object sender, System.EventArgs e)
		{
			WordPopupWindow(rtbWord.SelectedText );
		}
		
		/// <summary>
		/// Follows the same steps as WordJumpPage, storing the text from FormPopupWnd and coloring
		/// the selection with RtfLib.color_PopupWnd.
		/// </summary>
		private void WordPopupWindow(string szSelectedText)
		{
			if (szSelectedText == "") 
				MessageBox.Show("คำเตือน...คุณไม่ได้เลือกข้อความสำหรับการแสดงหน้าต่าง Popup.\r\n\r\nโปรดเลือกข้อความที่ต้องการก่อน.\t\r\n", "< Warning >", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			else
			{
				FormPopupWnd frmPopup = new FormPopupWnd(szSelectedText, null);
				if (frmPopup.ShowDialog(this)==DialogResult.OK)
				{
					bChange = true;

					// Check selected text duplicated
					int index = 0;
					bool bFound = false;
					ClassPageProperty pageProp = (ClassPageProperty)(this.eBook.arPageProp[ClassLib.iCurrentPage - 1]);
					foreach (ClassPopupWnd popupData in pageProp.szAryPopupText)
					{
						if (popupData.szSelectedText == szSelectedText)
						{
							if (MessageBox.Show("Warning!...พบข้อความที่คุณเลือก มีการกำหนดข้อความอธิบาย (Popup) แล้ว.\t\r\nคุณต้องการเปลี่ยนข้อความอธิบายใหม่ แน่ใจหรือไม่ ?", 
								"Warning Popup",  MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
								return;

							bFound = true;
							pageProp.szAryPopupText.Remove(popupData);
							ClassLib.szAryPopupText.Remove(popupData);
							break;
						}
						index++; //ครบ loop หา index ที่จะ Insert ถ้ามี duplicated
					}

					// A replaced popup keeps its old position in the list through index; a new one
					// is appended.
					ClassPopupWnd popupWndInfo = new ClassPopupWnd(szSelectedText, frmPopup.szPopupText);
					if (!bFound)  ClassLib.szAryPopupText.Add(popupWndInfo); // * Global Data
					else ClassLib.szAryPopupText.Insert(index, popupWndInfo);

					pageProp.szAryPopupText = ClassLib.szAryPopupText;

					// Change RTB color
					rtbWord.SelectionColor = RtfLib.color_PopupWnd;
					System.Drawing.Font cur_font = rtbWord.SelectionFont ?? rtbWord.Font;
					rtbWord.SelectionFont = new System.Drawing.Font(cur_font.FontFamily, cur_font.Size, FontStyle.Underline);

					this.rtbCode.Text = RtfLib.RtfFormatToTagEBookFormatString(rtbWord.Rtf);
					this.ThsEBookEditor.Source = rtbCode.Text;
					ThsEBookEditor.Update();	
					ThsEBookEditor.Refresh();

					// ทำให้รับรู้ข้อมูล
					this.PageUpdatePageProperty();
				}
			}
		}

		private void btnWordInsMusic_Activate(object sender, System.EventArgs e)
		{
			WordPlayMusic(rtbWord.SelectedText);
		}

		private void mnuWordInsMusic_Click(object sender, System.EventArgs e)
		{
			WordPlayMusic(rtbWord.SelectedText);
		}

		/// <summary>
		/// Follows the same steps as WordJumpPage, storing the file name returned by
		/// FormSoundEffect and coloring the selection with RtfLib.color_SoundText.
		/// </summary>
		private void WordPlayMusic(string szSelectedText)
		{
			if (szSelectedText == "") 
				MessageBox.Show("คำเตือน...คุณไม่ได้เลือกข้อความสำหรับการเล่นเสียง Popup.\r\n\r\nโปรดเลือกข้อความที่ต้องการก่อน.\t\r\n", "< Warning >", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			else
			{
				FormSoundEffect frmSound = new FormSoundEffect(szSelectedText, 1, null);
				if (frmSound.ShowDialog(this)==DialogResult.OK)
				{
					bChange = true;

					// Check selected text duplicated
					int index = 0;
					bool bFound = false;
					ClassPageProperty pageProp = (ClassPageProperty)(this.eBook.arPageProp[ClassLib.iCurrentPage - 1]);
					foreach (ClassSoundText soundData in pageProp.szArySoundFile)
					{
						if (soundData.szSelectedText == szSelectedText)
						{
							if (MessageBox.Show("Warning!...พบข้อความที่คุณเลือก มีการกำหนดเสียง (Sound) แล้ว.\t\r\nคุณต้องการเปลี่ยนเสียงใหม่ แน่ใจหรือไม่ ?", 
								"Warning Sound",  MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
								return;

							bFound = true;
							pageProp.szArySoundFile.Remove(soundData);
							ClassLib.szArySoundFile.Remove(soundData);
							break;
						}
						index++; //ครบ loop หา index ที่จะ Insert ถ้ามี duplicated
					}

					// A replaced sound link keeps its old list position through index; a new one
					// is appended.
					ClassSoundText soundTextInfo = new ClassSoundText(szSelectedText, frmSound.szSoundFile);
					if (!bFound)  ClassLib.szArySoundFile.Add(soundTextInfo); // * Global Data
					else ClassLib.szArySoundFile.Insert(index, soundTextInfo);

					pageProp.szArySoundFile = ClassLib.szArySoundFile;

					// Change RTB color
					rtbWord.SelectionColor = RtfLib.color_SoundText;
					System.Drawing.Font cur_font = rtbWord.SelectionFont ?? rtbWord.Font;
					rtbWord.SelectionFont = new System.Drawing.Font(cur_font.FontFamily, cur_font.Size, FontStyle.Underline);

					this.rtbCode.Text = RtfLib.RtfFormatToTagEBookFormatString(rtbWord.Rtf);
					this.ThsEBookEditor.Source = rtbCode.Text;
					ThsEBookEditor.Update();	
					ThsEBookEditor.Refresh();

					// ทำให้รับรู้ข้อมูล
					this.PageUpdatePageProperty();
				}
			}
		}

		private void ThsEBookEditor_Sound(object sender, AxSeldaVia._DThsEBookEvents_SoundEvent e)
		{
			// Plays the sound named in the event through FMOD, but only with auto update checked.
			if (!chkAutoUpdatePreview.Checked) return;
			
			// Any sound still held is released and its channel stopped first, so one sound plays
			// at a time. The fields channel, sound and system are shared with the rest of the
			// form.
			if (channel != null) 
			{
				sound.release();
				channel.stop();
				channel = null;
			}
				
			FMOD.RESULT result;
			// ERRCHECK inspects the result of each FMOD call before the next one runs.
			result = system.createStream(e.bstrSound, FMOD.MODE.SOFTWARE | FMOD.MODE._2D, ref sound);
			ERRCHECK(result);
			result = system.playSound(FMOD.CHANNELINDEX.FREE, sound, false, ref channel);
			ERRCHECK(result);

			txtSoundText.Text = "Playing sound : " + System.IO.Path.GetFileName(e.bstrSound);
			btnStopSound.Visible = txtSoundText.Visible = true;
		}

		private void btnUpdatePage_Activate(object sender, System.EventArgs e)
		{
			this.PageUpdatePageProperty();
		}

		private void mnuPageUpdatePageProperty_Click(object sender, System.EventArgs e)
		{
			this.PageUpdatePageProperty();
		}

		/// <summary>
		/// Rebuilds the whole tree from eBook.arPageProp, losing any expand or collapse state.
		/// Every page gets a sound node, labelled "None" when the name is empty or null. The jump,
		/// popup, sound-text and image groups appear only for non-empty lists, with the count in
		/// the label, e.g. "Jump page (2)". Each page's four lists must be non-null, since their
		/// Count is read.
		/// </summary>
		private void PageUpdatePageProperty()
		{
			// Redraw tree view
			tvPage.Nodes.Clear(); // Clear root including child
			tvPage.BeginUpdate();

			TreeNode rootNode = new TreeNode(eBookProp.szTitle, 0, 0);
			tvPage.Nodes.Add(rootNode);

			this.pbPage.Maximum = eBook.arPageProp.Count;
			this.pbPage.Minimum = this.pbPage.Value = 0;

			int iPage = 0;
			foreach (ClassPageProperty p in eBook.arPageProp)
			{
				// The value is pre-incremented so it reaches Maximum on the last page: with 5
				// pages it steps through 1 to 5.
				this.pbPage.Value = ++iPage;
				this.pbPage.Caption = p.szTitle;
				pbPage.Refresh();
			
				TreeNode pageNode = new TreeNode(p.szTitle, 1, 1);
				rootNode.Nodes.Add(pageNode);

				// Sound node in page
				string szSoundFile = "None";
				if (p.szSoundFileName != "" && p.szSoundFileName != null) szSoundFile = System.IO.Path.GetFileName(p.szSoundFileName);
				TreeNode soundNode = new TreeNode("Sound page (" + szSoundFile + ")", 3, 3);
				pageNode.Nodes.Add(soundNode);

				// Jump node in page
				if (p.szAryJumpPage.Count != 0)
				{
					TreeNode jmpNode = new TreeNode("Jump page (" + p.szAryJumpPage.Count + ")", 4, 4);
					pageNode.Nodes.Add(jmpNode);

					foreach (ClassJumpPage jumpData in p.szAryJumpPage)
					{
						string s = "Text: " + jumpData.szSelectedText + " (Jump to: " + jumpData.szJumpPage + ")";
						jmpNode.Nodes.Add(new TreeNode(s, 8, 8));
					}
				}

				// Popup Wnd node in page
				if (p.szAryPopupText.Count != 0)
				{
					TreeNode pupNode = new TreeNode("Popup (" + p.szAryPopupText.Count + ")", 5, 5);
					pageNode.Nodes.Add(pupNode);

					foreach (ClassPopupWnd popupData in p.szAryPopupText)
					{
						string s = "Text: " + popupData.szSelectedText + " (Popup: " + popupData.szPopupText + ")";
						pupNode.Nodes.Add(new TreeNode(s, 8, 8));
					}
				}

				// Sound text node in page
				if (p.szArySoundFile.Count != 0)
				{
					TreeNode sndNode = new TreeNode("Sound Text (" + p.szArySoundFile.Count + ")", 7, 7);
					pageNode.Nodes.Add(sndNode);

					foreach (ClassSoundText data in p.szArySoundFile)
					{
						// Only the file name of each stored sound path is shown.
						string s = "Text: " + data.szSelectedText + " (Sound file: " + System.IO.Path.GetFileName(data.szSoundFileName) + ")";
						sndNode.Nodes.Add(new TreeNode(s, 8, 8));
					}
				}

				// Image node in page
				if (p.szAryImageFile.Count != 0)
				{
					TreeNode imgNode = new TreeNode("Image (" + p.szAryImageFile.Count + ")", 6, 6);
					pageNode.Nodes.Add(imgNode);
					foreach (ClassImage data in p.szAryImageFile)
					{
						string s = "Image : " + System.IO.Path.GetFileName(data.szImageFileName);
						imgNode.Nodes.Add(new TreeNode(s, 8, 8));
					}
				}
			}

			// The bar and caption are cleared once all pages are drawn.
			pbPage.Value = 0;
			pbPage.Caption = "";
			tvPage.EndUpdate();
			tvPage.ExpandAll();
		}

		private void mnuPageExpandAll_Click(object sender, System.EventArgs e)
		{
			tvPage.ExpandAll();
		}

		private void mnuPageCollapseAll_Click(object sender, System.EventArgs e)
		{
			// Collapsing everything and re-expanding the root leaves only the page titles visible.
			tvPage.CollapseAll();
			tvPage.Nodes[0].Expand();
		}

		// *** มีผลที่จะเป็น Node selected (ใช้ RightClick)
		private void tvPage_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// ถ้าเป็น Mouse right button
			if (e.Button == MouseButtons.Right) 
			{ 
				// A right click moves the selection to the node under the pointer, so later
				// commands act on that node; over empty space GetNodeAt returns null, which clears
				// the selection.
				tvPage.SelectedNode = tvPage.GetNodeAt(e.X, e.Y); 
			}
		}
	}
}
