/*
 * Keeps the pages of an eBook project in eBook.arPageProp and shows them as child nodes under the
 * tree's first root node, with the current page held as a 1-based number in ClassLib.iCurrentPage.
 * The open page's text, RTF and resource lists live in the editors and in ClassLib while it is
 * edited. They are written back into that page's ClassPageProperty before the tree selection
 * moves, before a save and before a build, and loaded from the newly chosen page after the
 * selection moves. Saving copies images and sounds into a folder named after the project file,
 * rewrites their paths relative to it, and serializes everything with BinaryFormatter; opening
 * reads it back through a custom binder. Building saves pending changes first, then feeds each
 * page and its resources to EBookBuildLib in a fixed call order.
 */
using System;
using System.IO;
using System.Runtime;
using System.Collections;
using System.Collections.Generic;
using System.IO.IsolatedStorage;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;

namespace TalvaVik
{
	public partial class FormMain : System.Windows.Forms.Form 
	{
//--------------------------------------------------------------- Page

		private void PageDeletePage()
		{
			// With no page nodes there is nothing to delete, and the return also skips the
			// button-enable update at the end.
			if (tvPage.Nodes[0].Nodes.Count == 0) return;

			// ClassLib.iCurrentPage is 1-based while tree node and list indexes are 0-based, hence
			// the -1 here and below. The message names the page and asks the user to confirm
			// removing all of its content.
			if (MessageBox.Show("คำเตือน !...การลบหน้า '" + tvPage.Nodes[0].Nodes[ClassLib.iCurrentPage - 1].Text + "' \r\nจะทำการลบเนื้อหาของหน้านี้ทั้งหมด\r\n\r\nคุณแน่ใจหรือไม่ ?", "Delete Page", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
			{
				bChange = true;
				int iCurPage = ClassLib.iCurrentPage - 1;

				// remove node 
				tvPage.Nodes[0].Nodes[ClassLib.iCurrentPage - 1].Remove();
				// The tree node and the list entry are removed together so that node i keeps
				// matching arPageProp[i].
				eBook.arPageProp.RemoveAt(iCurPage);

				ClassPageProperty pageProperty;

				// ----- select page -----
				if (tvPage.Nodes[0].Nodes.Count == 0)
				{
					// Empty book: counters and displays are reset, and no page is loaded.
					ClassLib.iTotalPage = 0;

					txtCurrentPage.Text = txtPage.Text = "---";

					rtbWord.Clear();

					this.pbPage.Caption = "";
					this.pbPage.Minimum = 0;
					this.pbPage.Maximum = 0;
					this.pbPage.Value = 0;
				}
				else
				{
					// iCurPage held the deleted page's 0-based index and is now reused as the
					// 1-based number of the page to show, which is the page before the deleted
					// one. Example: deleting page 3 of 5 gives index 2, so page 2 is shown;
					// deleting page 1 gives 0, which becomes 1, the former page 2.
					if (iCurPage == 0) iCurPage = 1;

					ClassLib.iCurrentPage = iCurPage;

					// The remaining page's resource lists, code text and RTF are loaded into
					// ClassLib and the editors, as the tree's AfterSelect handler does.
					pageProperty = (ClassPageProperty)eBook.arPageProp[iCurPage - 1];
					ClassLib.szAryJumpPage = pageProperty.szAryJumpPage;
					ClassLib.szAryPopupText = pageProperty.szAryPopupText;
					ClassLib.szArySoundFile= pageProperty.szArySoundFile;
					ClassLib.szAryImageFile = pageProperty.szAryImageFile;
					rtbCode.Text = pageProperty.szPageData;
					rtbWord.Rtf = RtfLib.ConvertMonoRtfToRichEditRtf(pageProperty.szPageRtf);
					// The handler is called directly so that whatever it derives from the text is
					// refreshed for the loaded content.
					rtbWord_TextChanged(rtbWord, EventArgs.Empty);
				
					// If this moves the selection, the tree's select handlers run. Since
					// iCurrentPage already names this page, BeforeSelect returns without writing
					// the editors back and AfterSelect skips reloading the page.
					tvPage.SelectedNode = tvPage.Nodes[0].Nodes[iCurPage - 1];

					ClassLib.iTotalPage = tvPage.Nodes[0].Nodes.Count;

					txtCurrentPage.Text = txtPage.Text = Convert.ToString(ClassLib.iCurrentPage) + "/" + tvPage.Nodes[0].Nodes.Count.ToString();

					this.pbPage.Caption = string.Format("Page #{0} ({1})", ClassLib.iCurrentPage, GetPageTitle(ClassLib.iCurrentPage));
					this.pbPage.Minimum = 1;
					this.pbPage.Maximum = ClassLib.iTotalPage;
					this.pbPage.Value = ClassLib.iCurrentPage;
				}
			}

			// Recomputed on both branches of the confirmation, so a declined delete also refreshes
			// the button.
			btnPageDelPage.Enabled = (tvPage.Nodes[0].Nodes.Count != 0 ? true : false);
		}

		/// <summary>
		/// Any playing sound is stopped, then the editor contents are saved into the page being
		/// left. Direct children of the root are pages, their children are items of a page, and the
		/// next level holds resource entries under a group; each depth is mapped back to its page
		/// index.
		/// </summary>
		private void tvPage_BeforeSelect(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			// stop sound
			if (channel!=null) 
			{ 
				// channel is cleared after stopping so later null checks see that nothing is
				// playing.
				sound.release(); 
				channel.stop(); 
				channel = null; 
			}
			btnStopSound.Visible = txtSoundText.Visible = false;

			TreeNode rootNode = tvPage.Nodes[0];

			// The root node has no parent and is not a page, so there is nothing to save for it.
			if (e.Node.Parent == null) return;

			int selectedIndex = ClassLib.iCurrentPage - 1;

			// A click inside the page that is already current returns here without saving; the
			// editors still hold that page.
			if (e.Node.Parent == rootNode)
			{
				if ( e.Node.Index == selectedIndex ) 
					return;
			}
			else if (e.Node.Parent.Parent == rootNode)
			{
				if ( e.Node.Parent.Index == selectedIndex ) 
					return;
			}
			else if (e.Node.Parent.Parent.Parent == rootNode)
			{
				if ( e.Node.Parent.Parent.Index == selectedIndex )
					return;
			}

			// Only the entry at selectedIndex is written, taking its title from its tree node, the
			// RTF and code text from the two editors, and the resource lists from ClassLib.
			int i = 0;

			foreach( ClassPageProperty pageProperty in eBook.arPageProp)
			{
				if (selectedIndex == i)
				{
					pageProperty.szTitle = tvPage.Nodes[0].Nodes[selectedIndex].Text;
					pageProperty.szPageRtf = rtbWord.Rtf;
					pageProperty.szPageData = rtbCode.Text;
					// update change
					pageProperty.szAryJumpPage = ClassLib.szAryJumpPage;
					pageProperty.szAryPopupText = ClassLib.szAryPopupText;
					pageProperty.szArySoundFile = ClassLib.szArySoundFile;
					pageProperty.szAryImageFile = ClassLib.szAryImageFile;
				}
				i++;
			}
		}

		/// <summary>
		/// Works out the page that owns the clicked node and, for a resource entry, its kind from
		/// the group node's text prefix: Jump gives 0, Popup 1, Sound Text 2, anything else -1.
		/// Example: the second entry under a Popup group of page 3 gives iPage 2 and iResourceType
		/// 1, leading to SelectResourceRichText(1, 1).
		/// </summary>
		private void tvPage_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			int iResourceType = -1;
			TreeNode rootNode = tvPage.Nodes[0];

			if (e.Node.Parent == null) return;

			int iPage = 0;

			if (e.Node.Parent == rootNode)
			{
				iPage = e.Node.Index;
			}
			else if (e.Node.Parent.Parent == rootNode)
			{
				iPage = e.Node.Parent.Index;
			}
			else if (e.Node.Parent.Parent.Parent == rootNode)
			{
				iPage = e.Node.Parent.Parent.Index;
				if (e.Node.Parent.Text.StartsWith("Jump"))  
					iResourceType = 0;
				else if (e.Node.Parent.Text.StartsWith("Popup")) 
					iResourceType = 1;
				else if (e.Node.Parent.Text.StartsWith("Sound Text"))  
					iResourceType = 2;
				else 
					iResourceType = -1;
			}

			// The page is reloaded only when it changes; clicks within the current page keep the
			// editors as they are.
			if (ClassLib.iCurrentPage - 1 != iPage)
			{
				ClassLib.iCurrentPage = iPage + 1;

				int i = 0;
				string szTitle = "";

				foreach( ClassPageProperty pageProperty in eBook.arPageProp)
				{
					// Loads the chosen page's resource lists into ClassLib and its code text and
					// RTF into the editors, and keeps its title for the captions below.
					if (iPage == i)
					{
						// update new change
						ClassLib.szAryJumpPage = pageProperty.szAryJumpPage;
						ClassLib.szAryPopupText = pageProperty.szAryPopupText;
						ClassLib.szArySoundFile = pageProperty.szArySoundFile;
						ClassLib.szAryImageFile = pageProperty.szAryImageFile;

						rtbCode.Text = pageProperty.szPageData;
						rtbWord.Rtf = RtfLib.ConvertMonoRtfToRichEditRtf(pageProperty.szPageRtf);
						rtbWord_TextChanged(rtbWord, EventArgs.Empty);

						szTitle = pageProperty.szTitle;

						// Example: with page 2 of 5 titled Intro, the header reads the editor
						// caption followed by " (2/5) - Intro".
						this.headCtrlEditor.Text = szCaptionEditor + " (" + Convert.ToString(iPage + 1) + "/" + tvPage.Nodes[0].Nodes.Count.ToString() + ") - " + pageProperty.szTitle;
					}
					i++;
				}

				ClassLib.iTotalPage = tvPage.Nodes[0].Nodes.Count;

				SetCurrentBookPage(iPage + 1);

				txtCurrentPage.Text = txtPage.Text = ClassLib.iCurrentPage.ToString() + "/" + tvPage.Nodes[0].Nodes.Count.ToString();
				statusBar.Panels[1].Text = "Page " + txtPage.Text + " : " + szTitle;

				tvPage.Update();

				this.pbPage.Caption = string.Format("Page #{0} ({1})", ClassLib.iCurrentPage, szTitle);
				this.pbPage.Minimum = 1;
				this.pbPage.Maximum = ClassLib.iTotalPage;
				this.pbPage.Value = ClassLib.iCurrentPage;

				// The size chosen in the font-size box is applied again to the newly loaded text.
				ChangeFontSize(int.Parse(cbxFontSize.ComboBox.Text));
				// The preview is refreshed from the code text only while automatic preview is on.
				if (chkAutoUpdatePreview.Checked) ThsEBookEditor.Source = rtbCode.Text;
			}

			// select jump page
			if (iResourceType != -1)
			{
				// This runs even when the page did not change, so clicking a resource entry of the
				// current page still selects it in the text.
				SelectResourceRichText(iResourceType, e.Node.Index);
			}

			// play sound
			if (chkAutoUpdatePreview.Checked) 
			{
				// With automatic preview on, the page's own sound is played on every selection,
				// including a re-click on the current page; a sound already playing is stopped
				// first so only one plays at a time.
				ClassPageProperty page = (ClassPageProperty)eBook.arPageProp[ClassLib.iCurrentPage - 1];

				try
				{
					if (page.szSoundFileName != "" && page.bPlaySound) 
					{ 
						if (channel!=null) 
						{ 
							sound.release(); 
							channel.stop(); 
							channel = null; 
						}
						
						// The file is opened as a software-mixed 2D stream; each FMOD result is
						// passed to ERRCHECK, and any exception from these calls is reported in
						// the message box below.
						FMOD.RESULT result = system.createStream(page.szSoundFileName, FMOD.MODE.SOFTWARE|FMOD.MODE._2D, ref sound);
						ERRCHECK(result);
					
						// open sound
						result = system.playSound(FMOD.CHANNELINDEX.FREE, sound, false, ref channel);
						ERRCHECK(result);

						txtSoundText.Text = "Playing sound : " + Path.GetFileName(page.szSoundFileName);
						// The stop button and the playing label are shown only after playback has
						// started.
						btnStopSound.Visible = txtSoundText.Visible = true;
					}
				}
				catch (Exception err)
				{
					MessageBox.Show("Error!...Play sound page. Cannot play sound : " + page.szSoundFileName + "\r\n\r\nError : " + err.ToString(), "Error play sound page", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

//--------------------------------------------------------------- Build

		private void btnMnuBuildEBook_Activate(object sender, System.EventArgs e)
		{
			// The toolbar button and the menu item both run the same build.
			BuildNorvoroEBookFile();
		}

		private void mnuBuildEBook_Activate(object sender, System.EventArgs e)
		{
			BuildNorvoroEBookFile();
		}

		private void BuildNorvoroEBookFile()
		{
			// Update last page
			int selectedIndex = ClassLib.iCurrentPage - 1;
			// Writes the current page's edits back, as the tree's BeforeSelect handler does, so
			// the build includes them.
			int i = 0;

			foreach( ClassPageProperty pageProperty in eBook.arPageProp)
			{
				if (selectedIndex == i)
				{
					pageProperty.szTitle = tvPage.Nodes[0].Nodes[selectedIndex].Text;
					pageProperty.szPageRtf = rtbWord.Rtf;
					pageProperty.szPageData = rtbCode.Text;
					// update change
					pageProperty.szAryJumpPage = ClassLib.szAryJumpPage;
					pageProperty.szAryPopupText = ClassLib.szAryPopupText;
					pageProperty.szArySoundFile = ClassLib.szArySoundFile;
					pageProperty.szAryImageFile = ClassLib.szAryImageFile;
				}
				i++;
			}

			// Update data if change
			if (bChange) FileSaveEBook_Action(bNewFile ? 1 : 0);

			// Create dialog
			SaveFileDialog saveFileDlg = new SaveFileDialog();
			saveFileDlg.Title  = "Save Norvoro eBook file for reading on Pocket PC.";
			saveFileDlg.DefaultExt = "teb";
			saveFileDlg.Filter = "Norvoro eBook file (*.teb)|*.teb";

			// If a path can't be derived, the dialog falls back to a My eBooks folder in the
			// user's documents folder.
			try
			{
				saveFileDlg.InitialDirectory = Path.GetDirectoryName(eBookProp.szFileName);
				saveFileDlg.InitialDirectory = ClassLib.szFilePath;
			}
			catch (Exception)
			{
				saveFileDlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\My eBooks";
			}

			try
			{
				// The proposed output name is the project name with a .teb extension, or a fixed
				// default when that fails.
				saveFileDlg.FileName = Path.GetFileNameWithoutExtension(eBookProp.szFileName) + ".teb";
			}
			catch (Exception)
			{
				saveFileDlg.FileName = "Untitle-eBook.teb";
			}

			if (saveFileDlg.ShowDialog(this) == DialogResult.OK)
			{
				// ClassLib.szFilePath ends with a backslash, so one is appended before comparing.
				// The output must go in the project's folder; otherwise a warning says images or
				// sounds may be missing, names the source folder, and nothing is built.
				if (Path.GetDirectoryName(saveFileDlg.FileName) + @"\" != ClassLib.szFilePath)
				{
					MessageBox.Show("Error!...คุณไม่ได้สร้าง eBook ที่เดียวกับต้นฉบับ (Source file) อาจทำให้\t\r\nภาพหรือเสียงประกอบไม่ปรากฏบนไฟล์ eBook.\r\n\r\nโปรดเลือกปลายทางที่เดียวกับต้นฉบับไฟล์ก่อนการสร้าง eBook file.\r\n" + ClassLib.szFilePath + "\r\n\r\n", "Error build eBook", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else
				{ 
					try
					{
						// set eBook Property
						eBookProp.szFileName = Path.GetFileNameWithoutExtension(saveFileDlg.FileName);

						eBookProp.szFontName = this.cbxFontName.ComboBox.Text;
						eBookProp.szFontSize = ClassLib.iBookFontSize.ToString();

						ShowBookProperty();

						// create ebook file
						EBookBuildLib.EBook_Create();
					
						// EBook_Create must come before setting properties and adding pages, and
						// EBook_Build before EBook_Delete.
						EBookBuildLib.EBook_Property_Set(eBookProp.szAuthor, eBookProp.szAward, eBookProp.szBrief, eBookProp.szCategory1, 
														 eBookProp.szCategory2, eBookProp.szCopyRight, eBookProp.szEISDN, eBookProp.szFileName,
														 eBookProp.szISDN, eBookProp.szKey, eBookProp.szPublisher, eBookProp.szTitle, 
														 eBookProp.szTranslator, eBookProp.szCreateYear, eBookProp.szFontName, eBookProp.szFontSize);
						
						// For each page: its paths are converted, the page is created and titled,
						// its own sound is attached if set, the page is appended, and then the
						// files of its sound texts and images are registered as resources.
						foreach( ClassPageProperty page in eBook.arPageProp)
						{
							// change image & sound files path
							page.szPageData = ClassLib.ConvertPageDataToRelativePath(page.szPageData, eBookProp.szFileName);

							// add new page
							EBookBuildLib.Page_New(page.szTitle, page.szPageData);

							EBookBuildLib.Page_Property_Title_Set(page.szTitle);

							// add sound page
							if (page.szSoundFileName != null && page.szSoundFileName != "")
							{
								EBookBuildLib.Page_Property_SoundPath_Set(page.szSoundFileName);
								EBookBuildLib.Add_Resource_Path(page.szSoundFileName);
							}

							// add page
							EBookBuildLib.EBook_AddTail_Page();

							// Add sound file
							foreach (ClassSoundText soundText in page.szArySoundFile)
							{
								EBookBuildLib.Add_Resource_Path(soundText.szSoundFileName);
							}

							// add image files
							foreach (ClassImage image in page.szAryImageFile)
							{
								// Add_Resource_Path reports failure by returning false; the call
								// result is checked only for images, and each failed image is
								// reported on its own.
								if (!EBookBuildLib.Add_Resource_Path(image.szImageFileName)) 
									MessageBox.Show("Error!...Add resource path.\r\nFile : " + image.szImageFileName, "< Error >", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
						}

						// build ebook file
						EBookBuildLib.EBook_Build(saveFileDlg.FileName);
					
						// delete ebook file
						EBookBuildLib.EBook_Delete();

						// On success the user is asked whether to transfer the built file with
						// ActiveSync_Action.
						string szMessageBuild = "Complete!... Build EBook.\r\n{0}\r\n\r\nWould you lile to active sync eBook file to PocketPC ?\r\n";

						// active sync
						if (MessageBox.Show(string.Format(szMessageBuild, saveFileDlg.FileName), "Success", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
							ActiveSync_Action(saveFileDlg.FileName);
					}
					catch (Exception err)
					{
						// Any exception during the build is shown with its full text.
						MessageBox.Show("Error!...Cannot build EBook.\r\n\r\nError : " + err.ToString(), "< Error >", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}

		private void btnPageProperty_Activate(object sender, System.EventArgs e)
		{
			PagePropertyPage();
		}

		private void mnuPageProperty_Click(object sender, System.EventArgs e)
		{
			PagePropertyPage();
		}

		/// <summary>
		/// The property dialog is given the whole book. On OK only the current page's tree node is
		/// refreshed: its text becomes the title and its first child node is relabelled, for
		/// example "Sound page (a.mp3)", or "Sound page (None)" when no sound is set.
		/// </summary>
		private void PagePropertyPage()
		{
			FormPageProperty frmPageProperty = new FormPageProperty(eBook);
			
			if (frmPageProperty.ShowDialog(this) == DialogResult.OK)
			{
				// BeginUpdate and EndUpdate hold back redrawing while node texts change.
				tvPage.BeginUpdate();

				TreeNode rootNode = tvPage.Nodes[0];

				int i = 0;

				foreach( ClassPageProperty page in eBook.arPageProp)
				{
					if (ClassLib.iCurrentPage - 1 == i)
					{
						rootNode.Nodes[ClassLib.iCurrentPage - 1].Text = page.szTitle;
						if (page.szSoundFileName == null || page.szSoundFileName == "") 
							rootNode.Nodes[ClassLib.iCurrentPage - 1].Nodes[0].Text = "Sound page (None)";
						else 
							rootNode.Nodes[ClassLib.iCurrentPage - 1].Nodes[0].Text = "Sound page (" + Path.GetFileName(page.szSoundFileName) + ")";
					}
					i++;
				}

				tvPage.EndUpdate();
			}
		}

		private void btnRtfReload_Activate(object sender, System.EventArgs e)
		{
			// Rebuilds the formatted view from the RTF code box and refreshes the text-dependent
			// state.
			rtbWord.Rtf = RtfLib.ConvertMonoRtfToRichEditRtf(edtRtfCode.Text);
			rtbWord_TextChanged(rtbWord, EventArgs.Empty);
		}

		private void btnCodeRun_Activate(object sender, System.EventArgs e)
		{
			// Sends the code text to the preview on request, whether or not automatic preview is
			// on.
			ThsEBookEditor.Source = rtbCode.Text;
		}

		private void mnuFileSaveBook_Activate(object sender, System.EventArgs e)
		{
			// For a project not yet saved, type 1 asks for a file name; otherwise the existing
			// path is reused.
			FileSaveEBook_Action(bNewFile ? 1 : 0);

			bNewFile = false;
		}

		private void btnFileSaveBook_Activate(object sender, System.EventArgs e)
		{
			FileSaveEBook_Action(bNewFile ? 1 : 0);

			bNewFile = false;
		}

		private void mnuFileSaveAsBook_Activate(object sender, System.EventArgs e)
		{
			// Save As always asks for a file name.
			FileSaveEBook_Action(1);
		}

		private void btnFileSaveAsBook_Activate(object sender, System.EventArgs e)
		{
			FileSaveEBook_Action(1);
		}

		/// <summary>
		/// iType 1 asks for a path and moves the project folder there; any other value writes to
		/// ClassLib.szFilePath plus the stored file name. The counter starts at 1 to match the
		/// 1-based current page number.
		/// </summary>
		private void FileSaveEBook_Action(int iType)
		{
			// update current page

			int i = 1;

			foreach( ClassPageProperty pageProperty in eBook.arPageProp)
			{
				if (ClassLib.iCurrentPage == i)
				{
					pageProperty.szPageRtf = rtbWord.Rtf;
					pageProperty.szPageData = rtbCode.Text;
					pageProperty.szAryJumpPage = ClassLib.szAryJumpPage;
					pageProperty.szAryPopupText = ClassLib.szAryPopupText;
					pageProperty.szArySoundFile = ClassLib.szArySoundFile;
					pageProperty.szAryImageFile = ClassLib.szAryImageFile;
				}
				i++;
			}

			// get save file name
			string szFileName = "";

			if (iType == 1)
			{
				// The save dialog always starts in My eBooks and proposes the project name with a
				// .ped extension; cancelling returns before anything is changed.
				saveEBookFileDlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\My eBooks";
				saveEBookFileDlg.FileName = Path.GetFileNameWithoutExtension(eBookProp.szFileName) + ".ped";
				if (saveEBookFileDlg.ShowDialog(this) != DialogResult.OK) return;
			
				szFileName = saveEBookFileDlg.FileName;
				// The chosen folder, with a trailing backslash, becomes the project folder that
				// later saves and the build location check use.
				ClassLib.szFilePath = Path.GetDirectoryName(saveEBookFileDlg.FileName) + @"\";
			}
			else
				szFileName = ClassLib.szFilePath + eBookProp.szFileName;

			// Reset changed
			bChange = false;

			// Only the file name part is kept, since the folder is held in ClassLib.szFilePath.
			eBookProp.szFileName = System.IO.Path.GetFileName(szFileName);

			eBookProp.szFontName = this.cbxFontName.ComboBox.Text;
			eBookProp.szFontSize = ClassLib.iBookFontSize.ToString();

			this.Text = szCaptionProgram + " - " + szFileName;

			// The saved object carries the page list, the book properties, the page count from the
			// tree and the book font.
			EBookFileFormat eBookFile = new EBookFileFormat(eBook.arPageProp);
			eBookFile.eBookProp = eBookProp;
			eBookFile.iTotalPage = tvPage.Nodes[0].Nodes.Count;
			eBookFile.szFontName = ClassLib.szBookFontName;
			eBookFile.iFontSize = ClassLib.iBookFontSize;

			// create eBook file dir
			string szFileDir = Path.GetDirectoryName(szFileName) + @"\" + Path.GetFileNameWithoutExtension(szFileName);

			// Resources go in a folder beside the project file named after it; for
			// C:\Books\story.ped it is C:\Books\story.
			if (!Directory.Exists(szFileDir)) Directory.CreateDirectory(szFileDir);

			// save resource
			foreach( ClassPageProperty page in eBook.arPageProp)
			{
				// sound text
				if (page.szArySoundFile.Count > 0)
				{
					// A sound-text file is copied, overwriting any copy there, unless its path
					// already has the relative form story\x.wav or the absolute form inside the
					// resource folder. Its path is then set to the relative form even if the copy
					// failed. Example: C:\Media\x.wav is copied to C:\Books\story\x.wav and stored
					// as story\x.wav.
					foreach (ClassSoundText st in page.szArySoundFile)
					{
						if (st.szSoundFileName != Path.GetFileNameWithoutExtension(szFileName) + @"\" + Path.GetFileName(st.szSoundFileName))
						{
							if (st.szSoundFileName != Path.GetDirectoryName(szFileName) + @"\" + Path.GetFileNameWithoutExtension(szFileName) + @"\" + Path.GetFileName(st.szSoundFileName))
							{
								try
								{
									// copy
									File.Copy(st.szSoundFileName, szFileDir + @"\" + Path.GetFileName(st.szSoundFileName), true);
								}
								catch (Exception ex)
								{
									MessageBox.Show("Error!...Cannot copy file '" + st.szSoundFileName + "'.\r\n\r\nError : " + ex.Message, "< Error >", MessageBoxButtons.OK, MessageBoxIcon.Error);
								}
							}
						}

						// keep
						st.szSoundFileName = Path.GetFileNameWithoutExtension(szFileName) + @"\" + Path.GetFileName(st.szSoundFileName);
					}
				}
				// image
				if (page.szAryImageFile.Count > 0)
				{
					// Images follow the same copy and relative-path rule as sound-text files.
					foreach (ClassImage image in page.szAryImageFile)
					{
						if (image.szImageFileName != Path.GetFileNameWithoutExtension(szFileName) + @"\" + Path.GetFileName(image.szImageFileName))
						{
							if (image.szImageFileName != Path.GetDirectoryName(szFileName) + @"\" + Path.GetFileNameWithoutExtension(szFileName) + @"\" + Path.GetFileName(image.szImageFileName))
							{
								try
								{
									// copy
									File.Copy(image.szImageFileName, szFileDir + @"\" + Path.GetFileName(image.szImageFileName), true);
								}
								catch (Exception ex)
								{
									MessageBox.Show("Error!...Cannot copy file '" + image.szImageFileName + "'.\r\n\r\nError : " + ex.Message, "< Error >", MessageBoxButtons.OK, MessageBoxIcon.Error);
								}
							}
						}

						// keep
						image.szImageFileName = Path.GetFileNameWithoutExtension(szFileName) + @"\" + Path.GetFileName(image.szImageFileName);
					}
				}
				// sound page
				if (page.szSoundFileName != "" && page.szSoundFileName != null)
				{
					// The page's own sound follows the same rule, only when one is set.
					if (page.szSoundFileName != Path.GetFileNameWithoutExtension(szFileName) + @"\" + Path.GetFileName(page.szSoundFileName))
					{
						if (page.szSoundFileName != Path.GetDirectoryName(szFileName) + @"\" + Path.GetFileNameWithoutExtension(szFileName) + @"\" + Path.GetFileName(page.szSoundFileName))
						{
							try
							{
								// copy
								File.Copy(page.szSoundFileName, szFileDir + @"\" + Path.GetFileName(page.szSoundFileName), true);
							}
							catch (Exception ex)
							{
								MessageBox.Show("Error!...Cannot copy file '" + page.szSoundFileName + "'.\r\n\r\nError : " + ex.Message, "< Error >", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
						}
					}
					// keep
					page.szSoundFileName = Path.GetFileNameWithoutExtension(szFileName) + @"\" + Path.GetFileName(page.szSoundFileName);
				}
			}
			// The resources are now kept relative to the book's folder; it becomes the current folder,
			// as after open, so that they are found there (Mono's save dialog does not move it).
			if (ClassLib.szFilePath != null) Directory.SetCurrentDirectory(ClassLib.szFilePath);

			try
			{
				// A missing .ped extension is added to both the stored name and the path written,
				// so both name the same file.
				if (!szFileName.EndsWith((".ped"))) 
				{
					eBookProp.szFileName = eBookProp.szFileName + ".ped";
					szFileName = szFileName + ".ped";
				}

				// save to typography eBook
				Stream pedFile = File.Open(szFileName, FileMode.Create, FileAccess.Write, FileShare.Write);
				// The whole EBookFileFormat object graph is serialized; FileMode.Create replaces
				// any existing file.
				BinaryFormatter formatter = new BinaryFormatter();
				formatter.Serialize(pedFile, eBookFile);
				pedFile.Flush();
				pedFile.Close();

				ShowBookProperty();
			}
			catch (Exception err)
			{
				// Any failure while writing is shown with its full exception text.
				MessageBox.Show(err.ToString());
			}
		}

		private void mnuFileOpenBook_Activate(object sender, System.EventArgs e)
		{
			FileOpenEBook_Action();
		}

		private void btnFileOpenBook_Activate(object sender, System.EventArgs e)
		{
			FileOpenEBook_Action();
		}

		/// <summary>
		/// Unsaved changes can be saved first, then the flags and the previous book's page and
		/// resource lists are cleared before the file is read.
		/// </summary>
		private void FileOpenEBook_Action(string szBookFileName)
		{
			try
			{
				if (bChange)
				{
					if (MessageBox.Show("ข้อมูลมีการเปลี่ยนแปลง คุณต้องการบันทึกข้อมูลก่อนเปิดไฟล์ใหม่หรือไม่ ?", "Warning change data", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
						FileSaveEBook_Action(bNewFile ? 1 : 0);
				}
				bNewFile = bChange = false;

				SaveBookFileNameToRegistry(szBookFileName);

				ClassLib.szAryImageFile.Clear();
				ClassLib.szAryJumpPage.Clear();
				ClassLib.szAryPopupText.Clear();
				ClassLib.szArySoundFile.Clear();
				if (eBook != null) eBook.arPageProp.Clear();

				// The folder of the opened file becomes the project folder, with a trailing
				// backslash, used by later saves and builds.
				ClassLib.szFilePath = System.IO.Path.GetDirectoryName(szBookFileName) + @"\";

				this.Text = szCaptionProgram + " - " + szBookFileName;

				EBookFileFormat eBookFile = null;
				eBook = new ClassEBookFile();
				eBook.arPageProp = new ArrayList();

				Stream pedFile = File.Open(szBookFileName, FileMode.Open);
				BinaryFormatter formatter = new BinaryFormatter();
				// The binder resolves the type names stored in the file during deserialization.
				formatter.Binder = new EBookFileBinder();
				try
				{
					// The finally block closes the stream even when deserialization throws; that
					// exception is then reported by the outer handler.
					eBookFile = (EBookFileFormat)formatter.Deserialize(pedFile);
				}
				finally
				{
					pedFile.Close();
				}

				// Stored resource paths are relative to the project folder, so it becomes the
				// current folder before the book is loaded.
				if (ClassLib.szFilePath != null) System.IO.Directory.SetCurrentDirectory(ClassLib.szFilePath);

				LoadEBookFile(eBookFile);

				PageUpdatePageProperty();
				ShowBookProperty();

				tvPage.CollapseAll();
				tvPage.Nodes[0].Expand();

				ChangeFontSize(ClassLib.iBookFontSize);
				// The preview is given twice the book font size, so a size of 10 shows as 20.
				ThsEBookEditor.ChangeFontAndSize(ClassLib.szBookFontName, ClassLib.iBookFontSize * 2);

				ThsEBookEditor.Update();
				ThsEBookEditor.Refresh();

				// set radio font size
				if (ClassLib.iBookFontSize <= (int)eFontSize.eSmallest)
				{
					// The size is matched against rising thresholds and the first one it does not
					// exceed is checked; sizes above eBigger fall to Biggest. Each branch clears
					// the other five items, so exactly one stays checked.
					mnuTextSizeSmallest.Checked = true;
					mnuTextSizeBiggest.Checked = mnuTextSizeBigger.Checked = mnuTextSizeBig.Checked = mnuTextSizeNormal.Checked = mnuTextSizeSmall.Checked = false;
				}
				else if (ClassLib.iBookFontSize <= (int)eFontSize.eSmaller)
				{
					mnuTextSizeSmall.Checked = true;
					mnuTextSizeBiggest.Checked = mnuTextSizeBigger.Checked = mnuTextSizeBig.Checked = mnuTextSizeNormal.Checked = mnuTextSizeSmallest.Checked = false;
				}
				else if (ClassLib.iBookFontSize <= (int)eFontSize.eNormal)
				{
					mnuTextSizeNormal.Checked = true;
					mnuTextSizeBiggest.Checked = mnuTextSizeBigger.Checked = mnuTextSizeBig.Checked = mnuTextSizeSmall.Checked = mnuTextSizeSmallest.Checked = false;
				}
				else if (ClassLib.iBookFontSize <= (int)eFontSize.eBig)
				{
					mnuTextSizeBig.Checked = true;
					mnuTextSizeBiggest.Checked = mnuTextSizeBigger.Checked = mnuTextSizeNormal.Checked = mnuTextSizeSmall.Checked = mnuTextSizeSmallest.Checked = false;
				}
				else if (ClassLib.iBookFontSize <= (int)eFontSize.eBigger)
				{
					mnuTextSizeBigger.Checked = true;
					mnuTextSizeBiggest.Checked = mnuTextSizeBig.Checked = mnuTextSizeNormal.Checked = mnuTextSizeSmall.Checked = mnuTextSizeSmallest.Checked = false;
				}
				else
				{
					mnuTextSizeBiggest.Checked = true;
					mnuTextSizeBigger.Checked = mnuTextSizeBig.Checked = mnuTextSizeNormal.Checked = mnuTextSizeSmall.Checked = mnuTextSizeSmallest.Checked = false;
				}
			}
			catch (Exception err)
			{
				// Any failure during opening is shown with its full exception text.
				MessageBox.Show(err.ToString());
			}
		}
	}
}
