/*
 * Starts the editor window and drives its word-editing pane. The load handler sets up syntax
 * colouring, toolbars, the FMOD sound system, two dictionary databases and registry preferences,
 * then opens a book named on the command line or shows a welcome dialog. FileNewBook_Action fills
 * eBookProp through a dialog and calls GenerateNewPage, which resets the page tree, the page list
 * in eBook and the shared ClassLib page state to a single page. Formatting, clipboard and font
 * handlers edit rtbWord, set bChange and call rtbWord_TextChanged, which mirrors the RTF into the
 * tag-format code view and, when auto-preview is on, into ThsEBookEditor. bChange is read on
 * closing to offer a save.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;
using RTBWrapper;
using ThsKernelDbDictLib;
using FMOD;
using Cursor = System.Windows.Forms.Cursor;

namespace TalvaVik
{
	public partial class FormMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// WinForms needs a single-threaded apartment on the UI thread for the clipboard and common
		/// dialogs. Run blocks until the main form closes.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.EnableVisualStyles();
			Application.DoEvents();
			Application.Run(new FormMain());
		}

        /// <summary>
        /// Order matters here. LoadConfigRegistry fills the ClassLib colours and the recent-file
        /// limit before they are copied to the controls below. The FMOD system and the dictionaries
        /// are also created before any book is opened from the command line.
        /// </summary>
        private void FormMain_Load(object sender, System.EventArgs e)
        {
            szCaptionProgram = "Norvoro eBook Editor";
            this.Text = szCaptionProgram;

            string szIcon;
            szIcon = Path.GetDirectoryName(Application.ExecutablePath) + "\\TalvaVik.ico,0";
            ClassLib.Associate(".ped", "PlakateBook.Editor", "Solnorix eBook Editor File", szIcon, Application.ExecutablePath);

            this.InitialRichCodeEditor();

            headCtrlEditor.Text = szCaptionEditor;

            // Page, editor, save and build controls stay disabled until GenerateNewPage enables
            // them for an open book.
            tbPageProperty.Enabled = tbWordEditor1.Enabled = tbWordEditor2.Enabled = false;
            btnFileSaveBook.Enabled = btnFileSaveAsBook.Enabled = btnMnuBuildEBook.Enabled = false;
            rtbWord.Enabled = rtbCode.Enabled = false;

            this.InitialWordEditorMenuBar();
            this.cbxFontColor.ComboBox.SelectedIndexChanged += new EventHandler(cbxFontColor_SelectedIndexChanged);
            this.cbxFontName.ComboBox.SelectedIndexChanged += new EventHandler(cbxFontName_SelectedIndexChanged);
            this.cbxFontSize.ComboBox.SelectedIndexChanged += new EventHandler(cbxFontSize_SelectedIndexChanged);

            ThsEBookEditor.IsCollectFile = false;

            ThsEBookEditor.IsPlaying = true;

            ClassLib.szBookFontName = ClassLib.szBookDefaultFontName;
            ClassLib.iBookFontSize = ClassLib.iBookDefaultFontSize;

            this.eBookProp = new EBookProperty();
            this.InitialListViewBookProperty();

            FMOD.RESULT result;

            // Both FMOD calls report failures through ERRCHECK, which only shows a message, so
            // loading goes on even if the sound system was not created.
            result = Factory.System_Create(ref this.system);
            ERRCHECK(result);

            // The first argument of init is FMOD's maximum channel count.
            result = this.system.init(32, FMOD.INITFLAG.NORMAL, IntPtr.Zero);
            ERRCHECK(result);

            //// Dictionary
            this.dbEngDict = new ThsDictDatabase();
            this.dbThaiDict = new ThsDictDatabase();
            string strApplication = Path.GetDirectoryName(Application.ExecutablePath) + "\\";
            // A dictionary that fails to load only gives a warning naming the executable's folder.
            // The form keeps loading without that database.
            if (!dbEngDict.Ths_LoadDictDatabase(strApplication + "EngThaiSoSethaputra.DIC"))
            {
                MessageBox.Show("Error!...Load dictionary.\t\r\n\r\nPath : " + strApplication,
                    "< Error load dictionary >", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            if (!dbThaiDict.Ths_LoadDictDatabase(strApplication + "ThaiEngSoSethaputra.DIC"))
            {
                MessageBox.Show("Error!...Load dictionary.\t\r\n\r\nPath : " + strApplication,
                    "< Error load dictionary >", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            //// load registry config windows.
            LoadConfigRegistry();

            this.tvPage.BackColor = ClassLib.clBkPageProperty;
            this.lvBook.BackColor = ClassLib.clBkBookProperty;
            this.rtbWord.BackColor = ClassLib.clBkWordEditor;
            this.iMaxRecentFile = ClassLib.iTotalRecentFiles;

            FileVersionInfo fi = FileVersionInfo.GetVersionInfo(Application.ExecutablePath);
            this.sbPanelVersion.Text = "Norvoro eBook Editor (Verion : " + fi.FileVersion + ")";

            string[] sCommandLine = System.Environment.GetCommandLineArgs();
            // GetCommandLineArgs puts the executable path at index 0, so more than one element
            // means a book path was passed.
            if (sCommandLine.Length > 1)
            {
                string szFilename = "";

                // Arguments from index 1 on are joined with single spaces so that a book path
                // containing spaces, split by the shell into several arguments, is rebuilt into
                // one path. The trailing space is trimmed before the book is opened.
                for (int i = 1; i < sCommandLine.Length; i++)
                {
                    szFilename += sCommandLine[i] + " ";
                }
                this.FileOpenEBook_Action(szFilename.Trim());
            }
            else if (ClassLib.bShowSplash)
            {
                // The welcome dialog appears only when no path was passed and the splash
                // preference is on. It is modal, so the main form waits for it to close.
                FormWelcome frmWelcome = new FormWelcome();
                frmWelcome.ShowDialog(this);
            }

            this.Focus();
            this.Activate();
        }
		/// <summary>
		/// Shows the FMOD error code and its text but neither throws nor returns a status, so
		/// callers carry on after a failure.
		/// </summary>
		private void ERRCHECK(FMOD.RESULT result)
		{
			if (result != FMOD.RESULT.OK)
			{
				MessageBox.Show("FMOD error! " + result + " - " + FMOD.Error.String(result));
			}
		}

		/// <summary>
		/// The FMOD system is closed before the save prompt. For a changed book the user is asked
		/// whether to save. Yes saves, passing 1 when the book has never been saved and 0
		/// otherwise; No discards the edits. Nothing here cancels the close.
		/// </summary>
		private void FormMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
            system.close();
            if (bChange)
            {
                if ((MessageBox.Show("ข้อมูลมีการเปลี่ยนแปลง คุณต้องการบันทึกข้อมูลก่อนการออกจากโปรแกรมหรือไม่ ?",
                    "Warning change data", MessageBoxButtons.YesNo, MessageBoxIcon.Question)) == DialogResult.Yes)
                    this.FileSaveEBook_Action((bNewFile ? 1 : 0));
            }
        }

        /// <summary>
        /// Binds the syntax colourer to the code view rtbCode. Each pattern matches a tag whose
        /// name starts with one letter, opening or closing, because .? allows one character such as
        /// a slash after the &lt;. For example, both &lt;b&gt; and &lt;/b&gt; match the green
        /// pattern. The x and c tags share one colour.
        /// </summary>
        private void InitialRichCodeEditor()
        {
            this.rtbWrapper = new cRTBWrapper();
            this.rtbWrapper.bind(this.rtbCode);

            this.rtbWrapper.rtfSyntax.add("<.?u.*>", true, true, Color.Red.ToArgb());
            this.rtbWrapper.rtfSyntax.add("<.?i.*>", true, true, Color.Blue.ToArgb());
            this.rtbWrapper.rtfSyntax.add("<.?b.*>", true, true, Color.Green.ToArgb());
            this.rtbWrapper.rtfSyntax.add("<.?j.*>", true, true, Color.DarkMagenta.ToArgb());
            this.rtbWrapper.rtfSyntax.add("<.?m.*>", true, true, Color.DarkGoldenrod.ToArgb());
			this.rtbWrapper.rtfSyntax.add("<.?x.*>", true, true, Color.OrangeRed.ToArgb());
			this.rtbWrapper.rtfSyntax.add("<.?c.*>", true, true, Color.OrangeRed.ToArgb());
        }

		/// <summary>
		/// Colour names are added in aryColorName order, and later code indexes aryColor by the
		/// same position. The two arrays must therefore stay parallel. The font list holds every
		/// installed family.
		/// </summary>
		private void InitialWordEditorMenuBar()
		{
            this.cbxFontColor.Items.Clear();
            foreach (string szColor in this.aryColorName)
                this.cbxFontColor.Items.Add(szColor);

            // Font Name
            this.cbxFontName.Items.Clear();
            foreach (System.Drawing.FontFamily fn in System.Drawing.FontFamily.Families)
            {
                this.cbxFontName.Items.Add(fn.Name);
            }

            // Font Size
            this.cbxFontSize.Items.Clear();
            foreach (int iSize in this.arySize)
                this.cbxFontSize.Items.Add(iSize);
            this.cbxFontSize.ToolTipText = "Change font size";
		}

		/// <summary>
		/// Preferences live under the machine-wide key, opened for reading. If the key is missing,
		/// it is created with defaults.
		/// </summary>
		private void LoadConfigRegistry()
		{
			//// read registry (key General)
			RegistryKey regKey =Registry.LocalMachine.OpenSubKey("SOFTWARE\\PlakateBook\\TalvaVik\\Preference\\General");
			// If anything in this block fails, the error is shown and the same defaults as a fresh
			// key are used. Examples are a missing value, whose null cannot be cast to int, or no
			// write access when creating the key.
			try 
			{
				if( regKey == null) 
				{
					////create registry key
					regKey =Registry.LocalMachine.OpenSubKey("SOFTWARE", true );
					RegistryKey regKeyChild =regKey.CreateSubKey("PlakateBook\\TalvaVik\\Preference\\General");
					// Values are stored as integers. ShowSplash uses 1 for on. Colours are ARGB
					// integers read back with Color.FromArgb, so Color.White is stored as -1
					// (0xFFFFFFFF).
					regKeyChild.SetValue("ShowSplash", 1);
					regKeyChild.SetValue("TotalRecentFiles", 5);
					regKeyChild.SetValue("ColorBkWordEditor", Color.Honeydew.ToArgb());
					regKeyChild.SetValue("ColorBkPageProperty", Color.LightYellow.ToArgb());
					regKeyChild.SetValue("ColorBkBookProperty", Color.White.ToArgb());
					regKeyChild.Close();
					
					ClassLib.bShowSplash = true;
					ClassLib.iTotalRecentFiles = 5;
					ClassLib.clBkWordEditor = Color.Honeydew;
					ClassLib.clBkPageProperty = Color.LightYellow;
					ClassLib.clBkBookProperty = Color.White;
				} 
				else 
				{
					// Any ShowSplash value other than 1 turns the splash off.
					ClassLib.bShowSplash = ((int) regKey.GetValue("ShowSplash") == 1) ? true : false;
					ClassLib.iTotalRecentFiles = (int) regKey.GetValue("TotalRecentFiles");
					ClassLib.clBkWordEditor = Color.FromArgb((int) regKey.GetValue("ColorBkWordEditor"));
					ClassLib.clBkPageProperty = Color.FromArgb((int) regKey.GetValue("ColorBkPageProperty"));
					ClassLib.clBkBookProperty = Color.FromArgb((int) regKey.GetValue("ColorBkBookProperty"));
				}
			} 
			catch (Exception e) 
			{
				MessageBox.Show("Error!...Registry Preference General Setting.\r\n\r\nError : " + e.ToString());

				ClassLib.bShowSplash = true;
				ClassLib.iTotalRecentFiles = 5;
				ClassLib.clBkWordEditor = Color.Honeydew;
				ClassLib.clBkPageProperty = Color.LightYellow;
				ClassLib.clBkBookProperty = Color.White;
			}
			// In the create branch, regKey refers to the SOFTWARE key opened for writing, so this
			// closes that key; the child key was closed above.
			if( regKey != null) regKey.Close();
		}

		#region Session File

		private void btnFileNewBook_Activate(object sender, System.EventArgs e)
		{
			FileNewBook_Action();
		}
		private void mnuFileNewBook_Activate(object sender, System.EventArgs e)
		{
			FileNewBook_Action();
		}

        /// <summary>
        /// The dialog fills eBookProp, passed by reference, and cancelling leaves the current book
        /// untouched. On OK the book is marked new and changed. The preview font is reset to the
        /// book font at size 20 and the text-size menu returns to Normal. GenerateNewPage then
        /// builds page one before the property list is shown.
        /// </summary>
        private void FileNewBook_Action()
        {
            //// Create New eBook
            FormNewBook frmNewBook = new FormNewBook(ref this.eBookProp);

            if (frmNewBook.ShowDialog(this) == DialogResult.OK)
            {
                this.bNewFile = this.bChange = true;
                this.Text = szCaptionProgram + " - Untitle";

                this.rtbWord.Text = "";
                this.rtbWord.Update();

                ThsEBookEditor.ChangeFontAndSize(ClassLib.szBookFontName, 20);
                this.ThsEBookEditor.Update();
                this.ThsEBookEditor.Refresh();
				this.mnuTextSizeNormal.Checked = true;
				this.mnuTextSizeBiggest.Checked = this.mnuTextSizeBigger.Checked = this.mnuTextSizeBig.Checked = this.mnuTextSizeSmall.Checked = this.mnuTextSizeSmallest.Checked = false;

                this.GenerateNewPage();
                this.ShowBookProperty();
                this.rtbWord.Focus();
            }
        }
		/// <summary>
		/// Resets the book to one empty page. It must run before PageAddNewPage, which assumes a
		/// title node at tvPage.Nodes[0] and a non-null eBook. The tree's root is the book title,
		/// with one child per page and a sound node under each page. Image indices 0, 1, 2 and 3
		/// mean title, page, current page and sound. eBook.arPageProp holds one ClassPageProperty
		/// per page node in the same order, so page n is element n-1.
		/// </summary>
		private void GenerateNewPage()
		{
			this.tbPageProperty.Enabled = this.tbWordEditor1.Enabled = this.tbWordEditor2.Enabled = true;
			this.btnFileSaveBook.Enabled = this.btnFileSaveAsBook.Enabled = this.btnMnuBuildEBook.Enabled = this.btnMnuEditBookProperty.Enabled = true;
			this.mnuFileSaveBook.Enabled = this.mnuFileSaveAsBook.Enabled = this.mnuBuildEBook.Enabled = this.mnuFileBookProperty.Enabled = true;
			this.rtbWord.Enabled = this.rtbCode.Enabled = true;
			this.chkAutoUpdatePreview.Enabled = true;

			//// TextBox Clean Data
			rtbWord.Text = "";
			rtbCode.Text = "";
			//// TreeView
			tvPage.BeginUpdate();
			tvPage.Nodes.Clear();

			TreeNode tnTitle = new TreeNode(this.eBookProp.szTitle, 0, 0);
			tvPage.Nodes.Add(tnTitle);

			TreeNode tnPage = new TreeNode("Page #1", 1, 1);
			tnTitle.Nodes.Add(tnPage);

			TreeNode tnSound = new TreeNode("Sound page (None)", 3, 3);
			tnPage.Nodes.Add(tnSound);
			
			tvPage.EndUpdate();
			tvPage.ExpandAll();

			//// Title Bar
			this.txtCurrentPage.Text = this.txtPage.Text = "1/1";
			this.headCtrlEditor.Text = szCaptionEditor + " (" + this.txtCurrentPage.Text + ") - Page #1";

			this.statusBar.Panels[1].Text = "Page " + this.txtPage.Text + " : Page #1";
			this.pbPage.Caption = "Page #1";
			this.pbPage.Minimum = 0;
			// The page bar starts at 0..1 with value 1; PageAddNewPage later raises its minimum to
			// 1.
			this.pbPage.Value = 1;
			this.pbPage.Maximum = 1;

			// An empty product key marks a public book and selects the unlocked icons, loaded from
			// resources embedded with this form's type. Any other key shows the locked icons and
			// the key text.
			if (this.eBookProp.szKey == "")
			{
				this.sbPanelKeyLock.Icon = new Icon(this.GetType(), "UnlockKey.ico");
				this.sbPanelKeyLock.Text = "Public eBook file";
				this.sbPanelPage.Icon = new Icon(this.GetType(), "Doc_UnlockKey.ico");
			}
			else
			{
				this.sbPanelKeyLock.Icon = new Icon(this.GetType(), "LockKey.ico");
				this.sbPanelKeyLock.Text = "Product code: " + this.eBookProp.szKey;
				this.sbPanelPage.Icon = new Icon(this.GetType(), "Doc_LockKey.ico");
			}

			// ClassLib keeps the current and total page numbers, 1-based. SetCurrentBookPage(1)
			// then highlights the first page node.
			ClassLib.iCurrentPage = ClassLib.iTotalPage = 1;
			SetCurrentBookPage(1);

			// A new ClassEBookFile replaces any previous book along with its page list.
			this.eBook = new ClassEBookFile();
			this.eBook.arPageProp = new System.Collections.ArrayList();
			// Each page owns four lists: jump targets, popup texts, sound files and image files.
			// ClassLib keeps the same four lists for the page in the editor. They are cleared
			// below so that nothing from a previous book carries over.
			ClassPageProperty pageProp = new ClassPageProperty();

			//// Jump List
			pageProp.szAryJumpPage = new System.Collections.ArrayList();
			//// Popup List
			pageProp.szAryPopupText = new System.Collections.ArrayList();
			//// Sound List
			pageProp.szArySoundFile = new System.Collections.ArrayList();
			//// Image List
			pageProp.szAryImageFile = new System.Collections.ArrayList();

			//// Current Word Editor
			ClassLib.szAryJumpPage.Clear();
			ClassLib.szAryPopupText.Clear();
			ClassLib.szArySoundFile.Clear();
			ClassLib.szAryImageFile.Clear();

			//// Set Page Property
			pageProp.szTitle = tvPage.Nodes[0].Nodes[0].Text;
			pageProp.szPageRtf = "";
			pageProp.szPageData = "";

			eBook.arPageProp.Add(pageProp);

			tnPage.Collapse();
			this.dockCtrlWordEditor.Activate();

			//// Set Format word editor page #1
			this.cbxFontColor.ComboBox.Text = this.aryColorName[ClassLib.iBookDefaultFontColor];
			this.clNormal = this.aryColor[ClassLib.iBookDefaultFontColor];

			this.cbxFontName.ComboBox.Text = this.eBookProp.szFontName;
			this.cbxFontSize.ComboBox.Text = this.eBookProp.szFontSize;

			// szFontSize must parse as a number here, and in cbxFontSize_SelectedIndexChanged as an
			// integer; otherwise Parse throws.
			rtbWord.Font = new Font(this.eBookProp.szFontName, float.Parse(this.eBookProp.szFontSize), FontStyle.Regular);
			rtbWord.ForeColor = this.aryColor[ClassLib.iBookDefaultFontColor];
		}
		
		private void btnPageNewPage_Activate(object sender, System.EventArgs e)
		{
			this.PageAddNewPage();
		}
        private void mnuPageNew_Click(object sender, System.EventArgs e)
		{
            this.PageAddNewPage();
		}
		/// <summary>
		/// Appends a page after the last one. The label number is the page count plus one, read
		/// before the node is added. After the add, Count includes the new node, so the page title
		/// repeats that number. With two pages, the node and title are both Page #3 and the bar
		/// runs 1..3 at 3. Selecting the last node moves the tree to the new page.
		/// </summary>
		private void PageAddNewPage()
		{
			this.bChange = true;

			//// TreeView
			tvPage.BeginUpdate();
			TreeNode tnTitle = tvPage.Nodes[0];
			TreeNode tnPage = new TreeNode("Page #" + (tnTitle.Nodes.Count + 1), 1, 1);
			tnTitle.Nodes.Add(tnPage);

			TreeNode tnSound = new TreeNode("Sound page (None)", 3, 3);
			tnPage.Nodes.Add(tnSound);
			tvPage.EndUpdate();

			//// Generate Page Prepertry
			ClassPageProperty pageProp = new ClassPageProperty();
			//// Jump List
			pageProp.szAryJumpPage = new System.Collections.ArrayList();
			//// Popup List
			pageProp.szAryPopupText = new System.Collections.ArrayList();
			//// Sound List
			pageProp.szArySoundFile = new System.Collections.ArrayList();
			//// Image List
			pageProp.szAryImageFile = new System.Collections.ArrayList();
			//// Set Page Property
			pageProp.szTitle = "Page #" + tnTitle.Nodes.Count;
			pageProp.szPageRtf = "";
			pageProp.szPageData = "";

			eBook.arPageProp.Add(pageProp);

			ClassLib.iTotalPage = tvPage.Nodes[0].Nodes.Count;
			this.pbPage.Enabled = true;
			this.pbPage.Caption = "Page #" + tnTitle.Nodes.Count;
			this.pbPage.Minimum = 1;
			this.pbPage.Maximum = ClassLib.iTotalPage;
			this.pbPage.Value = ClassLib.iTotalPage;

			//// focus to last node page.
			tnTitle.TreeView.SelectedNode = tnTitle.LastNode;
		}

		private void tvPage_AfterLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
		{
			// e.Label is null when the edit is cancelled; the caption then keeps the node's own text.
			this.headCtrlEditor.Text = szCaptionEditor + " (" + this.txtCurrentPage.Text + ") - " + (e.Label ?? e.Node.Text);
		}

		#endregion

		#region Session Word Editor

		/// <summary>
		/// Undo and redo use rtbWord's own history and count as a change to the book.
		/// </summary>
		private void btnWordUndo_Activate(object sender, System.EventArgs e)
		{
			this.bChange = true;
			this.rtbWord.Undo();
			this.ThsEBookEditor.Update();
			this.ThsEBookEditor.Refresh();
		}
		private void btnWordRedo_Activate(object sender, System.EventArgs e)
		{
			this.bChange = true;
			this.rtbWord.Redo();
			this.ThsEBookEditor.Update();
			this.ThsEBookEditor.Refresh();
		}

		private void btnWordNormalText_Activate(object sender, System.EventArgs e)
		{
			this.bChange = true;
			// Regular clears every style at once, unlike the toggles below. A selection of mixed
			// styles has no font of its own (null); the editor's font gives the name and size then.
			rtbWord.SelectionFont = new Font(rtbWord.SelectionFont ?? rtbWord.Font, FontStyle.Regular);
			// Called directly so the code view and the preview pick up the style change, then the
			// preview is repainted.
			this.rtbWord_TextChanged(this.rtbWord, EventArgs.Empty);
			this.ThsEBookEditor.Update();
			this.ThsEBookEditor.Refresh();
		}

		private void mnuWordFontNormal_Click(object sender, System.EventArgs e)
		{
			this.bChange = true;
			rtbWord.SelectionFont = new Font(rtbWord.SelectionFont ?? rtbWord.Font, FontStyle.Regular);
			this.rtbWord_TextChanged(this.rtbWord, EventArgs.Empty);
			this.ThsEBookEditor.Update();
			this.ThsEBookEditor.Refresh();
		}

		private void btnWordBoldText_Activate(object sender, System.EventArgs e)
		{
			this.bChange = true;
			// XOR flips only the bold bit and keeps the selection's other styles. A selection of
			// mixed styles has no font of its own (null) and no bit to flip; it stays as it is.
			if (rtbWord.SelectionFont == null) return;
			rtbWord.SelectionFont = new Font(rtbWord.SelectionFont, rtbWord.SelectionFont.Style ^ FontStyle.Bold);
			this.rtbWord_TextChanged(this.rtbWord, EventArgs.Empty);
			this.ThsEBookEditor.Update();
			this.ThsEBookEditor.Refresh();
		}

		private void mnuWordFontBold_Click(object sender, System.EventArgs e)
		{
			this.bChange = true;
			if (rtbWord.SelectionFont == null) return;
			rtbWord.SelectionFont = new Font(rtbWord.SelectionFont, rtbWord.SelectionFont.Style ^ FontStyle.Bold);
			this.rtbWord_TextChanged(this.rtbWord, EventArgs.Empty);
			this.ThsEBookEditor.Update();
			this.ThsEBookEditor.Refresh();
		}

		private void btnWordItalicText_Activate(object sender, System.EventArgs e)
		{
			this.bChange = true;
			if (rtbWord.SelectionFont == null) return;
			// Italic toggle under the same rule as bold: a Bold|Italic selection becomes Bold.
			rtbWord.SelectionFont = new Font(rtbWord.SelectionFont, rtbWord.SelectionFont.Style ^ FontStyle.Italic);
			this.rtbWord_TextChanged(this.rtbWord, EventArgs.Empty);
			this.ThsEBookEditor.Update();
			this.ThsEBookEditor.Refresh();
		}

		private void mnuWordFontItalic_Click(object sender, System.EventArgs e)
		{
			this.bChange = true;
			if (rtbWord.SelectionFont == null) return;
			rtbWord.SelectionFont = new Font(rtbWord.SelectionFont, rtbWord.SelectionFont.Style ^ FontStyle.Italic);
			this.rtbWord_TextChanged(this.rtbWord, EventArgs.Empty);
			this.ThsEBookEditor.Update();
			this.ThsEBookEditor.Refresh();
		}

		private void btnWordUnderlineText_Activate(object sender, System.EventArgs e)
		{
			this.bChange = true;
			if (rtbWord.SelectionFont == null) return;
			// Underline toggle: a Bold|Underline selection becomes Bold, and a plain one becomes
			// Underline.
			rtbWord.SelectionFont = new Font(rtbWord.SelectionFont, rtbWord.SelectionFont.Style ^ FontStyle.Underline);
			this.rtbWord_TextChanged(this.rtbWord, EventArgs.Empty);
			this.ThsEBookEditor.Update();
			this.ThsEBookEditor.Refresh();
		}

		private void mnuWordFontUnderline_Click(object sender, System.EventArgs e)
		{
			this.bChange = true;
			if (rtbWord.SelectionFont == null) return;
			rtbWord.SelectionFont = new Font(rtbWord.SelectionFont, rtbWord.SelectionFont.Style ^ FontStyle.Underline);
			this.rtbWord_TextChanged(this.rtbWord, EventArgs.Empty);
			this.ThsEBookEditor.Update();
			this.ThsEBookEditor.Refresh();
		}

		private void btnWordStrikeoutText_Activate(object sender, System.EventArgs e)
		{
			this.bChange = true;
			if (rtbWord.SelectionFont == null) return;
			// Strikeout toggle under the same XOR rule; mixed-style selections are left unchanged.
			rtbWord.SelectionFont = new Font(rtbWord.SelectionFont, rtbWord.SelectionFont.Style ^ FontStyle.Strikeout);
			this.rtbWord_TextChanged(this.rtbWord, EventArgs.Empty);
			this.ThsEBookEditor.Update();
			this.ThsEBookEditor.Refresh();
		}

		private void mnuWordStrikeout_Click(object sender, System.EventArgs e)
		{
			this.bChange = true;
			if (rtbWord.SelectionFont == null) return;
			rtbWord.SelectionFont = new Font(rtbWord.SelectionFont, rtbWord.SelectionFont.Style ^ FontStyle.Strikeout);
			this.rtbWord_TextChanged(this.rtbWord, EventArgs.Empty);
			this.ThsEBookEditor.Update();
			this.ThsEBookEditor.Refresh();
		}
		private void btnWordCut_Activate(object sender, System.EventArgs e)
		{
			this.WordCut_Action();
		}
		private void mnuWordCut_Click(object sender, System.EventArgs e)
		{
			this.WordCut_Action();
		}
		/// <summary>
		/// Toolbar and menu share these cut, copy and paste actions, so both behave alike. Each
		/// marks the book changed and repaints the preview.
		/// </summary>
		private void WordCut_Action()
		{
			this.bChange = true;
			this.rtbWord.Cut();
			this.ThsEBookEditor.Update();
			this.ThsEBookEditor.Refresh();
		}
		private void btnWordCopy_Activate(object sender, System.EventArgs e)
		{
			this.WordCopy_Action();
		}
		private void mnuWordCopy_Click(object sender, System.EventArgs e)
		{
			this.WordCopy_Action();
		}
		private void WordCopy_Action()
		{
			this.bChange = true;
			this.rtbWord.Copy();
			this.ThsEBookEditor.Update();
			this.ThsEBookEditor.Refresh();
		}
		private void btnWordPaste_Activate(object sender, System.EventArgs e)
		{
			this.WordPaste_Action();
		}
		private void mnuWordPaste_Click(object sender, System.EventArgs e)
		{
			this.WordPaste_Action();
		}
		/// <summary>
		/// Only text is pasted. When the clipboard has text, it is first put back as a plain
		/// string, so rtbWord.Paste inserts it without its source formatting. Clipboard content
		/// with no text is ignored.
		/// </summary>
		private void WordPaste_Action()
		{
			this.bChange = true;
			IDataObject iData =  Clipboard.GetDataObject();
			if(iData.GetDataPresent(DataFormats.Text))
			{
				Clipboard.SetDataObject(iData.GetData(DataFormats.Text).ToString());
				this.rtbWord.Paste();
				this.ThsEBookEditor.Update();
				this.ThsEBookEditor.Refresh();
			}
		}

		/// <summary>
		/// Colours the selection, resyncs the code view and preview, and keeps the colour in
		/// clNormal. SelectedIndex indexes aryColor directly, so it must be a valid position in
		/// that array.
		/// </summary>
		private void cbxFontColor_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.rtbWord.SelectionColor = this.aryColor[this.cbxFontColor.ComboBox.SelectedIndex];
			this.rtbWord_TextChanged(this.rtbWord, EventArgs.Empty);
			clNormal = this.aryColor[this.cbxFontColor.ComboBox.SelectedIndex];
			this.ThsEBookEditor.Update();
			this.ThsEBookEditor.Refresh();
		}
		/// <summary>
		/// Rewrites the font name across the whole RTF of rtbWord, not just the selection, and
		/// stores it in ClassLib.szBookFontName. The preview gets that font at twice
		/// ClassLib.iBookFontSize, for example 20 for a size of 10.
		/// </summary>
		private void cbxFontName_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			TD.SandBar.FlatComboBox cbx = (TD.SandBar.FlatComboBox) sender;
			ClassLib.szBookFontName = cbx.Text;
			this.rtbWord.Rtf = RtfLib.ChangeRtfFontName(rtbWord.Rtf, cbx.Text);
			this.rtbWord_TextChanged(this.rtbWord, EventArgs.Empty);
			this.rtbWord.Update();

			this.ThsEBookEditor.ChangeFontAndSize(ClassLib.szBookFontName, ClassLib.iBookFontSize*2);
			this.ThsEBookEditor.Update();
			this.ThsEBookEditor.Refresh();
		}
		/// <summary>
		/// As with the font name, the size is rewritten across the whole RTF. This handler leaves
		/// ClassLib.iBookFontSize and the preview font as they were.
		/// </summary>
		private void cbxFontSize_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			TD.SandBar.FlatComboBox cbx = (TD.SandBar.FlatComboBox) sender;
			this.rtbWord.Rtf = RtfLib.ChangeRtfFontSize(rtbWord.Rtf, int.Parse(cbx.Text));
			this.rtbWord_TextChanged(this.rtbWord, EventArgs.Empty);
			this.rtbWord.Update();
		}
		/// <summary>
		/// Central sync point for the word editor. UpdateImageDataInfo runs first. The raw RTF is
		/// then kept in edtRtfCode and RtfLib.szRtfCode and converted to the tag format shown in
		/// rtbCode. With auto-preview on, the working directory moves to the book's folder when one
		/// is known, so relative file names in the tags resolve there, and the preview takes the
		/// tag text as its source.
		/// </summary>
		private void rtbWord_TextChanged(object sender, System.EventArgs e)
		{
			this.UpdateImageDataInfo();

			this.edtRtfCode.Text = this.rtbWord.Rtf;
			RtfLib.szRtfCode = this.rtbWord.Rtf;
			this.rtbCode.Text = RtfLib.RtfFormatToTagEBookFormatString(this.rtbWord.Rtf);
			if (this.chkAutoUpdatePreview.Checked)
			{
				if (ClassLib.szFilePath != null)
					Directory.SetCurrentDirectory(ClassLib.szFilePath);

				ThsEBookEditor.Source = this.rtbCode.Text;
				this.ThsEBookEditor.Update();
				this.ThsEBookEditor.Refresh();
			}
		}
		private void rtbCode_TextChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Highlights page iPage, counted from 1. That node turns green with image 2, and every
		/// other page turns blue with image 1. For example, iPage 3 marks the node at index 2. A
		/// value outside 1..count leaves every page plain.
		/// </summary>
		private void SetCurrentBookPage(int iPage)
		{
			this.tvPage.BeginUpdate();
			for (int i=0; i<this.tvPage.Nodes[0].Nodes.Count; i++)
			{
				if (i == iPage-1)
				{
					this.tvPage.Nodes[0].Nodes[i].ForeColor = Color.Green;
					this.tvPage.Nodes[0].Nodes[i].ImageIndex = 2;
				}
				else
				{
					this.tvPage.Nodes[0].Nodes[i].ForeColor = Color.Blue;
					this.tvPage.Nodes[0].Nodes[i].ImageIndex = 1;
				}
			}
			this.tvPage.EndUpdate();
		}

		#endregion

		#region Session Page Delete
		/// <summary>
		/// Toolbar and menu share PageDeletePage, just as the new-page pair shares PageAddNewPage.
		/// </summary>
		private void btnPageDelPage_Activate(object sender, System.EventArgs e)
		{
			this.PageDeletePage();
		}
		private void mnuPageDel_Click(object sender, System.EventArgs e)
		{
			this.PageDeletePage();
		}
		#endregion
	}
}
