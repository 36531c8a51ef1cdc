namespace TalvaVik
{
	public partial class FormMain : System.Windows.Forms.Form
	{
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormMain));
			this.statusBar = new System.Windows.Forms.StatusBar();
			this.sbPanelVersion = new System.Windows.Forms.StatusBarPanel();
			this.sbPanelPage = new System.Windows.Forms.StatusBarPanel();
			this.sbPanelKeyLock = new System.Windows.Forms.StatusBarPanel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.pbPage = new ExtendedDotNET.Controls.Progress.ProgressBar();
			this.panelProperty = new System.Windows.Forms.Panel();
			this.dockProperty = new TD.SandDock.DocumentContainer();
			this.dockCtrlPageProperty = new TD.SandDock.DockControl();
			this.tvPage = new System.Windows.Forms.TreeView();
			this.imgPage = new System.Windows.Forms.ImageList(this.components);
			this.tbPageProperty = new TD.SandBar.ToolBar();
			this.btnPageNewPage = new TD.SandBar.ButtonItem();
			this.btnPageDelPage = new TD.SandBar.ButtonItem();
			this.btnPageProperty = new TD.SandBar.ButtonItem();
			this.btnUpdatePage = new TD.SandBar.ButtonItem();
			this.btnFirstPage = new TD.SandBar.ButtonItem();
			this.btnPrevPage = new TD.SandBar.ButtonItem();
			this.txtCurrentPage = new TD.SandBar.LabelItem();
			this.btnNextPage = new TD.SandBar.ButtonItem();
			this.btnLastPage = new TD.SandBar.ButtonItem();
			this.dockCtrlBookProperty = new TD.SandDock.DockControl();
			this.lvBook = new System.Windows.Forms.ListView();
			this.toolBarBookProperty = new TD.SandBar.ToolBar();
			this.btnMnuEditBookProperty = new TD.SandBar.ButtonItem();
			this.headerControl1 = new TD.Eyefinder.HeaderControl();
			this.mnuPageNew = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.mnuPageFirst = new System.Windows.Forms.MenuItem();
			this.mnuPagePrev = new System.Windows.Forms.MenuItem();
			this.mnuPageNext = new System.Windows.Forms.MenuItem();
			this.mnuPageLast = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.mnuPageUpdatePageProperty = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.sandBarManager1 = new TD.SandBar.SandBarManager();
			this.leftSandBarDock = new TD.SandBar.ToolBarContainer();
			this.rightSandBarDock = new TD.SandBar.ToolBarContainer();
			this.PreviewPPCWnd = new TD.SandBar.ContainerBar();
			this.containerBarClientPanel2 = new TD.SandBar.ContainerBarClientPanel();
			this.ThsEBookEditor = new AxSeldaVia.AxThsEBook();
			this.picMarkBookArea = new System.Windows.Forms.PictureBox();
			this.txtPage = new System.Windows.Forms.Label();
			this.picNextPage = new System.Windows.Forms.PictureBox();
			this.picPrevPage = new System.Windows.Forms.PictureBox();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.panel4 = new System.Windows.Forms.Panel();
			this.chkAutoUpdatePreview = new System.Windows.Forms.CheckBox();
			this.txtSoundText = new System.Windows.Forms.Label();
			this.btnStopSound = new PinkieControls.ButtonXP();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.dropDownMnuBookmark = new TD.SandBar.DropDownMenuItem();
			this.mnuShowBookmark = new TD.SandBar.MenuButtonItem();
			this.mnuHideBookmark = new TD.SandBar.MenuButtonItem();
			this.dropDownMenuTextSize = new TD.SandBar.DropDownMenuItem();
			this.mnuTextSizeBiggest = new TD.SandBar.MenuButtonItem();
			this.mnuTextSizeBigger = new TD.SandBar.MenuButtonItem();
			this.mnuTextSizeBig = new TD.SandBar.MenuButtonItem();
			this.mnuTextSizeNormal = new TD.SandBar.MenuButtonItem();
			this.mnuTextSizeSmall = new TD.SandBar.MenuButtonItem();
			this.mnuTextSizeSmallest = new TD.SandBar.MenuButtonItem();
			this.menuButtonItem1 = new TD.SandBar.MenuButtonItem();
			this.mnuPreviewFS_8 = new TD.SandBar.MenuButtonItem();
			this.mnuPreviewFS_9 = new TD.SandBar.MenuButtonItem();
			this.mnuPreviewFS_10 = new TD.SandBar.MenuButtonItem();
			this.mnuPreviewFS_12 = new TD.SandBar.MenuButtonItem();
			this.mnuPreviewFS_14 = new TD.SandBar.MenuButtonItem();
			this.mnuPreviewFS_16 = new TD.SandBar.MenuButtonItem();
			this.mnuPreviewFS_18 = new TD.SandBar.MenuButtonItem();
			this.mnuPreviewFS_20 = new TD.SandBar.MenuButtonItem();
			this.mnuPreviewFS_22 = new TD.SandBar.MenuButtonItem();
			this.mnuPreviewFS_24 = new TD.SandBar.MenuButtonItem();
			this.mnuPreviewFS_28 = new TD.SandBar.MenuButtonItem();
			this.mnuPreviewFS_30 = new TD.SandBar.MenuButtonItem();
			this.mnuPreviewFS_32 = new TD.SandBar.MenuButtonItem();
			this.mnuPreviewFS_36 = new TD.SandBar.MenuButtonItem();
			this.mnuPreviewFS_48 = new TD.SandBar.MenuButtonItem();
			this.mnuPreviewFS_56 = new TD.SandBar.MenuButtonItem();
			this.mnuPreviewFS_72 = new TD.SandBar.MenuButtonItem();
			this.bottomSandBarDock = new TD.SandBar.ToolBarContainer();
			this.topSandBarDock = new TD.SandBar.ToolBarContainer();
			this.menuBarMain = new TD.SandBar.MenuBar();
			this.mnuFile = new TD.SandBar.MenuBarItem();
			this.mnuFileNewBook = new TD.SandBar.MenuButtonItem();
			this.mnuFileOpenBook = new TD.SandBar.MenuButtonItem();
			this.mnuFileSaveBook = new TD.SandBar.MenuButtonItem();
			this.mnuFileSaveAsBook = new TD.SandBar.MenuButtonItem();
			this.mnuFileBookProperty = new TD.SandBar.MenuButtonItem();
			this.mnuMergeFile = new TD.SandBar.MenuButtonItem();
			this.mnuRecentFile = new TD.SandBar.MenuButtonItem();
			this.mnuFileExit = new TD.SandBar.MenuButtonItem();
			this.mnuTools = new TD.SandBar.MenuBarItem();
			this.mnuBuildEBook = new TD.SandBar.MenuButtonItem();
			this.mnuActiveSync = new TD.SandBar.MenuButtonItem();
			this.mnuDictionary = new TD.SandBar.MenuButtonItem();
			this.mnuPreference = new TD.SandBar.MenuButtonItem();
			this.mnuView = new TD.SandBar.MenuBarItem();
			this.mnuViewProperty = new TD.SandBar.MenuButtonItem();
			this.mnuViewPageProperty = new TD.SandBar.MenuButtonItem();
			this.mnuViewBookProperty = new TD.SandBar.MenuButtonItem();
			this.mnuViewEditor = new TD.SandBar.MenuButtonItem();
			this.mnuViewWordEditor = new TD.SandBar.MenuButtonItem();
			this.mnuViewCodeEditor = new TD.SandBar.MenuButtonItem();
			this.mnuViewRtfEditor = new TD.SandBar.MenuButtonItem();
			this.mnuViewPreview = new TD.SandBar.MenuButtonItem();
			this.mnAbout = new TD.SandBar.MenuBarItem();
			this.mnuAboutTalvaVik = new TD.SandBar.MenuButtonItem();
			this.mnuRegisterTalvaVik = new TD.SandBar.MenuButtonItem();
			this.tbMainMenu = new TD.SandBar.ToolBar();
			this.btnFileNewBook = new TD.SandBar.ButtonItem();
			this.btnFileOpenBook = new TD.SandBar.ButtonItem();
			this.btnFileSaveBook = new TD.SandBar.ButtonItem();
			this.btnFileSaveAsBook = new TD.SandBar.ButtonItem();
			this.btnPreference = new TD.SandBar.ButtonItem();
			this.btnMergeBook = new TD.SandBar.ButtonItem();
			this.btnMnuBuildEBook = new TD.SandBar.ButtonItem();
			this.btnMnuActiveSync = new TD.SandBar.ButtonItem();
			this.panelEditor = new System.Windows.Forms.Panel();
			this.documentContainer2 = new TD.SandDock.DocumentContainer();
			this.dockCtrlWordEditor = new TD.SandDock.DockControl();
			this.rtbWord = new System.Windows.Forms.RichTextBox();
			this.PopupMnuWord = new System.Windows.Forms.ContextMenu();
			this.mnuWordCut = new System.Windows.Forms.MenuItem();
			this.mnuWordCopy = new System.Windows.Forms.MenuItem();
			this.mnuWordPaste = new System.Windows.Forms.MenuItem();
			this.menuItem18 = new System.Windows.Forms.MenuItem();
			this.mnuWordDictionary = new System.Windows.Forms.MenuItem();
			this.menuItem17 = new System.Windows.Forms.MenuItem();
			this.mnuWordFindText = new System.Windows.Forms.MenuItem();
			this.mnuWordFindNext = new System.Windows.Forms.MenuItem();
			this.menuItem20 = new System.Windows.Forms.MenuItem();
			this.mnuWordFontAttribute = new System.Windows.Forms.MenuItem();
			this.mnuWordFontNormal = new System.Windows.Forms.MenuItem();
			this.mnuWordFontBold = new System.Windows.Forms.MenuItem();
			this.mnuWordFontItalic = new System.Windows.Forms.MenuItem();
			this.mnuWordFontUnderline = new System.Windows.Forms.MenuItem();
			this.mnuWordStrikeout = new System.Windows.Forms.MenuItem();
			this.menuItem14 = new System.Windows.Forms.MenuItem();
			this.mnuWordChangeColor = new System.Windows.Forms.MenuItem();
			this.mnuWord_CustomColor = new System.Windows.Forms.MenuItem();
			this.menuItem16 = new System.Windows.Forms.MenuItem();
			this.mnuWordColor_Black = new System.Windows.Forms.MenuItem();
			this.mnuWordColor_Blue = new System.Windows.Forms.MenuItem();
			this.mnuWordColor_Red = new System.Windows.Forms.MenuItem();
			this.mnuWordColor_Green = new System.Windows.Forms.MenuItem();
			this.mnuWordColor_Yellow = new System.Windows.Forms.MenuItem();
			this.mnuWordColor_Gray = new System.Windows.Forms.MenuItem();
			this.mnuWordColor_Orange = new System.Windows.Forms.MenuItem();
			this.mnuWordColor_Violet = new System.Windows.Forms.MenuItem();
			this.mnuWordColor_Pink = new System.Windows.Forms.MenuItem();
			this.mnuWordColor_SkyBlue = new System.Windows.Forms.MenuItem();
			this.mnuWordColor_GreenYellow = new System.Windows.Forms.MenuItem();
			this.mnuWordColor_Lime = new System.Windows.Forms.MenuItem();
			this.mnuWordColor_Magenta = new System.Windows.Forms.MenuItem();
			this.mnuWordColor_YellowGreen = new System.Windows.Forms.MenuItem();
			this.mnuWordChangeSize = new System.Windows.Forms.MenuItem();
			this.mnuWordFS_8 = new System.Windows.Forms.MenuItem();
			this.mnuWordFS_9 = new System.Windows.Forms.MenuItem();
			this.mnuWordFS_10 = new System.Windows.Forms.MenuItem();
			this.mnuWordFS_12 = new System.Windows.Forms.MenuItem();
			this.mnuWordFS_14 = new System.Windows.Forms.MenuItem();
			this.mnuWordFS_16 = new System.Windows.Forms.MenuItem();
			this.mnuWordFS_18 = new System.Windows.Forms.MenuItem();
			this.mnuWordFS_20 = new System.Windows.Forms.MenuItem();
			this.mnuWordFS_22 = new System.Windows.Forms.MenuItem();
			this.mnuWordFS_24 = new System.Windows.Forms.MenuItem();
			this.mnuWordFS_28 = new System.Windows.Forms.MenuItem();
			this.mnuWordFS_30 = new System.Windows.Forms.MenuItem();
			this.mnuWordFS_32 = new System.Windows.Forms.MenuItem();
			this.mnuWordFS_36 = new System.Windows.Forms.MenuItem();
			this.mnuWordFS_48 = new System.Windows.Forms.MenuItem();
			this.mnuWordFS_56 = new System.Windows.Forms.MenuItem();
			this.mnuWordFS_72 = new System.Windows.Forms.MenuItem();
			this.mnuWordChangeFont = new System.Windows.Forms.MenuItem();
			this.menuItem24 = new System.Windows.Forms.MenuItem();
			this.mnuWordJumpPage = new System.Windows.Forms.MenuItem();
			this.mnuWordInsPopup = new System.Windows.Forms.MenuItem();
			this.mnuWordInsMusic = new System.Windows.Forms.MenuItem();
			this.mnuWordInsImage = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.mnuWordInsNewPage = new System.Windows.Forms.MenuItem();
			this.tbWordEditor2 = new TD.SandBar.ToolBar();
			this.btnWordUndo = new TD.SandBar.ButtonItem();
			this.btnWordRedo = new TD.SandBar.ButtonItem();
			this.cbxFontColor = new TD.SandBar.ComboBoxItem();
			this.btnFontColor = new TD.SandBar.ButtonItem();
			this.cbxFontName = new TD.SandBar.ComboBoxItem();
			this.labelItem1 = new TD.SandBar.LabelItem();
			this.cbxFontSize = new TD.SandBar.ComboBoxItem();
			this.tbWordEditor1 = new TD.SandBar.ToolBar();
			this.btnWordCut = new TD.SandBar.ButtonItem();
			this.btnWordCopy = new TD.SandBar.ButtonItem();
			this.btnWordPaste = new TD.SandBar.ButtonItem();
			this.btnWordFind = new TD.SandBar.ButtonItem();
			this.btnWordNormalText = new TD.SandBar.ButtonItem();
			this.btnWordBoldText = new TD.SandBar.ButtonItem();
			this.btnWordItalicText = new TD.SandBar.ButtonItem();
			this.btnWordUnderlineText = new TD.SandBar.ButtonItem();
			this.btnWordStrikeoutText = new TD.SandBar.ButtonItem();
			this.btnWordJumpPage = new TD.SandBar.ButtonItem();
			this.btnWordInsPopupWnd = new TD.SandBar.ButtonItem();
			this.btnWordInsMusic = new TD.SandBar.ButtonItem();
			this.btnWordInsPicture = new TD.SandBar.ButtonItem();
			this.btnWordInsNewPageAfter = new TD.SandBar.ButtonItem();
			this.btnDictionary = new TD.SandBar.ButtonItem();
			this.dockCtrlCodeEditor = new TD.SandDock.DockControl();
			this.rtbCode = new System.Windows.Forms.RichTextBox();
			this.tbCodeEditor = new TD.SandBar.ToolBar();
			this.btnCodeRun = new TD.SandBar.ButtonItem();
			this.dockCtrlRtfEditor = new TD.SandDock.DockControl();
			this.edtRtfCode = new System.Windows.Forms.TextBox();
			this.tbRtfEditor = new TD.SandBar.ToolBar();
			this.btnRtfOpen = new TD.SandBar.ButtonItem();
			this.btnRtfSave = new TD.SandBar.ButtonItem();
			this.btnRtfReload = new TD.SandBar.ButtonItem();
			this.toolBar2 = new TD.SandBar.ToolBar();
			this.headCtrlEditor = new TD.Eyefinder.HeaderControl();
			this.menuEx1 = new ControlVault.MenuSuite.MenuEx(this.components);
			this.imgWord = new System.Windows.Forms.ImageList(this.components);
			this.office2003MenuPainter1 = new ControlVault.MenuSuite.Office2003MenuPainter(this.components);
			this.mnuPageEditJump = new System.Windows.Forms.MenuItem();
			this.mnuPageDeleteJump = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.mnuPageAddNewPage = new System.Windows.Forms.MenuItem();
			this.mnuPageUpdateProperty = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.mnuFirstPage = new System.Windows.Forms.MenuItem();
			this.mnPreviousPage = new System.Windows.Forms.MenuItem();
			this.mnuNextPage = new System.Windows.Forms.MenuItem();
			this.mnuLastPage = new System.Windows.Forms.MenuItem();
			this.menuItem12 = new System.Windows.Forms.MenuItem();
			this.mnuPageExpandAll = new System.Windows.Forms.MenuItem();
			this.mnuPageCollapseAll = new System.Windows.Forms.MenuItem();
			this.mnuPageEditPage = new System.Windows.Forms.MenuItem();
			this.mnuPageDelPage = new System.Windows.Forms.MenuItem();
			this.mnuPageAddNewAfterPage = new System.Windows.Forms.MenuItem();
			this.menuItem9 = new System.Windows.Forms.MenuItem();
			this.menuItem10 = new System.Windows.Forms.MenuItem();
			this.mnuExpandThisPage = new System.Windows.Forms.MenuItem();
			this.mnuCollapseThisPage = new System.Windows.Forms.MenuItem();
			this.mnuPageDelAllJumpPage = new System.Windows.Forms.MenuItem();
			this.mnuPageEditJumpPage = new System.Windows.Forms.MenuItem();
			this.mnuPageDelJumpPage = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.mnuPageExpandJumpPage = new System.Windows.Forms.MenuItem();
			this.mnuPageCollapseJumpPage = new System.Windows.Forms.MenuItem();
			this.mnuPageDelAllPopup = new System.Windows.Forms.MenuItem();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.mnuPageExpandPopup = new System.Windows.Forms.MenuItem();
			this.mnuPageCollapsePopup = new System.Windows.Forms.MenuItem();
			this.mnuPageEditPopup = new System.Windows.Forms.MenuItem();
			this.mnuPageDelPopup = new System.Windows.Forms.MenuItem();
			this.mnuPageDelAllSoundText = new System.Windows.Forms.MenuItem();
			this.menuItem11 = new System.Windows.Forms.MenuItem();
			this.mnuPageExpandSoundText = new System.Windows.Forms.MenuItem();
			this.mnuPageCollapseSoundText = new System.Windows.Forms.MenuItem();
			this.mnuPageEditSoundText = new System.Windows.Forms.MenuItem();
			this.mnuPageDelSoundText = new System.Windows.Forms.MenuItem();
			this.mnuPageEditSoundPage = new System.Windows.Forms.MenuItem();
			this.mnuPageDelAllImagePage = new System.Windows.Forms.MenuItem();
			this.menuItem15 = new System.Windows.Forms.MenuItem();
			this.mnuPageExpandImagePage = new System.Windows.Forms.MenuItem();
			this.mnuPageCollapseImagePage = new System.Windows.Forms.MenuItem();
			this.mnuPageDelImage = new System.Windows.Forms.MenuItem();
			this.openEBookFileDlg = new System.Windows.Forms.OpenFileDialog();
			this.saveEBookFileDlg = new System.Windows.Forms.SaveFileDialog();
			this.PopupMenuPageBook = new System.Windows.Forms.ContextMenu();
			this.PopupMenuPage = new System.Windows.Forms.ContextMenu();
			this.PopupMenuJumpPage = new System.Windows.Forms.ContextMenu();
			this.PopupMenuJumpPageDetail = new System.Windows.Forms.ContextMenu();
			this.PopupMenuPopup = new System.Windows.Forms.ContextMenu();
			this.PopupMenuPopupDetail = new System.Windows.Forms.ContextMenu();
			this.PopupMenuSoundText = new System.Windows.Forms.ContextMenu();
			this.PopupMenuSoundTextDetail = new System.Windows.Forms.ContextMenu();
			this.PopupMenuSoundPage = new System.Windows.Forms.ContextMenu();
			this.PopupMenuImage = new System.Windows.Forms.ContextMenu();
			this.fontWordDlg = new System.Windows.Forms.FontDialog();
			this.PopupMenuImageDetail = new System.Windows.Forms.ContextMenu();
			((System.ComponentModel.ISupportInitialize)(this.sbPanelVersion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanelPage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanelKeyLock)).BeginInit();
			this.panel1.SuspendLayout();
			this.panelProperty.SuspendLayout();
			this.dockProperty.SuspendLayout();
			this.dockCtrlPageProperty.SuspendLayout();
			this.dockCtrlBookProperty.SuspendLayout();
			this.rightSandBarDock.SuspendLayout();
			this.PreviewPPCWnd.SuspendLayout();
			this.containerBarClientPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ThsEBookEditor)).BeginInit();
			this.panel4.SuspendLayout();
			this.topSandBarDock.SuspendLayout();
			this.panelEditor.SuspendLayout();
			this.documentContainer2.SuspendLayout();
			this.dockCtrlWordEditor.SuspendLayout();
			this.dockCtrlCodeEditor.SuspendLayout();
			this.dockCtrlRtfEditor.SuspendLayout();
			this.SuspendLayout();
			// 
			// statusBar
			// 
			this.statusBar.Location = new System.Drawing.Point(0, 726);
			this.statusBar.Name = "statusBar";
			this.statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
									this.sbPanelVersion,
									this.sbPanelPage,
									this.sbPanelKeyLock});
			this.statusBar.ShowPanels = true;
			this.statusBar.Size = new System.Drawing.Size(672, 22);
			this.statusBar.TabIndex = 0;
			this.statusBar.Text = "Norvoro eBook Editor";
			// 
			// sbPanelVersion
			// 
			this.sbPanelVersion.Icon = ((System.Drawing.Icon)(resources.GetObject("sbPanelVersion.Icon")));
			this.sbPanelVersion.Text = "Norvoro eBook Editor";
			this.sbPanelVersion.Width = 230;
			// 
			// sbPanelPage
			// 
			this.sbPanelPage.Icon = ((System.Drawing.Icon)(resources.GetObject("sbPanelPage.Icon")));
			this.sbPanelPage.Text = "Page";
			this.sbPanelPage.Width = 250;
			// 
			// sbPanelKeyLock
			// 
			this.sbPanelKeyLock.Width = 200;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.Lavender;
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.pbPage);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 702);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(672, 24);
			this.panel1.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label1.ForeColor = System.Drawing.Color.Navy;
			this.label1.Location = new System.Drawing.Point(144, 4);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 16);
			this.label1.TabIndex = 1;
			this.label1.Text = "Progress page :";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// pbPage
			// 
			this.pbPage.BarOffset = 1;
			this.pbPage.Caption = "---";
			this.pbPage.CaptionColor = System.Drawing.Color.Black;
			this.pbPage.CaptionMode = ExtendedDotNET.Controls.Progress.ProgressCaptionMode.CaptionAndPercentage;
			this.pbPage.CaptionShadowColor = System.Drawing.Color.White;
			this.pbPage.ChangeByMouse = true;
			this.pbPage.DashSpace = 2;
			this.pbPage.DashWidth = 5;
			this.pbPage.Edge = ExtendedDotNET.Controls.Progress.ProgressBarEdge.Raised;
			this.pbPage.EdgeColor = System.Drawing.Color.Gray;
			this.pbPage.EdgeLightColor = System.Drawing.Color.LightGray;
			this.pbPage.EdgeWidth = 1;
			this.pbPage.Enabled = false;
			this.pbPage.FloodPercentage = 0.2F;
			this.pbPage.FloodStyle = ExtendedDotNET.Controls.Progress.ProgressFloodStyle.Left;
			this.pbPage.Invert = false;
			this.pbPage.Location = new System.Drawing.Point(256, 4);
			this.pbPage.MainColor = System.Drawing.Color.CornflowerBlue;
			this.pbPage.Maximum = 100;
			this.pbPage.Minimum = 0;
			this.pbPage.Name = "pbPage";
			this.pbPage.Orientation = ExtendedDotNET.Controls.Progress.ProgressBarDirection.Horizontal;
			this.pbPage.ProgressBackColor = System.Drawing.Color.White;
			this.pbPage.ProgressBarStyle = ExtendedDotNET.Controls.Progress.ProgressStyle.Normal;
			this.pbPage.SecondColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.pbPage.Shadow = true;
			this.pbPage.ShadowOffset = 1;
			this.pbPage.Size = new System.Drawing.Size(416, 16);
			this.pbPage.Step = 1;
			this.pbPage.TabIndex = 0;
			this.pbPage.TextAntialias = true;
			this.pbPage.Value = 0;
			this.pbPage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbPage_MouseUp);
			this.pbPage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbPage_MouseMove);
			// 
			// panelProperty
			// 
			this.panelProperty.Controls.Add(this.dockProperty);
			this.panelProperty.Controls.Add(this.headerControl1);
			this.panelProperty.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelProperty.Location = new System.Drawing.Point(0, 51);
			this.panelProperty.Name = "panelProperty";
			this.panelProperty.Size = new System.Drawing.Size(256, 651);
			this.panelProperty.TabIndex = 10;
			// 
			// dockProperty
			// 
			this.dockProperty.Controls.Add(this.dockCtrlPageProperty);
			this.dockProperty.Controls.Add(this.dockCtrlBookProperty);
			this.dockProperty.Guid = new System.Guid("dc8b48ac-ba81-4ee3-9541-701835591577");
			this.dockProperty.LayoutSystem = new TD.SandDock.SplitLayoutSystem(250, 400, System.Windows.Forms.Orientation.Horizontal, new TD.SandDock.LayoutSystemBase[] {
				new TD.SandDock.DocumentLayoutSystem(254, 626, new TD.SandDock.DockControl[] {
							this.dockCtrlPageProperty,
							this.dockCtrlBookProperty}, this.dockCtrlPageProperty)});
			this.dockProperty.Location = new System.Drawing.Point(0, 23);
			this.dockProperty.Manager = null;
			this.dockProperty.Name = "dockProperty";
			this.dockProperty.Renderer = new TD.SandDock.Rendering.Office2003Renderer();
			this.dockProperty.Size = new System.Drawing.Size(256, 628);
			this.dockProperty.TabIndex = 1;
			// 
			// dockCtrlPageProperty
			// 
			this.dockCtrlPageProperty.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.dockCtrlPageProperty.Closable = false;
			this.dockCtrlPageProperty.Controls.Add(this.tvPage);
			this.dockCtrlPageProperty.Controls.Add(this.tbPageProperty);
			this.dockCtrlPageProperty.Guid = new System.Guid("b6b6cf7b-4f1d-4caf-bae2-40f15c953e67");
			this.dockCtrlPageProperty.Location = new System.Drawing.Point(5, 33);
			this.dockCtrlPageProperty.Name = "dockCtrlPageProperty";
			this.dockCtrlPageProperty.Size = new System.Drawing.Size(246, 590);
			this.dockCtrlPageProperty.TabImage = ((System.Drawing.Image)(resources.GetObject("dockCtrlPageProperty.TabImage")));
			this.dockCtrlPageProperty.TabIndex = 0;
			this.dockCtrlPageProperty.Text = "Page ";
			this.dockCtrlPageProperty.ToolTipText = "Page property";
			// 
			// tvPage
			// 
			this.tvPage.AllowDrop = true;
			this.tvPage.BackColor = System.Drawing.Color.LightYellow;
			this.tvPage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvPage.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.tvPage.FullRowSelect = true;
			this.tvPage.HideSelection = false;
			this.tvPage.ImageList = this.imgPage;
			this.tvPage.LabelEdit = true;
			this.tvPage.Location = new System.Drawing.Point(0, 24);
			this.tvPage.Name = "tvPage";
			this.tvPage.Size = new System.Drawing.Size(246, 566);
			this.tvPage.TabIndex = 1;
			this.tvPage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvPage_MouseDown);
			this.tvPage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tvPage_MouseUp);
			this.tvPage.DragOver += new System.Windows.Forms.DragEventHandler(this.tvPage_DragOver);
			this.tvPage.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvPage_AfterSelect);
			this.tvPage.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvPage_BeforeSelect);
			this.tvPage.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvPage_AfterLabelEdit);
			this.tvPage.DragEnter += new System.Windows.Forms.DragEventHandler(this.tvPage_DragEnter);
			this.tvPage.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvPage_ItemDrag);
			this.tvPage.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvPage_DragDrop);
			// 
			// imgPage
			// 
			this.imgPage.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imgPage.ImageSize = new System.Drawing.Size(16, 16);
			this.imgPage.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgPage.ImageStream")));
			this.imgPage.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tbPageProperty
			// 
			this.tbPageProperty.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.tbPageProperty.Guid = new System.Guid("ba661943-b3a2-44e9-b16c-801884a9596f");
			this.tbPageProperty.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
									this.btnPageNewPage,
									this.btnPageDelPage,
									this.btnPageProperty,
									this.btnUpdatePage,
									this.btnFirstPage,
									this.btnPrevPage,
									this.txtCurrentPage,
									this.btnNextPage,
									this.btnLastPage});
			this.tbPageProperty.Location = new System.Drawing.Point(0, 0);
			this.tbPageProperty.Name = "tbPageProperty";
			this.tbPageProperty.Size = new System.Drawing.Size(246, 24);
			this.tbPageProperty.TabIndex = 0;
			this.tbPageProperty.Text = "Toolbar page properties";
			// 
			// btnPageNewPage
			// 
			this.btnPageNewPage.Image = ((System.Drawing.Image)(resources.GetObject("btnPageNewPage.Image")));
			this.btnPageNewPage.ToolTipText = "New page";
			this.btnPageNewPage.Activate += new System.EventHandler(this.btnPageNewPage_Activate);
			// 
			// btnPageDelPage
			// 
			this.btnPageDelPage.Image = ((System.Drawing.Image)(resources.GetObject("btnPageDelPage.Image")));
			this.btnPageDelPage.ToolTipText = "Delete page";
			this.btnPageDelPage.Activate += new System.EventHandler(this.btnPageDelPage_Activate);
			// 
			// btnPageProperty
			// 
			this.btnPageProperty.BeginGroup = true;
			this.btnPageProperty.Image = ((System.Drawing.Image)(resources.GetObject("btnPageProperty.Image")));
			this.btnPageProperty.ToolTipText = "Property page";
			this.btnPageProperty.Activate += new System.EventHandler(this.btnPageProperty_Activate);
			// 
			// btnUpdatePage
			// 
			this.btnUpdatePage.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdatePage.Image")));
			this.btnUpdatePage.ToolTipText = "Update page property";
			this.btnUpdatePage.Activate += new System.EventHandler(this.btnUpdatePage_Activate);
			// 
			// btnFirstPage
			// 
			this.btnFirstPage.BeginGroup = true;
			this.btnFirstPage.Image = ((System.Drawing.Image)(resources.GetObject("btnFirstPage.Image")));
			this.btnFirstPage.ToolTipText = "First page";
			this.btnFirstPage.Activate += new System.EventHandler(this.btnFirstPage_Activate);
			// 
			// btnPrevPage
			// 
			this.btnPrevPage.Image = ((System.Drawing.Image)(resources.GetObject("btnPrevPage.Image")));
			this.btnPrevPage.ToolTipText = "Previous page";
			this.btnPrevPage.Activate += new System.EventHandler(this.btnPrevPage_Activate);
			// 
			// txtCurrentPage
			// 
			this.txtCurrentPage.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.txtCurrentPage.Text = "---";
			this.txtCurrentPage.ToolTipText = "Current page";
			// 
			// btnNextPage
			// 
			this.btnNextPage.Image = ((System.Drawing.Image)(resources.GetObject("btnNextPage.Image")));
			this.btnNextPage.ToolTipText = "Next page";
			this.btnNextPage.Activate += new System.EventHandler(this.btnNextPage_Activate);
			// 
			// btnLastPage
			// 
			this.btnLastPage.Image = ((System.Drawing.Image)(resources.GetObject("btnLastPage.Image")));
			this.btnLastPage.ToolTipText = "Last Page";
			this.btnLastPage.Activate += new System.EventHandler(this.btnLastPage_Activate);
			// 
			// dockCtrlBookProperty
			// 
			this.dockCtrlBookProperty.BackColor = System.Drawing.Color.Lavender;
			this.dockCtrlBookProperty.Closable = false;
			this.dockCtrlBookProperty.Controls.Add(this.lvBook);
			this.dockCtrlBookProperty.Controls.Add(this.toolBarBookProperty);
			this.dockCtrlBookProperty.Guid = new System.Guid("57331c04-440a-4fdc-a0ae-1ada90417fb1");
			this.dockCtrlBookProperty.Location = new System.Drawing.Point(5, 33);
			this.dockCtrlBookProperty.Name = "dockCtrlBookProperty";
			this.dockCtrlBookProperty.Size = new System.Drawing.Size(246, 590);
			this.dockCtrlBookProperty.TabImage = ((System.Drawing.Image)(resources.GetObject("dockCtrlBookProperty.TabImage")));
			this.dockCtrlBookProperty.TabIndex = 1;
			this.dockCtrlBookProperty.Text = "Book ";
			this.dockCtrlBookProperty.ToolTipText = "Book property";
			// 
			// lvBook
			// 
			this.lvBook.BackColor = System.Drawing.Color.White;
			this.lvBook.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvBook.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.lvBook.GridLines = true;
			this.lvBook.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvBook.Location = new System.Drawing.Point(0, 24);
			this.lvBook.MultiSelect = false;
			this.lvBook.Name = "lvBook";
			this.lvBook.Size = new System.Drawing.Size(246, 566);
			this.lvBook.TabIndex = 1;
			// 
			// toolBarBookProperty
			// 
			this.toolBarBookProperty.Guid = new System.Guid("16a89e92-6abd-4e19-8135-296d5b82fb1b");
			this.toolBarBookProperty.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
									this.btnMnuEditBookProperty});
			this.toolBarBookProperty.Location = new System.Drawing.Point(0, 0);
			this.toolBarBookProperty.Name = "toolBarBookProperty";
			this.toolBarBookProperty.Size = new System.Drawing.Size(246, 24);
			this.toolBarBookProperty.TabIndex = 0;
			this.toolBarBookProperty.Text = "toolBar4";
			// 
			// btnMnuEditBookProperty
			// 
			this.btnMnuEditBookProperty.Enabled = false;
			this.btnMnuEditBookProperty.Image = ((System.Drawing.Image)(resources.GetObject("btnMnuEditBookProperty.Image")));
			this.btnMnuEditBookProperty.ToolTipText = "Edit eBook property";
			this.btnMnuEditBookProperty.Activate += new System.EventHandler(this.btnMnuEditBookProperty_Activate);
			// 
			// headerControl1
			// 
			this.headerControl1.Dock = System.Windows.Forms.DockStyle.Top;
			this.headerControl1.HeaderFont = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.headerControl1.Image = ((System.Drawing.Image)(resources.GetObject("headerControl1.Image")));
			this.headerControl1.Location = new System.Drawing.Point(0, 0);
			this.headerControl1.Name = "headerControl1";
			this.headerControl1.Size = new System.Drawing.Size(256, 23);
			this.headerControl1.TabIndex = 0;
			this.headerControl1.Text = "Properties";
			// 
			// mnuPageNew
			// 
			this.menuEx1.SetImageIndex(this.mnuPageNew, 0);
			this.mnuPageNew.Index = -1;
			this.mnuPageNew.OwnerDraw = true;
			this.mnuPageNew.Text = "Add new page";
			this.mnuPageNew.Click += new System.EventHandler(this.mnuPageNew_Click);
			// 
			// menuItem3
			// 
			this.menuEx1.SetImageIndex(this.menuItem3, -1);
			this.menuItem3.Index = -1;
			this.menuItem3.OwnerDraw = true;
			this.menuItem3.Text = "-";
			// 
			// mnuPageFirst
			// 
			this.menuEx1.SetImageIndex(this.mnuPageFirst, -1);
			this.mnuPageFirst.Index = -1;
			this.mnuPageFirst.OwnerDraw = true;
			this.mnuPageFirst.Text = "First page";
			// 
			// mnuPagePrev
			// 
			this.menuEx1.SetImageIndex(this.mnuPagePrev, -1);
			this.mnuPagePrev.Index = -1;
			this.mnuPagePrev.OwnerDraw = true;
			this.mnuPagePrev.Text = "Previous page";
			// 
			// mnuPageNext
			// 
			this.menuEx1.SetImageIndex(this.mnuPageNext, -1);
			this.mnuPageNext.Index = -1;
			this.mnuPageNext.OwnerDraw = true;
			this.mnuPageNext.Text = "Next page";
			// 
			// mnuPageLast
			// 
			this.menuEx1.SetImageIndex(this.mnuPageLast, -1);
			this.mnuPageLast.Index = -1;
			this.mnuPageLast.OwnerDraw = true;
			this.mnuPageLast.Text = "Last page";
			// 
			// menuItem1
			// 
			this.menuEx1.SetImageIndex(this.menuItem1, -1);
			this.menuItem1.Index = -1;
			this.menuItem1.OwnerDraw = true;
			this.menuItem1.Text = "-";
			// 
			// mnuPageUpdatePageProperty
			// 
			this.menuEx1.SetImageIndex(this.mnuPageUpdatePageProperty, 7);
			this.mnuPageUpdatePageProperty.Index = -1;
			this.mnuPageUpdatePageProperty.OwnerDraw = true;
			this.mnuPageUpdatePageProperty.Text = "Update page property";
			this.mnuPageUpdatePageProperty.Click += new System.EventHandler(this.mnuPageUpdatePageProperty_Click);
			// 
			// menuItem2
			// 
			this.menuEx1.SetImageIndex(this.menuItem2, -1);
			this.menuItem2.Index = -1;
			this.menuItem2.OwnerDraw = true;
			this.menuItem2.Text = "-";
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(256, 51);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(2, 651);
			this.splitter1.TabIndex = 11;
			this.splitter1.TabStop = false;
			// 
			// sandBarManager1
			// 
			this.sandBarManager1.OwnerForm = this;
			// 
			// leftSandBarDock
			// 
			this.leftSandBarDock.Dock = System.Windows.Forms.DockStyle.Left;
			this.leftSandBarDock.Guid = new System.Guid("6c56e89c-cee6-40de-87a1-834bd7c506a7");
			this.leftSandBarDock.Location = new System.Drawing.Point(0, 51);
			this.leftSandBarDock.Manager = this.sandBarManager1;
			this.leftSandBarDock.Name = "leftSandBarDock";
			this.leftSandBarDock.Size = new System.Drawing.Size(0, 697);
			this.leftSandBarDock.TabIndex = 12;
			// 
			// rightSandBarDock
			// 
			this.rightSandBarDock.Controls.Add(this.PreviewPPCWnd);
			this.rightSandBarDock.Dock = System.Windows.Forms.DockStyle.Right;
			this.rightSandBarDock.Guid = new System.Guid("a94803b1-5b31-4450-a1b5-41090f7d6e03");
			this.rightSandBarDock.Location = new System.Drawing.Point(672, 51);
			this.rightSandBarDock.Manager = this.sandBarManager1;
			this.rightSandBarDock.Name = "rightSandBarDock";
			this.rightSandBarDock.Size = new System.Drawing.Size(346, 697);
			this.rightSandBarDock.TabIndex = 13;
			// 
			// PreviewPPCWnd
			// 
			this.PreviewPPCWnd.Closable = false;
			this.PreviewPPCWnd.Controls.Add(this.containerBarClientPanel2);
			this.PreviewPPCWnd.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PreviewPPCWnd.Flow = TD.SandBar.ToolBarLayout.Horizontal;
			this.PreviewPPCWnd.Guid = new System.Guid("b03cbc7f-7f2d-444b-ba09-1c62910847ea");
			this.PreviewPPCWnd.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
									this.dropDownMnuBookmark,
									this.dropDownMenuTextSize});
			this.PreviewPPCWnd.Location = new System.Drawing.Point(0, 2);
			this.PreviewPPCWnd.MinimumSize = new System.Drawing.Size(346, 580);
			this.PreviewPPCWnd.Name = "PreviewPPCWnd";
			this.PreviewPPCWnd.Size = new System.Drawing.Size(346, 695);
			this.PreviewPPCWnd.TabIndex = 0;
			this.PreviewPPCWnd.Text = "PocketPC eBook Preview";
			// 
			// containerBarClientPanel2
			// 
			this.containerBarClientPanel2.Controls.Add(this.ThsEBookEditor);
			this.containerBarClientPanel2.Controls.Add(this.picMarkBookArea);
			this.containerBarClientPanel2.Controls.Add(this.txtPage);
			this.containerBarClientPanel2.Controls.Add(this.picNextPage);
			this.containerBarClientPanel2.Controls.Add(this.picPrevPage);
			this.containerBarClientPanel2.Controls.Add(this.pictureBox4);
			this.containerBarClientPanel2.Controls.Add(this.pictureBox3);
			this.containerBarClientPanel2.Controls.Add(this.panel4);
			this.containerBarClientPanel2.Controls.Add(this.pictureBox1);
			this.containerBarClientPanel2.Location = new System.Drawing.Point(2, 48);
			this.containerBarClientPanel2.Name = "containerBarClientPanel2";
			this.containerBarClientPanel2.Size = new System.Drawing.Size(342, 645);
			this.containerBarClientPanel2.TabIndex = 0;
			// 
			// ThsEBookEditor
			// 
			this.ThsEBookEditor.ContainingControl = this;
			this.ThsEBookEditor.Enabled = true;
			this.ThsEBookEditor.Location = new System.Drawing.Point(62, 71);
			this.ThsEBookEditor.Name = "ThsEBookEditor";
			this.ThsEBookEditor.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("ThsEBookEditor.OcxState")));
			this.ThsEBookEditor.Size = new System.Drawing.Size(228, 218);
			this.ThsEBookEditor.TabIndex = 7;
			this.ThsEBookEditor.Sound += new AxSeldaVia._DThsEBookEvents_SoundEventHandler(this.ThsEBookEditor_Sound);
			this.ThsEBookEditor.Popup += new AxSeldaVia._DThsEBookEvents_PopupEventHandler(this.ThsEBookEditor_Popup);
			this.ThsEBookEditor.Jump += new AxSeldaVia._DThsEBookEvents_JumpEventHandler(this.ThsEBookEditor_Jump);
			// 
			// picMarkBookArea
			// 
			this.picMarkBookArea.Image = ((System.Drawing.Image)(resources.GetObject("picMarkBookArea.Image")));
			this.picMarkBookArea.Location = new System.Drawing.Point(50, 71);
			this.picMarkBookArea.Name = "picMarkBookArea";
			this.picMarkBookArea.Size = new System.Drawing.Size(17, 218);
			this.picMarkBookArea.TabIndex = 8;
			this.picMarkBookArea.TabStop = false;
			// 
			// txtPage
			// 
			this.txtPage.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(216)), ((System.Byte)(204)), ((System.Byte)(192)));
			this.txtPage.Location = new System.Drawing.Point(252, 318);
			this.txtPage.Name = "txtPage";
			this.txtPage.Size = new System.Drawing.Size(36, 18);
			this.txtPage.TabIndex = 6;
			this.txtPage.Text = "---";
			this.txtPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// picNextPage
			// 
			this.picNextPage.BackColor = System.Drawing.Color.Transparent;
			this.picNextPage.Image = ((System.Drawing.Image)(resources.GetObject("picNextPage.Image")));
			this.picNextPage.Location = new System.Drawing.Point(91, 294);
			this.picNextPage.Name = "picNextPage";
			this.picNextPage.Size = new System.Drawing.Size(16, 16);
			this.picNextPage.TabIndex = 5;
			this.picNextPage.TabStop = false;
			this.picNextPage.Click += new System.EventHandler(this.picNextPage_Click);
			// 
			// picPrevPage
			// 
			this.picPrevPage.BackColor = System.Drawing.Color.Transparent;
			this.picPrevPage.Image = ((System.Drawing.Image)(resources.GetObject("picPrevPage.Image")));
			this.picPrevPage.Location = new System.Drawing.Point(68, 294);
			this.picPrevPage.Name = "picPrevPage";
			this.picPrevPage.Size = new System.Drawing.Size(16, 16);
			this.picPrevPage.TabIndex = 5;
			this.picPrevPage.TabStop = false;
			this.picPrevPage.Click += new System.EventHandler(this.picPrevPage_Click);
			// 
			// pictureBox4
			// 
			this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
			this.pictureBox4.Location = new System.Drawing.Point(50, 290);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(240, 76);
			this.pictureBox4.TabIndex = 4;
			this.pictureBox4.TabStop = false;
			// 
			// pictureBox3
			// 
			this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
			this.pictureBox3.Location = new System.Drawing.Point(50, 46);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(240, 24);
			this.pictureBox3.TabIndex = 3;
			this.pictureBox3.TabStop = false;
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.Color.White;
			this.panel4.Controls.Add(this.chkAutoUpdatePreview);
			this.panel4.Controls.Add(this.txtSoundText);
			this.panel4.Controls.Add(this.btnStopSound);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel4.Location = new System.Drawing.Point(0, 536);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(342, 109);
			this.panel4.TabIndex = 2;
			// 
			// chkAutoUpdatePreview
			// 
			this.chkAutoUpdatePreview.Checked = true;
			this.chkAutoUpdatePreview.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkAutoUpdatePreview.Enabled = false;
			this.chkAutoUpdatePreview.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkAutoUpdatePreview.ForeColor = System.Drawing.Color.Navy;
			this.chkAutoUpdatePreview.Location = new System.Drawing.Point(8, 16);
			this.chkAutoUpdatePreview.Name = "chkAutoUpdatePreview";
			this.chkAutoUpdatePreview.Size = new System.Drawing.Size(152, 24);
			this.chkAutoUpdatePreview.TabIndex = 2;
			this.chkAutoUpdatePreview.Text = " Auto update preview";
			this.chkAutoUpdatePreview.CheckedChanged += new System.EventHandler(this.chkAutoUpdatePreview_CheckedChanged);
			// 
			// txtSoundText
			// 
			this.txtSoundText.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.txtSoundText.Location = new System.Drawing.Point(8, 48);
			this.txtSoundText.Name = "txtSoundText";
			this.txtSoundText.Size = new System.Drawing.Size(312, 23);
			this.txtSoundText.TabIndex = 1;
			this.txtSoundText.Text = "---";
			this.txtSoundText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.txtSoundText.Visible = false;
			// 
			// btnStopSound
			// 
			this.btnStopSound.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.btnStopSound.DefaultScheme = true;
			this.btnStopSound.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnStopSound.Hint = "";
			this.btnStopSound.Image = ((System.Drawing.Image)(resources.GetObject("btnStopSound.Image")));
			this.btnStopSound.Location = new System.Drawing.Point(216, 8);
			this.btnStopSound.Name = "btnStopSound";
			this.btnStopSound.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.btnStopSound.Size = new System.Drawing.Size(104, 40);
			this.btnStopSound.TabIndex = 0;
			this.btnStopSound.Text = " Stop sound";
			this.btnStopSound.TextColor = System.Drawing.Color.Navy;
			this.btnStopSound.Visible = false;
			this.btnStopSound.Click += new System.EventHandler(this.btnStopSound_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(342, 536);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// dropDownMnuBookmark
			// 
			this.dropDownMnuBookmark.BeginGroup = true;
			this.dropDownMnuBookmark.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
									this.mnuShowBookmark,
									this.mnuHideBookmark});
			this.dropDownMnuBookmark.Text = "Bookmark display";
			// 
			// mnuShowBookmark
			// 
			this.mnuShowBookmark.Checked = true;
			this.mnuShowBookmark.Text = "Show bookmark area";
			this.mnuShowBookmark.Activate += new System.EventHandler(this.mnuShowBookmark_Activate);
			// 
			// mnuHideBookmark
			// 
			this.mnuHideBookmark.Text = "Hide bookmark area";
			this.mnuHideBookmark.Activate += new System.EventHandler(this.mnuHideBookmark_Activate);
			// 
			// dropDownMenuTextSize
			// 
			this.dropDownMenuTextSize.BeginGroup = true;
			this.dropDownMenuTextSize.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
									this.mnuTextSizeBiggest,
									this.mnuTextSizeBigger,
									this.mnuTextSizeBig,
									this.mnuTextSizeNormal,
									this.mnuTextSizeSmall,
									this.mnuTextSizeSmallest,
									this.menuButtonItem1});
			this.dropDownMenuTextSize.Text = "Text size";
			// 
			// mnuTextSizeBiggest
			// 
			this.mnuTextSizeBiggest.Text = "Biggest";
			this.mnuTextSizeBiggest.Activate += new System.EventHandler(this.mnuTextSizeBiggest_Activate);
			// 
			// mnuTextSizeBigger
			// 
			this.mnuTextSizeBigger.Text = "Bigger";
			this.mnuTextSizeBigger.Activate += new System.EventHandler(this.mnuTextSizeBigger_Activate);
			// 
			// mnuTextSizeBig
			// 
			this.mnuTextSizeBig.Text = "Big";
			this.mnuTextSizeBig.Activate += new System.EventHandler(this.mnuTextSizeBig_Activate);
			// 
			// mnuTextSizeNormal
			// 
			this.mnuTextSizeNormal.Text = "Normal";
			this.mnuTextSizeNormal.Activate += new System.EventHandler(this.mnuTextSizeNormal_Activate);
			// 
			// mnuTextSizeSmall
			// 
			this.mnuTextSizeSmall.Text = "Small";
			this.mnuTextSizeSmall.Activate += new System.EventHandler(this.mnuTextSizeSmall_Activate);
			// 
			// mnuTextSizeSmallest
			// 
			this.mnuTextSizeSmallest.Text = "Smallest";
			this.mnuTextSizeSmallest.Activate += new System.EventHandler(this.mnuTextSizeSmallest_Activate);
			// 
			// menuButtonItem1
			// 
			this.menuButtonItem1.BeginGroup = true;
			this.menuButtonItem1.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
									this.mnuPreviewFS_8,
									this.mnuPreviewFS_9,
									this.mnuPreviewFS_10,
									this.mnuPreviewFS_12,
									this.mnuPreviewFS_14,
									this.mnuPreviewFS_16,
									this.mnuPreviewFS_18,
									this.mnuPreviewFS_20,
									this.mnuPreviewFS_22,
									this.mnuPreviewFS_24,
									this.mnuPreviewFS_28,
									this.mnuPreviewFS_30,
									this.mnuPreviewFS_32,
									this.mnuPreviewFS_36,
									this.mnuPreviewFS_48,
									this.mnuPreviewFS_56,
									this.mnuPreviewFS_72});
			this.menuButtonItem1.Text = "Custom size";
			// 
			// mnuPreviewFS_8
			// 
			this.mnuPreviewFS_8.Text = "8 pt.";
			this.mnuPreviewFS_8.Activate += new System.EventHandler(this.mnuPreviewFS_8_Activate);
			// 
			// mnuPreviewFS_9
			// 
			this.mnuPreviewFS_9.Text = "9 pt.";
			this.mnuPreviewFS_9.Activate += new System.EventHandler(this.mnuPreviewFS_9_Activate);
			// 
			// mnuPreviewFS_10
			// 
			this.mnuPreviewFS_10.Text = "10 pt.";
			this.mnuPreviewFS_10.Activate += new System.EventHandler(this.mnuPreviewFS_10_Activate);
			// 
			// mnuPreviewFS_12
			// 
			this.mnuPreviewFS_12.Text = "12 pt.";
			this.mnuPreviewFS_12.Activate += new System.EventHandler(this.mnuPreviewFS_12_Activate);
			// 
			// mnuPreviewFS_14
			// 
			this.mnuPreviewFS_14.Text = "14 pt.";
			this.mnuPreviewFS_14.Activate += new System.EventHandler(this.mnuPreviewFS_14_Activate);
			// 
			// mnuPreviewFS_16
			// 
			this.mnuPreviewFS_16.Text = "16 pt.";
			this.mnuPreviewFS_16.Activate += new System.EventHandler(this.mnuPreviewFS_16_Activate);
			// 
			// mnuPreviewFS_18
			// 
			this.mnuPreviewFS_18.Text = "18 pt.";
			this.mnuPreviewFS_18.Activate += new System.EventHandler(this.mnuPreviewFS_18_Activate);
			// 
			// mnuPreviewFS_20
			// 
			this.mnuPreviewFS_20.Text = "20 pt.";
			this.mnuPreviewFS_20.Activate += new System.EventHandler(this.mnuPreviewFS_20_Activate);
			// 
			// mnuPreviewFS_22
			// 
			this.mnuPreviewFS_22.Text = "22 pt.";
			this.mnuPreviewFS_22.Activate += new System.EventHandler(this.mnuPreviewFS_22_Activate);
			// 
			// mnuPreviewFS_24
			// 
			this.mnuPreviewFS_24.Text = "24 pt.";
			this.mnuPreviewFS_24.Activate += new System.EventHandler(this.mnuPreviewFS_24_Activate);
			// 
			// mnuPreviewFS_28
			// 
			this.mnuPreviewFS_28.Text = "28 pt.";
			this.mnuPreviewFS_28.Activate += new System.EventHandler(this.mnuPreviewFS_28_Activate);
			// 
			// mnuPreviewFS_30
			// 
			this.mnuPreviewFS_30.Text = "30 pt.";
			this.mnuPreviewFS_30.Activate += new System.EventHandler(this.mnuPreviewFS_30_Activate);
			// 
			// mnuPreviewFS_32
			// 
			this.mnuPreviewFS_32.Text = "32 pt.";
			this.mnuPreviewFS_32.Activate += new System.EventHandler(this.mnuPreviewFS_32_Activate);
			// 
			// mnuPreviewFS_36
			// 
			this.mnuPreviewFS_36.Text = "36 pt.";
			this.mnuPreviewFS_36.Activate += new System.EventHandler(this.mnuPreviewFS_36_Activate);
			// 
			// mnuPreviewFS_48
			// 
			this.mnuPreviewFS_48.Text = "48 pt.";
			this.mnuPreviewFS_48.Activate += new System.EventHandler(this.mnuPreviewFS_48_Activate);
			// 
			// mnuPreviewFS_56
			// 
			this.mnuPreviewFS_56.Text = "56 pt.";
			this.mnuPreviewFS_56.Activate += new System.EventHandler(this.mnuPreviewFS_56_Activate);
			// 
			// mnuPreviewFS_72
			// 
			this.mnuPreviewFS_72.Text = "72 pt.";
			this.mnuPreviewFS_72.Activate += new System.EventHandler(this.mnuPreviewFS_72_Activate);
			// 
			// bottomSandBarDock
			// 
			this.bottomSandBarDock.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.bottomSandBarDock.Guid = new System.Guid("747597d6-9d9c-4d8c-944a-0ce4962fd539");
			this.bottomSandBarDock.Location = new System.Drawing.Point(0, 748);
			this.bottomSandBarDock.Manager = this.sandBarManager1;
			this.bottomSandBarDock.Name = "bottomSandBarDock";
			this.bottomSandBarDock.Size = new System.Drawing.Size(1018, 0);
			this.bottomSandBarDock.TabIndex = 14;
			// 
			// topSandBarDock
			// 
			this.topSandBarDock.Controls.Add(this.menuBarMain);
			this.topSandBarDock.Controls.Add(this.tbMainMenu);
			this.topSandBarDock.Dock = System.Windows.Forms.DockStyle.Top;
			this.topSandBarDock.Guid = new System.Guid("3a28e277-a82a-4cac-a1fa-532eed654fdd");
			this.topSandBarDock.Location = new System.Drawing.Point(0, 0);
			this.topSandBarDock.Manager = this.sandBarManager1;
			this.topSandBarDock.Name = "topSandBarDock";
			this.topSandBarDock.Size = new System.Drawing.Size(1018, 51);
			this.topSandBarDock.TabIndex = 15;
			// 
			// menuBarMain
			// 
			this.menuBarMain.Guid = new System.Guid("e259a147-9390-4b80-a2e4-7bed6967a2de");
			this.menuBarMain.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
									this.mnuFile,
									this.mnuTools,
									this.mnuView,
									this.mnAbout});
			this.menuBarMain.Location = new System.Drawing.Point(2, 0);
			this.menuBarMain.Name = "menuBarMain";
			this.menuBarMain.OwnerForm = this;
			this.menuBarMain.Size = new System.Drawing.Size(1016, 25);
			this.menuBarMain.TabIndex = 0;
			this.menuBarMain.Text = "Main Menu";
			// 
			// mnuFile
			// 
			this.mnuFile.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
									this.mnuFileNewBook,
									this.mnuFileOpenBook,
									this.mnuFileSaveBook,
									this.mnuFileSaveAsBook,
									this.mnuFileBookProperty,
									this.mnuMergeFile,
									this.mnuRecentFile,
									this.mnuFileExit});
			this.mnuFile.Text = "&File";
			this.mnuFile.BeforePopup += new TD.SandBar.MenuItemBase.BeforePopupEventHandler(this.mnuFile_BeforePopup);
			// 
			// mnuFileNewBook
			// 
			this.mnuFileNewBook.Image = ((System.Drawing.Image)(resources.GetObject("mnuFileNewBook.Image")));
			this.mnuFileNewBook.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
			this.mnuFileNewBook.Text = "&New eBook";
			this.mnuFileNewBook.Activate += new System.EventHandler(this.mnuFileNewBook_Activate);
			// 
			// mnuFileOpenBook
			// 
			this.mnuFileOpenBook.Image = ((System.Drawing.Image)(resources.GetObject("mnuFileOpenBook.Image")));
			this.mnuFileOpenBook.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
			this.mnuFileOpenBook.Text = "&Open eBook";
			this.mnuFileOpenBook.Activate += new System.EventHandler(this.mnuFileOpenBook_Activate);
			// 
			// mnuFileSaveBook
			// 
			this.mnuFileSaveBook.Enabled = false;
			this.mnuFileSaveBook.Image = ((System.Drawing.Image)(resources.GetObject("mnuFileSaveBook.Image")));
			this.mnuFileSaveBook.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
			this.mnuFileSaveBook.Text = "&Save eBook";
			this.mnuFileSaveBook.Activate += new System.EventHandler(this.mnuFileSaveBook_Activate);
			// 
			// mnuFileSaveAsBook
			// 
			this.mnuFileSaveAsBook.Enabled = false;
			this.mnuFileSaveAsBook.Image = ((System.Drawing.Image)(resources.GetObject("mnuFileSaveAsBook.Image")));
			this.mnuFileSaveAsBook.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftS;
			this.mnuFileSaveAsBook.Text = "Save As eBook...";
			this.mnuFileSaveAsBook.Activate += new System.EventHandler(this.mnuFileSaveAsBook_Activate);
			// 
			// mnuFileBookProperty
			// 
			this.mnuFileBookProperty.BeginGroup = true;
			this.mnuFileBookProperty.Enabled = false;
			this.mnuFileBookProperty.Image = ((System.Drawing.Image)(resources.GetObject("mnuFileBookProperty.Image")));
			this.mnuFileBookProperty.Shortcut = System.Windows.Forms.Shortcut.CtrlB;
			this.mnuFileBookProperty.Text = "P&roperties eBook";
			this.mnuFileBookProperty.Activate += new System.EventHandler(this.mnuFileBookProperty_Activate);
			// 
			// mnuMergeFile
			// 
			this.mnuMergeFile.BeginGroup = true;
			this.mnuMergeFile.Image = ((System.Drawing.Image)(resources.GetObject("mnuMergeFile.Image")));
			this.mnuMergeFile.Shortcut = System.Windows.Forms.Shortcut.CtrlM;
			this.mnuMergeFile.Text = "Merge eBook file";
			this.mnuMergeFile.Activate += new System.EventHandler(this.mnuMergeFile_Activate);
			// 
			// mnuRecentFile
			// 
			this.mnuRecentFile.BeginGroup = true;
			this.mnuRecentFile.Shortcut = System.Windows.Forms.Shortcut.CtrlR;
			this.mnuRecentFile.Text = "Recent Files";
			// 
			// mnuFileExit
			// 
			this.mnuFileExit.BeginGroup = true;
			this.mnuFileExit.Text = "E&xit";
			this.mnuFileExit.Activate += new System.EventHandler(this.mnuFileExit_Activate);
			// 
			// mnuTools
			// 
			this.mnuTools.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
									this.mnuBuildEBook,
									this.mnuActiveSync,
									this.mnuDictionary,
									this.mnuPreference});
			this.mnuTools.Text = "&Tools";
			// 
			// mnuBuildEBook
			// 
			this.mnuBuildEBook.Enabled = false;
			this.mnuBuildEBook.Image = ((System.Drawing.Image)(resources.GetObject("mnuBuildEBook.Image")));
			this.mnuBuildEBook.Shortcut = System.Windows.Forms.Shortcut.F9;
			this.mnuBuildEBook.Text = "Build eBook";
			this.mnuBuildEBook.Activate += new System.EventHandler(this.mnuBuildEBook_Activate);
			// 
			// mnuActiveSync
			// 
			this.mnuActiveSync.Image = ((System.Drawing.Image)(resources.GetObject("mnuActiveSync.Image")));
			this.mnuActiveSync.Shortcut = System.Windows.Forms.Shortcut.F8;
			this.mnuActiveSync.Text = "Active Sync to PocketPC...";
			this.mnuActiveSync.Activate += new System.EventHandler(this.mnuActiveSync_Activate);
			// 
			// mnuDictionary
			// 
			this.mnuDictionary.BeginGroup = true;
			this.mnuDictionary.Image = ((System.Drawing.Image)(resources.GetObject("mnuDictionary.Image")));
			this.mnuDictionary.Shortcut = System.Windows.Forms.Shortcut.F5;
			this.mnuDictionary.Text = "Dictionary";
			this.mnuDictionary.Activate += new System.EventHandler(this.mnuDictionary_Activate);
			// 
			// mnuPreference
			// 
			this.mnuPreference.BeginGroup = true;
			this.mnuPreference.Image = ((System.Drawing.Image)(resources.GetObject("mnuPreference.Image")));
			this.mnuPreference.Text = "Preference...";
			this.mnuPreference.Activate += new System.EventHandler(this.mnuPreference_Activate);
			// 
			// mnuView
			// 
			this.mnuView.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
									this.mnuViewProperty,
									this.mnuViewEditor,
									this.mnuViewPreview});
			this.mnuView.Text = "&View";
			// 
			// mnuViewProperty
			// 
			this.mnuViewProperty.Image = ((System.Drawing.Image)(resources.GetObject("mnuViewProperty.Image")));
			this.mnuViewProperty.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
									this.mnuViewPageProperty,
									this.mnuViewBookProperty});
			this.mnuViewProperty.Text = "Properties window";
			// 
			// mnuViewPageProperty
			// 
			this.mnuViewPageProperty.Image = ((System.Drawing.Image)(resources.GetObject("mnuViewPageProperty.Image")));
			this.mnuViewPageProperty.Text = "Page property";
			this.mnuViewPageProperty.Activate += new System.EventHandler(this.mnuViewPageProperty_Activate);
			// 
			// mnuViewBookProperty
			// 
			this.mnuViewBookProperty.Image = ((System.Drawing.Image)(resources.GetObject("mnuViewBookProperty.Image")));
			this.mnuViewBookProperty.Text = "Book property";
			this.mnuViewBookProperty.Activate += new System.EventHandler(this.mnuViewBookProperty_Activate);
			// 
			// mnuViewEditor
			// 
			this.mnuViewEditor.Image = ((System.Drawing.Image)(resources.GetObject("mnuViewEditor.Image")));
			this.mnuViewEditor.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
									this.mnuViewWordEditor,
									this.mnuViewCodeEditor,
									this.mnuViewRtfEditor});
			this.mnuViewEditor.Text = "eBook editor window";
			// 
			// mnuViewWordEditor
			// 
			this.mnuViewWordEditor.Image = ((System.Drawing.Image)(resources.GetObject("mnuViewWordEditor.Image")));
			this.mnuViewWordEditor.Text = "Word editor";
			this.mnuViewWordEditor.Activate += new System.EventHandler(this.mnuViewWordEditor_Activate);
			// 
			// mnuViewCodeEditor
			// 
			this.mnuViewCodeEditor.Image = ((System.Drawing.Image)(resources.GetObject("mnuViewCodeEditor.Image")));
			this.mnuViewCodeEditor.Text = "Code editor";
			this.mnuViewCodeEditor.Activate += new System.EventHandler(this.mnuViewCodeEditor_Activate);
			// 
			// mnuViewRtfEditor
			// 
			this.mnuViewRtfEditor.Image = ((System.Drawing.Image)(resources.GetObject("mnuViewRtfEditor.Image")));
			this.mnuViewRtfEditor.Text = "Rtf editor";
			this.mnuViewRtfEditor.Activate += new System.EventHandler(this.mnuViewRtfEditor_Activate);
			// 
			// mnuViewPreview
			// 
			this.mnuViewPreview.Image = ((System.Drawing.Image)(resources.GetObject("mnuViewPreview.Image")));
			this.mnuViewPreview.Text = "eBook preview window";
			this.mnuViewPreview.Activate += new System.EventHandler(this.mnuViewPreview_Activate);
			// 
			// mnAbout
			// 
			this.mnAbout.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
									this.mnuAboutTalvaVik,
									this.mnuRegisterTalvaVik});
			this.mnAbout.Text = "&About";
			// 
			// mnuAboutTalvaVik
			// 
			this.mnuAboutTalvaVik.Text = "About Norvoro eBook Editor";
			this.mnuAboutTalvaVik.Activate += new System.EventHandler(this.mnuAboutTalvaVik_Activate);
			// 
			// mnuRegisterTalvaVik
			// 
			this.mnuRegisterTalvaVik.BeginGroup = true;
			this.mnuRegisterTalvaVik.Text = "Register Norvoro eBook Editor";
			this.mnuRegisterTalvaVik.Activate += new System.EventHandler(this.mnuRegisterTalvaVik_Activate);
			// 
			// tbMainMenu
			// 
			this.tbMainMenu.DockLine = 1;
			this.tbMainMenu.Guid = new System.Guid("be0085c4-63d2-4cd4-923d-45b29e9a1ad4");
			this.tbMainMenu.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
									this.btnFileNewBook,
									this.btnFileOpenBook,
									this.btnFileSaveBook,
									this.btnFileSaveAsBook,
									this.btnPreference,
									this.btnMergeBook,
									this.btnMnuBuildEBook,
									this.btnMnuActiveSync});
			this.tbMainMenu.Location = new System.Drawing.Point(2, 25);
			this.tbMainMenu.Name = "tbMainMenu";
			this.tbMainMenu.Size = new System.Drawing.Size(229, 26);
			this.tbMainMenu.TabIndex = 1;
			this.tbMainMenu.Text = "Main menu";
			// 
			// btnFileNewBook
			// 
			this.btnFileNewBook.Image = ((System.Drawing.Image)(resources.GetObject("btnFileNewBook.Image")));
			this.btnFileNewBook.ToolTipText = "New eBook";
			this.btnFileNewBook.Activate += new System.EventHandler(this.btnFileNewBook_Activate);
			// 
			// btnFileOpenBook
			// 
			this.btnFileOpenBook.Image = ((System.Drawing.Image)(resources.GetObject("btnFileOpenBook.Image")));
			this.btnFileOpenBook.ToolTipText = "Open eBook";
			this.btnFileOpenBook.Activate += new System.EventHandler(this.btnFileOpenBook_Activate);
			// 
			// btnFileSaveBook
			// 
			this.btnFileSaveBook.Image = ((System.Drawing.Image)(resources.GetObject("btnFileSaveBook.Image")));
			this.btnFileSaveBook.ToolTipText = "Save eBook";
			this.btnFileSaveBook.Activate += new System.EventHandler(this.btnFileSaveBook_Activate);
			// 
			// btnFileSaveAsBook
			// 
			this.btnFileSaveAsBook.Image = ((System.Drawing.Image)(resources.GetObject("btnFileSaveAsBook.Image")));
			this.btnFileSaveAsBook.ToolTipText = "Save as eBook";
			this.btnFileSaveAsBook.Activate += new System.EventHandler(this.btnFileSaveAsBook_Activate);
			// 
			// btnPreference
			// 
			this.btnPreference.BeginGroup = true;
			this.btnPreference.Image = ((System.Drawing.Image)(resources.GetObject("btnPreference.Image")));
			this.btnPreference.ToolTipText = "Setting preference";
			this.btnPreference.Activate += new System.EventHandler(this.btnPreference_Activate);
			// 
			// btnMergeBook
			// 
			this.btnMergeBook.BeginGroup = true;
			this.btnMergeBook.Image = ((System.Drawing.Image)(resources.GetObject("btnMergeBook.Image")));
			this.btnMergeBook.ToolTipText = "Merge eBook files";
			this.btnMergeBook.Activate += new System.EventHandler(this.btnMergeBook_Activate);
			// 
			// btnMnuBuildEBook
			// 
			this.btnMnuBuildEBook.BeginGroup = true;
			this.btnMnuBuildEBook.Image = ((System.Drawing.Image)(resources.GetObject("btnMnuBuildEBook.Image")));
			this.btnMnuBuildEBook.ToolTipText = "Build Norvoro eBook for PocketPC";
			this.btnMnuBuildEBook.Activate += new System.EventHandler(this.btnMnuBuildEBook_Activate);
			// 
			// btnMnuActiveSync
			// 
			this.btnMnuActiveSync.Image = ((System.Drawing.Image)(resources.GetObject("btnMnuActiveSync.Image")));
			this.btnMnuActiveSync.ToolTipText = "ActiveSync to PocketPC";
			this.btnMnuActiveSync.Activate += new System.EventHandler(this.btnMnuActiveSync_Activate);
			// 
			// panelEditor
			// 
			this.panelEditor.Controls.Add(this.documentContainer2);
			this.panelEditor.Controls.Add(this.toolBar2);
			this.panelEditor.Controls.Add(this.headCtrlEditor);
			this.panelEditor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelEditor.Location = new System.Drawing.Point(258, 51);
			this.panelEditor.Name = "panelEditor";
			this.panelEditor.Size = new System.Drawing.Size(414, 651);
			this.panelEditor.TabIndex = 16;
			// 
			// documentContainer2
			// 
			this.documentContainer2.Controls.Add(this.dockCtrlWordEditor);
			this.documentContainer2.Controls.Add(this.dockCtrlCodeEditor);
			this.documentContainer2.Controls.Add(this.dockCtrlRtfEditor);
			this.documentContainer2.Guid = new System.Guid("2ce2f337-4428-4569-ac55-0284e3b03241");
			this.documentContainer2.LayoutSystem = new TD.SandDock.SplitLayoutSystem(250, 400, System.Windows.Forms.Orientation.Horizontal, new TD.SandDock.LayoutSystemBase[] {
				new TD.SandDock.DocumentLayoutSystem(412, 607, new TD.SandDock.DockControl[] {
							this.dockCtrlWordEditor,
							this.dockCtrlCodeEditor,
							this.dockCtrlRtfEditor}, this.dockCtrlWordEditor)});
			this.documentContainer2.Location = new System.Drawing.Point(0, 42);
			this.documentContainer2.Manager = null;
			this.documentContainer2.Name = "documentContainer2";
			this.documentContainer2.Renderer = new TD.SandDock.Rendering.Office2003Renderer();
			this.documentContainer2.Size = new System.Drawing.Size(414, 609);
			this.documentContainer2.TabIndex = 2;
			// 
			// dockCtrlWordEditor
			// 
			this.dockCtrlWordEditor.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.dockCtrlWordEditor.Closable = false;
			this.dockCtrlWordEditor.Controls.Add(this.rtbWord);
			this.dockCtrlWordEditor.Controls.Add(this.tbWordEditor2);
			this.dockCtrlWordEditor.Controls.Add(this.tbWordEditor1);
			this.dockCtrlWordEditor.Guid = new System.Guid("5ef5451f-d9db-48e9-a180-6726f3a3e328");
			this.dockCtrlWordEditor.Location = new System.Drawing.Point(5, 33);
			this.dockCtrlWordEditor.Name = "dockCtrlWordEditor";
			this.dockCtrlWordEditor.Size = new System.Drawing.Size(404, 571);
			this.dockCtrlWordEditor.TabImage = ((System.Drawing.Image)(resources.GetObject("dockCtrlWordEditor.TabImage")));
			this.dockCtrlWordEditor.TabIndex = 2;
			this.dockCtrlWordEditor.Text = "Word Editor ";
			// 
			// rtbWord
			// 
			this.rtbWord.AcceptsTab = true;
			this.rtbWord.AutoWordSelection = true;
			this.rtbWord.BackColor = System.Drawing.Color.Honeydew;
			this.rtbWord.ContextMenu = this.PopupMnuWord;
			this.rtbWord.DetectUrls = false;
			this.rtbWord.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rtbWord.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.rtbWord.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.rtbWord.HideSelection = false;
			this.rtbWord.Location = new System.Drawing.Point(0, 48);
			this.rtbWord.Name = "rtbWord";
			this.rtbWord.Size = new System.Drawing.Size(404, 523);
			this.rtbWord.TabIndex = 2;
			this.rtbWord.Text = "";
			this.rtbWord.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rtbWord_KeyDown);
			this.rtbWord.TextChanged += new System.EventHandler(this.rtbWord_TextChanged);
			// 
			// PopupMnuWord
			// 
			this.PopupMnuWord.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
									this.mnuWordCut,
									this.mnuWordCopy,
									this.mnuWordPaste,
									this.menuItem18,
									this.mnuWordDictionary,
									this.menuItem17,
									this.mnuWordFindText,
									this.mnuWordFindNext,
									this.menuItem20,
									this.mnuWordFontAttribute,
									this.menuItem14,
									this.mnuWordChangeColor,
									this.mnuWordChangeSize,
									this.mnuWordChangeFont,
									this.menuItem24,
									this.mnuWordJumpPage,
									this.mnuWordInsPopup,
									this.mnuWordInsMusic,
									this.mnuWordInsImage,
									this.menuItem6,
									this.mnuWordInsNewPage});
			// 
			// mnuWordCut
			// 
			this.menuEx1.SetImageIndex(this.mnuWordCut, 0);
			this.mnuWordCut.Index = 0;
			this.mnuWordCut.OwnerDraw = true;
			this.mnuWordCut.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
			this.mnuWordCut.Text = "Cut";
			this.mnuWordCut.Click += new System.EventHandler(this.mnuWordCut_Click);
			// 
			// mnuWordCopy
			// 
			this.menuEx1.SetImageIndex(this.mnuWordCopy, 1);
			this.mnuWordCopy.Index = 1;
			this.mnuWordCopy.OwnerDraw = true;
			this.mnuWordCopy.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
			this.mnuWordCopy.Text = "Copy";
			this.mnuWordCopy.Click += new System.EventHandler(this.mnuWordCopy_Click);
			// 
			// mnuWordPaste
			// 
			this.menuEx1.SetImageIndex(this.mnuWordPaste, 2);
			this.mnuWordPaste.Index = 2;
			this.mnuWordPaste.OwnerDraw = true;
			this.mnuWordPaste.Shortcut = System.Windows.Forms.Shortcut.CtrlV;
			this.mnuWordPaste.Text = "Paste";
			this.mnuWordPaste.Click += new System.EventHandler(this.mnuWordPaste_Click);
			// 
			// menuItem18
			// 
			this.menuEx1.SetImageIndex(this.menuItem18, -1);
			this.menuItem18.Index = 3;
			this.menuItem18.OwnerDraw = true;
			this.menuItem18.Text = "-";
			// 
			// mnuWordDictionary
			// 
			this.menuEx1.SetImageIndex(this.mnuWordDictionary, -1);
			this.mnuWordDictionary.Index = 4;
			this.mnuWordDictionary.OwnerDraw = true;
			this.mnuWordDictionary.Shortcut = System.Windows.Forms.Shortcut.F5;
			this.mnuWordDictionary.Text = "Dictionary";
			this.mnuWordDictionary.Click += new System.EventHandler(this.mnuWordDictionary_Click);
			// 
			// menuItem17
			// 
			this.menuEx1.SetImageIndex(this.menuItem17, -1);
			this.menuItem17.Index = 5;
			this.menuItem17.OwnerDraw = true;
			this.menuItem17.Text = "-";
			// 
			// mnuWordFindText
			// 
			this.menuEx1.SetImageIndex(this.mnuWordFindText, -1);
			this.mnuWordFindText.Index = 6;
			this.mnuWordFindText.OwnerDraw = true;
			this.mnuWordFindText.Shortcut = System.Windows.Forms.Shortcut.CtrlF;
			this.mnuWordFindText.Text = "Find text";
			this.mnuWordFindText.Click += new System.EventHandler(this.mnuWordFindText_Click);
			// 
			// mnuWordFindNext
			// 
			this.menuEx1.SetImageIndex(this.mnuWordFindNext, -1);
			this.mnuWordFindNext.Index = 7;
			this.mnuWordFindNext.OwnerDraw = true;
			this.mnuWordFindNext.Shortcut = System.Windows.Forms.Shortcut.F3;
			this.mnuWordFindNext.Text = "Find next";
			this.mnuWordFindNext.Click += new System.EventHandler(this.mnuWordFindNext_Click);
			// 
			// menuItem20
			// 
			this.menuEx1.SetImageIndex(this.menuItem20, -1);
			this.menuItem20.Index = 8;
			this.menuItem20.OwnerDraw = true;
			this.menuItem20.Text = "-";
			// 
			// mnuWordFontAttribute
			// 
			this.menuEx1.SetImageIndex(this.mnuWordFontAttribute, -1);
			this.mnuWordFontAttribute.Index = 9;
			this.mnuWordFontAttribute.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
									this.mnuWordFontNormal,
									this.mnuWordFontBold,
									this.mnuWordFontItalic,
									this.mnuWordFontUnderline,
									this.mnuWordStrikeout});
			this.mnuWordFontAttribute.OwnerDraw = true;
			this.mnuWordFontAttribute.Text = "Font attribute";
			// 
			// mnuWordFontNormal
			// 
			this.menuEx1.SetImageIndex(this.mnuWordFontNormal, -1);
			this.mnuWordFontNormal.Index = 0;
			this.mnuWordFontNormal.OwnerDraw = true;
			this.mnuWordFontNormal.Text = "Normal font";
			this.mnuWordFontNormal.Click += new System.EventHandler(this.mnuWordFontNormal_Click);
			// 
			// mnuWordFontBold
			// 
			this.menuEx1.SetImageIndex(this.mnuWordFontBold, -1);
			this.mnuWordFontBold.Index = 1;
			this.mnuWordFontBold.OwnerDraw = true;
			this.mnuWordFontBold.Text = "Bold font";
			this.mnuWordFontBold.Click += new System.EventHandler(this.mnuWordFontBold_Click);
			// 
			// mnuWordFontItalic
			// 
			this.menuEx1.SetImageIndex(this.mnuWordFontItalic, -1);
			this.mnuWordFontItalic.Index = 2;
			this.mnuWordFontItalic.OwnerDraw = true;
			this.mnuWordFontItalic.Text = "Italic font";
			this.mnuWordFontItalic.Click += new System.EventHandler(this.mnuWordFontItalic_Click);
			// 
			// mnuWordFontUnderline
			// 
			this.menuEx1.SetImageIndex(this.mnuWordFontUnderline, -1);
			this.mnuWordFontUnderline.Index = 3;
			this.mnuWordFontUnderline.OwnerDraw = true;
			this.mnuWordFontUnderline.Text = "Underline font";
			this.mnuWordFontUnderline.Click += new System.EventHandler(this.mnuWordFontUnderline_Click);
			// 
			// mnuWordStrikeout
			// 
			this.menuEx1.SetImageIndex(this.mnuWordStrikeout, -1);
			this.mnuWordStrikeout.Index = 4;
			this.mnuWordStrikeout.OwnerDraw = true;
			this.mnuWordStrikeout.Text = "Strikeout font";
			this.mnuWordStrikeout.Click += new System.EventHandler(this.mnuWordStrikeout_Click);
			// 
			// menuItem14
			// 
			this.menuEx1.SetImageIndex(this.menuItem14, -1);
			this.menuItem14.Index = 10;
			this.menuItem14.OwnerDraw = true;
			this.menuItem14.Text = "-";
			// 
			// mnuWordChangeColor
			// 
			this.menuEx1.SetImageIndex(this.mnuWordChangeColor, -1);
			this.mnuWordChangeColor.Index = 11;
			this.mnuWordChangeColor.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
									this.mnuWord_CustomColor,
									this.menuItem16,
									this.mnuWordColor_Black,
									this.mnuWordColor_Blue,
									this.mnuWordColor_Red,
									this.mnuWordColor_Green,
									this.mnuWordColor_Yellow,
									this.mnuWordColor_Gray,
									this.mnuWordColor_Orange,
									this.mnuWordColor_Violet,
									this.mnuWordColor_Pink,
									this.mnuWordColor_SkyBlue,
									this.mnuWordColor_GreenYellow,
									this.mnuWordColor_Lime,
									this.mnuWordColor_Magenta,
									this.mnuWordColor_YellowGreen});
			this.mnuWordChangeColor.OwnerDraw = true;
			this.mnuWordChangeColor.Text = "Change color";
			// 
			// mnuWord_CustomColor
			// 
			this.menuEx1.SetImageIndex(this.mnuWord_CustomColor, 8);
			this.mnuWord_CustomColor.Index = 0;
			this.mnuWord_CustomColor.OwnerDraw = true;
			this.mnuWord_CustomColor.Text = "Custom color";
			this.mnuWord_CustomColor.Click += new System.EventHandler(this.mnuWord_CustomColor_Click);
			// 
			// menuItem16
			// 
			this.menuEx1.SetImageIndex(this.menuItem16, -1);
			this.menuItem16.Index = 1;
			this.menuItem16.OwnerDraw = true;
			this.menuItem16.Text = "-";
			// 
			// mnuWordColor_Black
			// 
			this.menuEx1.SetImageIndex(this.mnuWordColor_Black, -1);
			this.mnuWordColor_Black.Index = 2;
			this.mnuWordColor_Black.OwnerDraw = true;
			this.mnuWordColor_Black.Text = "Black";
			this.mnuWordColor_Black.Click += new System.EventHandler(this.mnuWordColor_Black_Click);
			// 
			// mnuWordColor_Blue
			// 
			this.menuEx1.SetImageIndex(this.mnuWordColor_Blue, -1);
			this.mnuWordColor_Blue.Index = 3;
			this.mnuWordColor_Blue.OwnerDraw = true;
			this.mnuWordColor_Blue.Text = "Blue";
			this.mnuWordColor_Blue.Click += new System.EventHandler(this.mnuWordColor_Blue_Click);
			// 
			// mnuWordColor_Red
			// 
			this.menuEx1.SetImageIndex(this.mnuWordColor_Red, -1);
			this.mnuWordColor_Red.Index = 4;
			this.mnuWordColor_Red.OwnerDraw = true;
			this.mnuWordColor_Red.Text = "Red";
			this.mnuWordColor_Red.Click += new System.EventHandler(this.mnuWordColor_Red_Click);
			// 
			// mnuWordColor_Green
			// 
			this.menuEx1.SetImageIndex(this.mnuWordColor_Green, -1);
			this.mnuWordColor_Green.Index = 5;
			this.mnuWordColor_Green.OwnerDraw = true;
			this.mnuWordColor_Green.Text = "Green";
			this.mnuWordColor_Green.Click += new System.EventHandler(this.mnuWordColor_Green_Click);
			// 
			// mnuWordColor_Yellow
			// 
			this.menuEx1.SetImageIndex(this.mnuWordColor_Yellow, -1);
			this.mnuWordColor_Yellow.Index = 6;
			this.mnuWordColor_Yellow.OwnerDraw = true;
			this.mnuWordColor_Yellow.Text = "Yellow";
			this.mnuWordColor_Yellow.Click += new System.EventHandler(this.mnuWordColor_Yellow_Click);
			// 
			// mnuWordColor_Gray
			// 
			this.menuEx1.SetImageIndex(this.mnuWordColor_Gray, -1);
			this.mnuWordColor_Gray.Index = 7;
			this.mnuWordColor_Gray.OwnerDraw = true;
			this.mnuWordColor_Gray.Text = "Gray";
			this.mnuWordColor_Gray.Click += new System.EventHandler(this.mnuWordColor_Gray_Click);
			// 
			// mnuWordColor_Orange
			// 
			this.menuEx1.SetImageIndex(this.mnuWordColor_Orange, -1);
			this.mnuWordColor_Orange.Index = 8;
			this.mnuWordColor_Orange.OwnerDraw = true;
			this.mnuWordColor_Orange.Text = "Orange";
			this.mnuWordColor_Orange.Click += new System.EventHandler(this.mnuWordColor_Orange_Click);
			// 
			// mnuWordColor_Violet
			// 
			this.menuEx1.SetImageIndex(this.mnuWordColor_Violet, -1);
			this.mnuWordColor_Violet.Index = 9;
			this.mnuWordColor_Violet.OwnerDraw = true;
			this.mnuWordColor_Violet.Text = "Violet";
			this.mnuWordColor_Violet.Click += new System.EventHandler(this.mnuWordColor_Violet_Click);
			// 
			// mnuWordColor_Pink
			// 
			this.menuEx1.SetImageIndex(this.mnuWordColor_Pink, -1);
			this.mnuWordColor_Pink.Index = 10;
			this.mnuWordColor_Pink.OwnerDraw = true;
			this.mnuWordColor_Pink.Text = "Pink";
			this.mnuWordColor_Pink.Click += new System.EventHandler(this.mnuWordColor_Pink_Click);
			// 
			// mnuWordColor_SkyBlue
			// 
			this.menuEx1.SetImageIndex(this.mnuWordColor_SkyBlue, -1);
			this.mnuWordColor_SkyBlue.Index = 11;
			this.mnuWordColor_SkyBlue.OwnerDraw = true;
			this.mnuWordColor_SkyBlue.Text = "Sky blue";
			this.mnuWordColor_SkyBlue.Click += new System.EventHandler(this.mnuWordColor_SkyBlue_Click);
			// 
			// mnuWordColor_GreenYellow
			// 
			this.menuEx1.SetImageIndex(this.mnuWordColor_GreenYellow, -1);
			this.mnuWordColor_GreenYellow.Index = 12;
			this.mnuWordColor_GreenYellow.OwnerDraw = true;
			this.mnuWordColor_GreenYellow.Text = "Green yellow";
			this.mnuWordColor_GreenYellow.Click += new System.EventHandler(this.mnuWordColor_GreenYellow_Click);
			// 
			// mnuWordColor_Lime
			// 
			this.menuEx1.SetImageIndex(this.mnuWordColor_Lime, -1);
			this.mnuWordColor_Lime.Index = 13;
			this.mnuWordColor_Lime.OwnerDraw = true;
			this.mnuWordColor_Lime.Text = "Lime";
			this.mnuWordColor_Lime.Click += new System.EventHandler(this.mnuWordColor_Lime_Click);
			// 
			// mnuWordColor_Magenta
			// 
			this.menuEx1.SetImageIndex(this.mnuWordColor_Magenta, -1);
			this.mnuWordColor_Magenta.Index = 14;
			this.mnuWordColor_Magenta.OwnerDraw = true;
			this.mnuWordColor_Magenta.Text = "Magenta";
			this.mnuWordColor_Magenta.Click += new System.EventHandler(this.mnuWordColor_Magenta_Click);
			// 
			// mnuWordColor_YellowGreen
			// 
			this.menuEx1.SetImageIndex(this.mnuWordColor_YellowGreen, -1);
			this.mnuWordColor_YellowGreen.Index = 15;
			this.mnuWordColor_YellowGreen.OwnerDraw = true;
			this.mnuWordColor_YellowGreen.Text = "Yellow green";
			this.mnuWordColor_YellowGreen.Click += new System.EventHandler(this.mnuWordColor_YellowGreen_Click);
			// 
			// mnuWordChangeSize
			// 
			this.menuEx1.SetImageIndex(this.mnuWordChangeSize, -1);
			this.mnuWordChangeSize.Index = 12;
			this.mnuWordChangeSize.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
									this.mnuWordFS_8,
									this.mnuWordFS_9,
									this.mnuWordFS_10,
									this.mnuWordFS_12,
									this.mnuWordFS_14,
									this.mnuWordFS_16,
									this.mnuWordFS_18,
									this.mnuWordFS_20,
									this.mnuWordFS_22,
									this.mnuWordFS_24,
									this.mnuWordFS_28,
									this.mnuWordFS_30,
									this.mnuWordFS_32,
									this.mnuWordFS_36,
									this.mnuWordFS_48,
									this.mnuWordFS_56,
									this.mnuWordFS_72});
			this.mnuWordChangeSize.OwnerDraw = true;
			this.mnuWordChangeSize.Text = "Change size";
			// 
			// mnuWordFS_8
			// 
			this.menuEx1.SetImageIndex(this.mnuWordFS_8, -1);
			this.mnuWordFS_8.Index = 0;
			this.mnuWordFS_8.OwnerDraw = true;
			this.mnuWordFS_8.Text = "8 pt.";
			this.mnuWordFS_8.Click += new System.EventHandler(this.mnuWordFS_8_Click);
			// 
			// mnuWordFS_9
			// 
			this.menuEx1.SetImageIndex(this.mnuWordFS_9, -1);
			this.mnuWordFS_9.Index = 1;
			this.mnuWordFS_9.OwnerDraw = true;
			this.mnuWordFS_9.Text = "9 pt.";
			this.mnuWordFS_9.Click += new System.EventHandler(this.mnuWordFS_9_Click);
			// 
			// mnuWordFS_10
			// 
			this.menuEx1.SetImageIndex(this.mnuWordFS_10, -1);
			this.mnuWordFS_10.Index = 2;
			this.mnuWordFS_10.OwnerDraw = true;
			this.mnuWordFS_10.Text = "10 pt.";
			this.mnuWordFS_10.Click += new System.EventHandler(this.mnuWordFS_10_Click);
			// 
			// mnuWordFS_12
			// 
			this.menuEx1.SetImageIndex(this.mnuWordFS_12, -1);
			this.mnuWordFS_12.Index = 3;
			this.mnuWordFS_12.OwnerDraw = true;
			this.mnuWordFS_12.Text = "12 pt.";
			this.mnuWordFS_12.Click += new System.EventHandler(this.mnuWordFS_12_Click);
			// 
			// mnuWordFS_14
			// 
			this.menuEx1.SetImageIndex(this.mnuWordFS_14, -1);
			this.mnuWordFS_14.Index = 4;
			this.mnuWordFS_14.OwnerDraw = true;
			this.mnuWordFS_14.Text = "14 pt.";
			this.mnuWordFS_14.Click += new System.EventHandler(this.mnuWordFS_14_Click);
			// 
			// mnuWordFS_16
			// 
			this.menuEx1.SetImageIndex(this.mnuWordFS_16, -1);
			this.mnuWordFS_16.Index = 5;
			this.mnuWordFS_16.OwnerDraw = true;
			this.mnuWordFS_16.Text = "16 pt.";
			this.mnuWordFS_16.Click += new System.EventHandler(this.mnuWordFS_16_Click);
			// 
			// mnuWordFS_18
			// 
			this.menuEx1.SetImageIndex(this.mnuWordFS_18, -1);
			this.mnuWordFS_18.Index = 6;
			this.mnuWordFS_18.OwnerDraw = true;
			this.mnuWordFS_18.Text = "18 pt.";
			this.mnuWordFS_18.Click += new System.EventHandler(this.mnuWordFS_18_Click);
			// 
			// mnuWordFS_20
			// 
			this.menuEx1.SetImageIndex(this.mnuWordFS_20, -1);
			this.mnuWordFS_20.Index = 7;
			this.mnuWordFS_20.OwnerDraw = true;
			this.mnuWordFS_20.Text = "20 pt.";
			this.mnuWordFS_20.Click += new System.EventHandler(this.mnuWordFS_20_Click);
			// 
			// mnuWordFS_22
			// 
			this.menuEx1.SetImageIndex(this.mnuWordFS_22, -1);
			this.mnuWordFS_22.Index = 8;
			this.mnuWordFS_22.OwnerDraw = true;
			this.mnuWordFS_22.Text = "22 pt.";
			this.mnuWordFS_22.Click += new System.EventHandler(this.mnuWordFS_22_Click);
			// 
			// mnuWordFS_24
			// 
			this.menuEx1.SetImageIndex(this.mnuWordFS_24, -1);
			this.mnuWordFS_24.Index = 9;
			this.mnuWordFS_24.OwnerDraw = true;
			this.mnuWordFS_24.Text = "24 pt.";
			this.mnuWordFS_24.Click += new System.EventHandler(this.mnuWordFS_24_Click);
			// 
			// mnuWordFS_28
			// 
			this.menuEx1.SetImageIndex(this.mnuWordFS_28, -1);
			this.mnuWordFS_28.Index = 10;
			this.mnuWordFS_28.OwnerDraw = true;
			this.mnuWordFS_28.Text = "28 pt.";
			this.mnuWordFS_28.Click += new System.EventHandler(this.mnuWordFS_28_Click);
			// 
			// mnuWordFS_30
			// 
			this.menuEx1.SetImageIndex(this.mnuWordFS_30, -1);
			this.mnuWordFS_30.Index = 11;
			this.mnuWordFS_30.OwnerDraw = true;
			this.mnuWordFS_30.Text = "30 pt.";
			this.mnuWordFS_30.Click += new System.EventHandler(this.mnuWordFS_30_Click);
			// 
			// mnuWordFS_32
			// 
			this.menuEx1.SetImageIndex(this.mnuWordFS_32, -1);
			this.mnuWordFS_32.Index = 12;
			this.mnuWordFS_32.OwnerDraw = true;
			this.mnuWordFS_32.Text = "32 pt.";
			this.mnuWordFS_32.Click += new System.EventHandler(this.mnuWordFS_32_Click);
			// 
			// mnuWordFS_36
			// 
			this.menuEx1.SetImageIndex(this.mnuWordFS_36, -1);
			this.mnuWordFS_36.Index = 13;
			this.mnuWordFS_36.OwnerDraw = true;
			this.mnuWordFS_36.Text = "36 pt.";
			this.mnuWordFS_36.Click += new System.EventHandler(this.mnuWordFS_36_Click);
			// 
			// mnuWordFS_48
			// 
			this.menuEx1.SetImageIndex(this.mnuWordFS_48, -1);
			this.mnuWordFS_48.Index = 14;
			this.mnuWordFS_48.OwnerDraw = true;
			this.mnuWordFS_48.Text = "48 pt.";
			this.mnuWordFS_48.Click += new System.EventHandler(this.mnuWordFS_48_Click);
			// 
			// mnuWordFS_56
			// 
			this.menuEx1.SetImageIndex(this.mnuWordFS_56, -1);
			this.mnuWordFS_56.Index = 15;
			this.mnuWordFS_56.OwnerDraw = true;
			this.mnuWordFS_56.Text = "56 pt.";
			this.mnuWordFS_56.Click += new System.EventHandler(this.mnuWordFS_56_Click);
			// 
			// mnuWordFS_72
			// 
			this.menuEx1.SetImageIndex(this.mnuWordFS_72, -1);
			this.mnuWordFS_72.Index = 16;
			this.mnuWordFS_72.OwnerDraw = true;
			this.mnuWordFS_72.Text = "72 pt.";
			this.mnuWordFS_72.Click += new System.EventHandler(this.mnuWordFS_72_Click);
			// 
			// mnuWordChangeFont
			// 
			this.menuEx1.SetImageIndex(this.mnuWordChangeFont, -1);
			this.mnuWordChangeFont.Index = 13;
			this.mnuWordChangeFont.OwnerDraw = true;
			this.mnuWordChangeFont.Text = "Change font";
			this.mnuWordChangeFont.Click += new System.EventHandler(this.mnuWordChangeFont_Click);
			// 
			// menuItem24
			// 
			this.menuEx1.SetImageIndex(this.menuItem24, -1);
			this.menuItem24.Index = 14;
			this.menuItem24.OwnerDraw = true;
			this.menuItem24.Text = "-";
			// 
			// mnuWordJumpPage
			// 
			this.menuEx1.SetImageIndex(this.mnuWordJumpPage, 4);
			this.mnuWordJumpPage.Index = 15;
			this.mnuWordJumpPage.OwnerDraw = true;
			this.mnuWordJumpPage.Shortcut = System.Windows.Forms.Shortcut.CtrlJ;
			this.mnuWordJumpPage.Text = "Jump page";
			this.mnuWordJumpPage.Click += new System.EventHandler(this.mnuWordJumpPage_Click);
			// 
			// mnuWordInsPopup
			// 
			this.menuEx1.SetImageIndex(this.mnuWordInsPopup, 5);
			this.mnuWordInsPopup.Index = 16;
			this.mnuWordInsPopup.OwnerDraw = true;
			this.mnuWordInsPopup.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
			this.mnuWordInsPopup.Text = "Insert popup";
			this.mnuWordInsPopup.Click += new System.EventHandler(this.mnuWordInsPopup_Click);
			// 
			// mnuWordInsMusic
			// 
			this.menuEx1.SetImageIndex(this.mnuWordInsMusic, 6);
			this.mnuWordInsMusic.Index = 17;
			this.mnuWordInsMusic.OwnerDraw = true;
			this.mnuWordInsMusic.Shortcut = System.Windows.Forms.Shortcut.CtrlM;
			this.mnuWordInsMusic.Text = "Insert music";
			this.mnuWordInsMusic.Click += new System.EventHandler(this.mnuWordInsMusic_Click);
			// 
			// mnuWordInsImage
			// 
			this.menuEx1.SetImageIndex(this.mnuWordInsImage, 7);
			this.mnuWordInsImage.Index = 18;
			this.mnuWordInsImage.OwnerDraw = true;
			this.mnuWordInsImage.Shortcut = System.Windows.Forms.Shortcut.CtrlI;
			this.mnuWordInsImage.Text = "Insert image";
			this.mnuWordInsImage.Click += new System.EventHandler(this.mnuWordInsImage_Click);
			// 
			// menuItem6
			// 
			this.menuEx1.SetImageIndex(this.menuItem6, -1);
			this.menuItem6.Index = 19;
			this.menuItem6.OwnerDraw = true;
			this.menuItem6.Text = "-";
			// 
			// mnuWordInsNewPage
			// 
			this.menuEx1.SetImageIndex(this.mnuWordInsNewPage, 9);
			this.mnuWordInsNewPage.Index = 20;
			this.mnuWordInsNewPage.OwnerDraw = true;
			this.mnuWordInsNewPage.Shortcut = System.Windows.Forms.Shortcut.Ins;
			this.mnuWordInsNewPage.Text = "Insert new page after this text";
			this.mnuWordInsNewPage.Click += new System.EventHandler(this.mnuWordInsNewPage_Click);
			// 
			// tbWordEditor2
			// 
			this.tbWordEditor2.Guid = new System.Guid("9aa9c705-fd48-4b89-a77e-778d5b2be28e");
			this.tbWordEditor2.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
									this.btnWordUndo,
									this.btnWordRedo,
									this.cbxFontColor,
									this.btnFontColor,
									this.cbxFontName,
									this.labelItem1,
									this.cbxFontSize});
			this.tbWordEditor2.Location = new System.Drawing.Point(0, 24);
			this.tbWordEditor2.Name = "tbWordEditor2";
			this.tbWordEditor2.Size = new System.Drawing.Size(404, 24);
			this.tbWordEditor2.TabIndex = 1;
			this.tbWordEditor2.Text = "toolBar Word Editor 2";
			// 
			// btnWordUndo
			// 
			this.btnWordUndo.Image = ((System.Drawing.Image)(resources.GetObject("btnWordUndo.Image")));
			this.btnWordUndo.ToolTipText = "Undo";
			this.btnWordUndo.Activate += new System.EventHandler(this.btnWordUndo_Activate);
			// 
			// btnWordRedo
			// 
			this.btnWordRedo.Image = ((System.Drawing.Image)(resources.GetObject("btnWordRedo.Image")));
			this.btnWordRedo.ToolTipText = "Redo";
			this.btnWordRedo.Activate += new System.EventHandler(this.btnWordRedo_Activate);
			// 
			// cbxFontColor
			// 
			this.cbxFontColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxFontColor.MinimumControlWidth = 80;
			this.cbxFontColor.Padding.Bottom = 0;
			this.cbxFontColor.Padding.Left = 1;
			this.cbxFontColor.Padding.Right = 1;
			this.cbxFontColor.Padding.Top = 0;
			// 
			// btnFontColor
			// 
			this.btnFontColor.Image = ((System.Drawing.Image)(resources.GetObject("btnFontColor.Image")));
			this.btnFontColor.Activate += new System.EventHandler(this.btnFontColor_Activate);
			// 
			// cbxFontName
			// 
			this.cbxFontName.BeginGroup = true;
			this.cbxFontName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxFontName.MinimumControlWidth = 120;
			this.cbxFontName.Padding.Bottom = 0;
			this.cbxFontName.Padding.Left = 1;
			this.cbxFontName.Padding.Right = 1;
			this.cbxFontName.Padding.Top = 0;
			// 
			// labelItem1
			// 
			this.labelItem1.BeginGroup = true;
			this.labelItem1.Text = "Size :";
			// 
			// cbxFontSize
			// 
			this.cbxFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxFontSize.MinimumControlWidth = 50;
			this.cbxFontSize.Padding.Bottom = 0;
			this.cbxFontSize.Padding.Left = 1;
			this.cbxFontSize.Padding.Right = 1;
			this.cbxFontSize.Padding.Top = 0;
			// 
			// tbWordEditor1
			// 
			this.tbWordEditor1.Guid = new System.Guid("be6ae328-a728-4a61-b097-006ff5b415dd");
			this.tbWordEditor1.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
									this.btnWordCut,
									this.btnWordCopy,
									this.btnWordPaste,
									this.btnWordFind,
									this.btnWordNormalText,
									this.btnWordBoldText,
									this.btnWordItalicText,
									this.btnWordUnderlineText,
									this.btnWordStrikeoutText,
									this.btnWordJumpPage,
									this.btnWordInsPopupWnd,
									this.btnWordInsMusic,
									this.btnWordInsPicture,
									this.btnWordInsNewPageAfter,
									this.btnDictionary});
			this.tbWordEditor1.Location = new System.Drawing.Point(0, 0);
			this.tbWordEditor1.Name = "tbWordEditor1";
			this.tbWordEditor1.Size = new System.Drawing.Size(404, 24);
			this.tbWordEditor1.TabIndex = 0;
			this.tbWordEditor1.Text = "toolBar Word Editor 1";
			// 
			// btnWordCut
			// 
			this.btnWordCut.BeginGroup = true;
			this.btnWordCut.Image = ((System.Drawing.Image)(resources.GetObject("btnWordCut.Image")));
			this.btnWordCut.ToolTipText = "Cut text to clipboard";
			this.btnWordCut.Activate += new System.EventHandler(this.btnWordCut_Activate);
			// 
			// btnWordCopy
			// 
			this.btnWordCopy.Image = ((System.Drawing.Image)(resources.GetObject("btnWordCopy.Image")));
			this.btnWordCopy.ToolTipText = "Copy text to clipboard";
			this.btnWordCopy.Activate += new System.EventHandler(this.btnWordCopy_Activate);
			// 
			// btnWordPaste
			// 
			this.btnWordPaste.Image = ((System.Drawing.Image)(resources.GetObject("btnWordPaste.Image")));
			this.btnWordPaste.ToolTipText = "Paste text from clipboard";
			this.btnWordPaste.Activate += new System.EventHandler(this.btnWordPaste_Activate);
			// 
			// btnWordFind
			// 
			this.btnWordFind.BeginGroup = true;
			this.btnWordFind.Image = ((System.Drawing.Image)(resources.GetObject("btnWordFind.Image")));
			this.btnWordFind.ToolTipText = "Find text in this window";
			this.btnWordFind.Activate += new System.EventHandler(this.btnWordFind_Activate);
			// 
			// btnWordNormalText
			// 
			this.btnWordNormalText.BeginGroup = true;
			this.btnWordNormalText.Image = ((System.Drawing.Image)(resources.GetObject("btnWordNormalText.Image")));
			this.btnWordNormalText.ToolTipText = "Change to normal text";
			this.btnWordNormalText.Activate += new System.EventHandler(this.btnWordNormalText_Activate);
			// 
			// btnWordBoldText
			// 
			this.btnWordBoldText.Image = ((System.Drawing.Image)(resources.GetObject("btnWordBoldText.Image")));
			this.btnWordBoldText.ToolTipText = "Change to bold text";
			this.btnWordBoldText.Activate += new System.EventHandler(this.btnWordBoldText_Activate);
			// 
			// btnWordItalicText
			// 
			this.btnWordItalicText.Image = ((System.Drawing.Image)(resources.GetObject("btnWordItalicText.Image")));
			this.btnWordItalicText.ToolTipText = "Change to italic text";
			this.btnWordItalicText.Activate += new System.EventHandler(this.btnWordItalicText_Activate);
			// 
			// btnWordUnderlineText
			// 
			this.btnWordUnderlineText.Image = ((System.Drawing.Image)(resources.GetObject("btnWordUnderlineText.Image")));
			this.btnWordUnderlineText.ToolTipText = "Change to underline text";
			this.btnWordUnderlineText.Activate += new System.EventHandler(this.btnWordUnderlineText_Activate);
			// 
			// btnWordStrikeoutText
			// 
			this.btnWordStrikeoutText.Image = ((System.Drawing.Image)(resources.GetObject("btnWordStrikeoutText.Image")));
			this.btnWordStrikeoutText.ToolTipText = "Change to strike out text";
			this.btnWordStrikeoutText.Activate += new System.EventHandler(this.btnWordStrikeoutText_Activate);
			// 
			// btnWordJumpPage
			// 
			this.btnWordJumpPage.BeginGroup = true;
			this.btnWordJumpPage.Image = ((System.Drawing.Image)(resources.GetObject("btnWordJumpPage.Image")));
			this.btnWordJumpPage.ToolTipText = "Jump page";
			this.btnWordJumpPage.Activate += new System.EventHandler(this.btnWordJumpPage_Activate);
			// 
			// btnWordInsPopupWnd
			// 
			this.btnWordInsPopupWnd.Image = ((System.Drawing.Image)(resources.GetObject("btnWordInsPopupWnd.Image")));
			this.btnWordInsPopupWnd.ToolTipText = "Insert popup window";
			this.btnWordInsPopupWnd.Activate += new System.EventHandler(this.btnWordInsPopupWnd_Activate);
			// 
			// btnWordInsMusic
			// 
			this.btnWordInsMusic.Image = ((System.Drawing.Image)(resources.GetObject("btnWordInsMusic.Image")));
			this.btnWordInsMusic.ToolTipText = "Insert music";
			this.btnWordInsMusic.Activate += new System.EventHandler(this.btnWordInsMusic_Activate);
			// 
			// btnWordInsPicture
			// 
			this.btnWordInsPicture.Image = ((System.Drawing.Image)(resources.GetObject("btnWordInsPicture.Image")));
			this.btnWordInsPicture.ToolTipText = "Insert picture";
			this.btnWordInsPicture.Activate += new System.EventHandler(this.btnWordInsPicture_Activate);
			// 
			// btnWordInsNewPageAfter
			// 
			this.btnWordInsNewPageAfter.BeginGroup = true;
			this.btnWordInsNewPageAfter.Image = ((System.Drawing.Image)(resources.GetObject("btnWordInsNewPageAfter.Image")));
			this.btnWordInsNewPageAfter.ToolTipText = "Insert new page after current cursor position";
			this.btnWordInsNewPageAfter.Activate += new System.EventHandler(this.btnWordInsNewPageAfter_Activate);
			// 
			// btnDictionary
			// 
			this.btnDictionary.BeginGroup = true;
			this.btnDictionary.Image = ((System.Drawing.Image)(resources.GetObject("btnDictionary.Image")));
			this.btnDictionary.ToolTipText = "Dictionary";
			this.btnDictionary.Activate += new System.EventHandler(this.btnDictionary_Activate);
			// 
			// dockCtrlCodeEditor
			// 
			this.dockCtrlCodeEditor.BackColor = System.Drawing.Color.SkyBlue;
			this.dockCtrlCodeEditor.Controls.Add(this.rtbCode);
			this.dockCtrlCodeEditor.Controls.Add(this.tbCodeEditor);
			this.dockCtrlCodeEditor.Guid = new System.Guid("e0814901-c676-4b55-864e-3a79fe9b49f3");
			this.dockCtrlCodeEditor.Location = new System.Drawing.Point(5, 33);
			this.dockCtrlCodeEditor.Name = "dockCtrlCodeEditor";
			this.dockCtrlCodeEditor.Size = new System.Drawing.Size(404, 571);
			this.dockCtrlCodeEditor.TabImage = ((System.Drawing.Image)(resources.GetObject("dockCtrlCodeEditor.TabImage")));
			this.dockCtrlCodeEditor.TabIndex = 0;
			this.dockCtrlCodeEditor.Text = "Code Editor ";
			// 
			// rtbCode
			// 
			this.rtbCode.DetectUrls = false;
			this.rtbCode.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rtbCode.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.rtbCode.Location = new System.Drawing.Point(0, 24);
			this.rtbCode.Name = "rtbCode";
			this.rtbCode.Size = new System.Drawing.Size(404, 547);
			this.rtbCode.TabIndex = 1;
			this.rtbCode.Text = "";
			this.rtbCode.TextChanged += new System.EventHandler(this.rtbCode_TextChanged);
			// 
			// tbCodeEditor
			// 
			this.tbCodeEditor.Guid = new System.Guid("ced3b6d0-0232-4336-8e64-be29dc582e71");
			this.tbCodeEditor.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
									this.btnCodeRun});
			this.tbCodeEditor.Location = new System.Drawing.Point(0, 0);
			this.tbCodeEditor.Name = "tbCodeEditor";
			this.tbCodeEditor.Size = new System.Drawing.Size(404, 24);
			this.tbCodeEditor.TabIndex = 0;
			this.tbCodeEditor.Text = "toolBar3";
			// 
			// btnCodeRun
			// 
			this.btnCodeRun.Image = ((System.Drawing.Image)(resources.GetObject("btnCodeRun.Image")));
			this.btnCodeRun.ToolTipText = "Update code to pocket pc preview";
			this.btnCodeRun.Activate += new System.EventHandler(this.btnCodeRun_Activate);
			// 
			// dockCtrlRtfEditor
			// 
			this.dockCtrlRtfEditor.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.dockCtrlRtfEditor.Controls.Add(this.edtRtfCode);
			this.dockCtrlRtfEditor.Controls.Add(this.tbRtfEditor);
			this.dockCtrlRtfEditor.Guid = new System.Guid("52b5386b-74a8-4c36-aec0-5b33a889e508");
			this.dockCtrlRtfEditor.Location = new System.Drawing.Point(5, 33);
			this.dockCtrlRtfEditor.Name = "dockCtrlRtfEditor";
			this.dockCtrlRtfEditor.Size = new System.Drawing.Size(404, 571);
			this.dockCtrlRtfEditor.TabImage = ((System.Drawing.Image)(resources.GetObject("dockCtrlRtfEditor.TabImage")));
			this.dockCtrlRtfEditor.TabIndex = 3;
			this.dockCtrlRtfEditor.Text = "RTF Editor ";
			this.dockCtrlRtfEditor.Visible = false;
			// 
			// edtRtfCode
			// 
			this.edtRtfCode.Dock = System.Windows.Forms.DockStyle.Fill;
			this.edtRtfCode.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.edtRtfCode.Location = new System.Drawing.Point(0, 24);
			this.edtRtfCode.MaxLength = 100000000;
			this.edtRtfCode.Multiline = true;
			this.edtRtfCode.Name = "edtRtfCode";
			this.edtRtfCode.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.edtRtfCode.Size = new System.Drawing.Size(404, 547);
			this.edtRtfCode.TabIndex = 1;
			this.edtRtfCode.Text = "";
			this.edtRtfCode.WordWrap = false;
			// 
			// tbRtfEditor
			// 
			this.tbRtfEditor.Guid = new System.Guid("cf29e691-0bce-419e-88f2-5d38eaaa4db2");
			this.tbRtfEditor.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
									this.btnRtfOpen,
									this.btnRtfSave,
									this.btnRtfReload});
			this.tbRtfEditor.Location = new System.Drawing.Point(0, 0);
			this.tbRtfEditor.Name = "tbRtfEditor";
			this.tbRtfEditor.Size = new System.Drawing.Size(404, 24);
			this.tbRtfEditor.TabIndex = 0;
			this.tbRtfEditor.Text = "toolBar5";
			// 
			// btnRtfOpen
			// 
			this.btnRtfOpen.Image = ((System.Drawing.Image)(resources.GetObject("btnRtfOpen.Image")));
			// 
			// btnRtfSave
			// 
			this.btnRtfSave.Image = ((System.Drawing.Image)(resources.GetObject("btnRtfSave.Image")));
			// 
			// btnRtfReload
			// 
			this.btnRtfReload.BeginGroup = true;
			this.btnRtfReload.Image = ((System.Drawing.Image)(resources.GetObject("btnRtfReload.Image")));
			this.btnRtfReload.Activate += new System.EventHandler(this.btnRtfReload_Activate);
			// 
			// toolBar2
			// 
			this.toolBar2.Guid = new System.Guid("4703cf30-8330-4f49-b869-eab2a20c95d9");
			this.toolBar2.Location = new System.Drawing.Point(0, 24);
			this.toolBar2.Name = "toolBar2";
			this.toolBar2.Size = new System.Drawing.Size(414, 18);
			this.toolBar2.TabIndex = 1;
			this.toolBar2.Text = "toolBar2";
			// 
			// headCtrlEditor
			// 
			this.headCtrlEditor.Dock = System.Windows.Forms.DockStyle.Top;
			this.headCtrlEditor.HeaderFont = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.headCtrlEditor.Image = ((System.Drawing.Image)(resources.GetObject("headCtrlEditor.Image")));
			this.headCtrlEditor.Location = new System.Drawing.Point(0, 0);
			this.headCtrlEditor.Name = "headCtrlEditor";
			this.headCtrlEditor.Size = new System.Drawing.Size(414, 24);
			this.headCtrlEditor.TabIndex = 0;
			this.headCtrlEditor.Text = "eBook Editor";
			// 
			// menuEx1
			// 
			this.menuEx1.ImageList = this.imgWord;
			this.menuEx1.MenuPainter = this.office2003MenuPainter1;
			// 
			// imgWord
			// 
			this.imgWord.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imgWord.ImageSize = new System.Drawing.Size(16, 16);
			this.imgWord.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgWord.ImageStream")));
			this.imgWord.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// mnuPageEditJump
			// 
			this.menuEx1.SetImageIndex(this.mnuPageEditJump, -1);
			this.mnuPageEditJump.Index = -1;
			this.mnuPageEditJump.OwnerDraw = true;
			this.mnuPageEditJump.Text = "Edit jump page";
			// 
			// mnuPageDeleteJump
			// 
			this.menuEx1.SetImageIndex(this.mnuPageDeleteJump, -1);
			this.mnuPageDeleteJump.Index = -1;
			this.mnuPageDeleteJump.OwnerDraw = true;
			this.mnuPageDeleteJump.Text = "Delete jump page";
			// 
			// menuItem5
			// 
			this.menuEx1.SetImageIndex(this.menuItem5, 0);
			this.menuItem5.Index = -1;
			this.menuItem5.OwnerDraw = true;
			this.menuItem5.Text = "Edit page property";
			// 
			// mnuPageAddNewPage
			// 
			this.menuEx1.SetImageIndex(this.mnuPageAddNewPage, -1);
			this.mnuPageAddNewPage.Index = 0;
			this.mnuPageAddNewPage.OwnerDraw = true;
			this.mnuPageAddNewPage.Shortcut = System.Windows.Forms.Shortcut.ShiftIns;
			this.mnuPageAddNewPage.Text = "Add new page";
			this.mnuPageAddNewPage.Click += new System.EventHandler(this.mnuPageNew_Click);
			// 
			// mnuPageUpdateProperty
			// 
			this.menuEx1.SetImageIndex(this.mnuPageUpdateProperty, -1);
			this.mnuPageUpdateProperty.Index = 1;
			this.mnuPageUpdateProperty.OwnerDraw = true;
			this.mnuPageUpdateProperty.Text = "Update page property";
			this.mnuPageUpdateProperty.Click += new System.EventHandler(this.mnuPageUpdatePageProperty_Click);
			// 
			// menuItem7
			// 
			this.menuEx1.SetImageIndex(this.menuItem7, -1);
			this.menuItem7.Index = 2;
			this.menuItem7.OwnerDraw = true;
			this.menuItem7.Text = "-";
			// 
			// mnuFirstPage
			// 
			this.menuEx1.SetImageIndex(this.mnuFirstPage, -1);
			this.mnuFirstPage.Index = 3;
			this.mnuFirstPage.OwnerDraw = true;
			this.mnuFirstPage.Text = "First page";
			this.mnuFirstPage.Click += new System.EventHandler(this.mnuFirstPage_Click);
			// 
			// mnPreviousPage
			// 
			this.menuEx1.SetImageIndex(this.mnPreviousPage, -1);
			this.mnPreviousPage.Index = 4;
			this.mnPreviousPage.OwnerDraw = true;
			this.mnPreviousPage.Text = "Previous page";
			this.mnPreviousPage.Click += new System.EventHandler(this.mnPreviousPage_Click);
			// 
			// mnuNextPage
			// 
			this.menuEx1.SetImageIndex(this.mnuNextPage, -1);
			this.mnuNextPage.Index = 5;
			this.mnuNextPage.OwnerDraw = true;
			this.mnuNextPage.Text = "Next page";
			this.mnuNextPage.Click += new System.EventHandler(this.mnuNextPage_Click);
			// 
			// mnuLastPage
			// 
			this.menuEx1.SetImageIndex(this.mnuLastPage, -1);
			this.mnuLastPage.Index = 6;
			this.mnuLastPage.OwnerDraw = true;
			this.mnuLastPage.Text = "Last page";
			this.mnuLastPage.Click += new System.EventHandler(this.mnuLastPage_Click);
			// 
			// menuItem12
			// 
			this.menuEx1.SetImageIndex(this.menuItem12, -1);
			this.menuItem12.Index = 7;
			this.menuItem12.OwnerDraw = true;
			this.menuItem12.Text = "-";
			// 
			// mnuPageExpandAll
			// 
			this.menuEx1.SetImageIndex(this.mnuPageExpandAll, -1);
			this.mnuPageExpandAll.Index = 8;
			this.mnuPageExpandAll.OwnerDraw = true;
			this.mnuPageExpandAll.Text = "Expand all pages (+)";
			this.mnuPageExpandAll.Click += new System.EventHandler(this.mnuPageExpandAll_Click);
			// 
			// mnuPageCollapseAll
			// 
			this.menuEx1.SetImageIndex(this.mnuPageCollapseAll, -1);
			this.mnuPageCollapseAll.Index = 9;
			this.mnuPageCollapseAll.OwnerDraw = true;
			this.mnuPageCollapseAll.Text = "Collapse all pages (-)";
			this.mnuPageCollapseAll.Click += new System.EventHandler(this.mnuPageCollapseAll_Click);
			// 
			// mnuPageEditPage
			// 
			this.menuEx1.SetImageIndex(this.mnuPageEditPage, -1);
			this.mnuPageEditPage.Index = 2;
			this.mnuPageEditPage.OwnerDraw = true;
			this.mnuPageEditPage.Text = "Edit page property";
			this.mnuPageEditPage.Click += new System.EventHandler(this.mnuPageProperty_Click);
			// 
			// mnuPageDelPage
			// 
			this.menuEx1.SetImageIndex(this.mnuPageDelPage, -1);
			this.mnuPageDelPage.Index = 3;
			this.mnuPageDelPage.OwnerDraw = true;
			this.mnuPageDelPage.Shortcut = System.Windows.Forms.Shortcut.Del;
			this.mnuPageDelPage.Text = "Delete this page";
			this.mnuPageDelPage.Click += new System.EventHandler(this.mnuPageDel_Click);
			// 
			// mnuPageAddNewAfterPage
			// 
			this.menuEx1.SetImageIndex(this.mnuPageAddNewAfterPage, -1);
			this.mnuPageAddNewAfterPage.Index = 0;
			this.mnuPageAddNewAfterPage.OwnerDraw = true;
			this.mnuPageAddNewAfterPage.Shortcut = System.Windows.Forms.Shortcut.ShiftIns;
			this.mnuPageAddNewAfterPage.Text = "Add new page after this page";
			this.mnuPageAddNewAfterPage.Click += new System.EventHandler(this.mnuPageAddNewAfterPage_Click);
			// 
			// menuItem9
			// 
			this.menuEx1.SetImageIndex(this.menuItem9, -1);
			this.menuItem9.Index = 1;
			this.menuItem9.OwnerDraw = true;
			this.menuItem9.Text = "-";
			// 
			// menuItem10
			// 
			this.menuEx1.SetImageIndex(this.menuItem10, -1);
			this.menuItem10.Index = 4;
			this.menuItem10.OwnerDraw = true;
			this.menuItem10.Text = "-";
			// 
			// mnuExpandThisPage
			// 
			this.menuEx1.SetImageIndex(this.mnuExpandThisPage, -1);
			this.mnuExpandThisPage.Index = 5;
			this.mnuExpandThisPage.OwnerDraw = true;
			this.mnuExpandThisPage.Text = "Expand this page";
			this.mnuExpandThisPage.Click += new System.EventHandler(this.mnuExpandThisPage_Click);
			// 
			// mnuCollapseThisPage
			// 
			this.menuEx1.SetImageIndex(this.mnuCollapseThisPage, -1);
			this.mnuCollapseThisPage.Index = 6;
			this.mnuCollapseThisPage.OwnerDraw = true;
			this.mnuCollapseThisPage.Text = "Collapse this page";
			this.mnuCollapseThisPage.Click += new System.EventHandler(this.mnuCollapseThisPage_Click);
			// 
			// mnuPageDelAllJumpPage
			// 
			this.menuEx1.SetImageIndex(this.mnuPageDelAllJumpPage, -1);
			this.mnuPageDelAllJumpPage.Index = 0;
			this.mnuPageDelAllJumpPage.OwnerDraw = true;
			this.mnuPageDelAllJumpPage.Shortcut = System.Windows.Forms.Shortcut.Del;
			this.mnuPageDelAllJumpPage.Text = "Delete all jump pages";
			this.mnuPageDelAllJumpPage.Click += new System.EventHandler(this.mnuPageDelAllJumpPage_Click);
			// 
			// mnuPageEditJumpPage
			// 
			this.menuEx1.SetImageIndex(this.mnuPageEditJumpPage, -1);
			this.mnuPageEditJumpPage.Index = 0;
			this.mnuPageEditJumpPage.OwnerDraw = true;
			this.mnuPageEditJumpPage.Text = "Edit jump page";
			this.mnuPageEditJumpPage.Click += new System.EventHandler(this.mnuPageEditJumpPage_Click);
			// 
			// mnuPageDelJumpPage
			// 
			this.menuEx1.SetImageIndex(this.mnuPageDelJumpPage, -1);
			this.mnuPageDelJumpPage.Index = 1;
			this.mnuPageDelJumpPage.OwnerDraw = true;
			this.mnuPageDelJumpPage.Shortcut = System.Windows.Forms.Shortcut.Del;
			this.mnuPageDelJumpPage.Text = "Delete jump page";
			this.mnuPageDelJumpPage.Click += new System.EventHandler(this.mnuPageDelJumpPage_Click);
			// 
			// menuItem4
			// 
			this.menuEx1.SetImageIndex(this.menuItem4, -1);
			this.menuItem4.Index = 1;
			this.menuItem4.OwnerDraw = true;
			this.menuItem4.Text = "-";
			// 
			// mnuPageExpandJumpPage
			// 
			this.menuEx1.SetImageIndex(this.mnuPageExpandJumpPage, -1);
			this.mnuPageExpandJumpPage.Index = 2;
			this.mnuPageExpandJumpPage.OwnerDraw = true;
			this.mnuPageExpandJumpPage.Text = "Expand this jump page";
			this.mnuPageExpandJumpPage.Click += new System.EventHandler(this.mnuPageExpandJumpPage_Click);
			// 
			// mnuPageCollapseJumpPage
			// 
			this.menuEx1.SetImageIndex(this.mnuPageCollapseJumpPage, -1);
			this.mnuPageCollapseJumpPage.Index = 3;
			this.mnuPageCollapseJumpPage.OwnerDraw = true;
			this.mnuPageCollapseJumpPage.Text = "Collapse this jump page";
			this.mnuPageCollapseJumpPage.Click += new System.EventHandler(this.mnuPageCollapseJumpPage_Click);
			// 
			// mnuPageDelAllPopup
			// 
			this.menuEx1.SetImageIndex(this.mnuPageDelAllPopup, -1);
			this.mnuPageDelAllPopup.Index = 0;
			this.mnuPageDelAllPopup.OwnerDraw = true;
			this.mnuPageDelAllPopup.Shortcut = System.Windows.Forms.Shortcut.Del;
			this.mnuPageDelAllPopup.Text = "Delete all popup text";
			this.mnuPageDelAllPopup.Click += new System.EventHandler(this.mnuPageDelAllPopup_Click);
			// 
			// menuItem8
			// 
			this.menuEx1.SetImageIndex(this.menuItem8, -1);
			this.menuItem8.Index = 1;
			this.menuItem8.OwnerDraw = true;
			this.menuItem8.Text = "-";
			// 
			// mnuPageExpandPopup
			// 
			this.menuEx1.SetImageIndex(this.mnuPageExpandPopup, -1);
			this.mnuPageExpandPopup.Index = 2;
			this.mnuPageExpandPopup.OwnerDraw = true;
			this.mnuPageExpandPopup.Text = "Expand this popup text";
			this.mnuPageExpandPopup.Click += new System.EventHandler(this.mnuPageExpandPopup_Click);
			// 
			// mnuPageCollapsePopup
			// 
			this.menuEx1.SetImageIndex(this.mnuPageCollapsePopup, -1);
			this.mnuPageCollapsePopup.Index = 3;
			this.mnuPageCollapsePopup.OwnerDraw = true;
			this.mnuPageCollapsePopup.Text = "Collapse this popup text";
			this.mnuPageCollapsePopup.Click += new System.EventHandler(this.mnuPageCollapsePopup_Click);
			// 
			// mnuPageEditPopup
			// 
			this.menuEx1.SetImageIndex(this.mnuPageEditPopup, -1);
			this.mnuPageEditPopup.Index = 0;
			this.mnuPageEditPopup.OwnerDraw = true;
			this.mnuPageEditPopup.Text = "Edit popup text";
			this.mnuPageEditPopup.Click += new System.EventHandler(this.mnuPageEditPopup_Click);
			// 
			// mnuPageDelPopup
			// 
			this.menuEx1.SetImageIndex(this.mnuPageDelPopup, -1);
			this.mnuPageDelPopup.Index = 1;
			this.mnuPageDelPopup.OwnerDraw = true;
			this.mnuPageDelPopup.Shortcut = System.Windows.Forms.Shortcut.Del;
			this.mnuPageDelPopup.Text = "Delete popup text";
			this.mnuPageDelPopup.Click += new System.EventHandler(this.mnuPageDelPopup_Click);
			// 
			// mnuPageDelAllSoundText
			// 
			this.menuEx1.SetImageIndex(this.mnuPageDelAllSoundText, -1);
			this.mnuPageDelAllSoundText.Index = 0;
			this.mnuPageDelAllSoundText.OwnerDraw = true;
			this.mnuPageDelAllSoundText.Shortcut = System.Windows.Forms.Shortcut.Del;
			this.mnuPageDelAllSoundText.Text = "Delete all sound text";
			this.mnuPageDelAllSoundText.Click += new System.EventHandler(this.mnuPageDelAllSoundText_Click);
			// 
			// menuItem11
			// 
			this.menuEx1.SetImageIndex(this.menuItem11, -1);
			this.menuItem11.Index = 1;
			this.menuItem11.OwnerDraw = true;
			this.menuItem11.Text = "-";
			// 
			// mnuPageExpandSoundText
			// 
			this.menuEx1.SetImageIndex(this.mnuPageExpandSoundText, -1);
			this.mnuPageExpandSoundText.Index = 2;
			this.mnuPageExpandSoundText.OwnerDraw = true;
			this.mnuPageExpandSoundText.Text = "Expand this sound text";
			this.mnuPageExpandSoundText.Click += new System.EventHandler(this.mnuPageExpandSoundText_Click);
			// 
			// mnuPageCollapseSoundText
			// 
			this.menuEx1.SetImageIndex(this.mnuPageCollapseSoundText, -1);
			this.mnuPageCollapseSoundText.Index = 3;
			this.mnuPageCollapseSoundText.OwnerDraw = true;
			this.mnuPageCollapseSoundText.Text = "Collapse this sound text";
			this.mnuPageCollapseSoundText.Click += new System.EventHandler(this.mnuPageCollapseSoundText_Click);
			// 
			// mnuPageEditSoundText
			// 
			this.menuEx1.SetImageIndex(this.mnuPageEditSoundText, -1);
			this.mnuPageEditSoundText.Index = 0;
			this.mnuPageEditSoundText.OwnerDraw = true;
			this.mnuPageEditSoundText.Text = "Edt sound text";
			this.mnuPageEditSoundText.Click += new System.EventHandler(this.mnuPageEditSoundText_Click);
			// 
			// mnuPageDelSoundText
			// 
			this.menuEx1.SetImageIndex(this.mnuPageDelSoundText, -1);
			this.mnuPageDelSoundText.Index = 1;
			this.mnuPageDelSoundText.OwnerDraw = true;
			this.mnuPageDelSoundText.Shortcut = System.Windows.Forms.Shortcut.Del;
			this.mnuPageDelSoundText.Text = "Delete sound text";
			this.mnuPageDelSoundText.Click += new System.EventHandler(this.mnuPageDelSoundText_Click);
			// 
			// mnuPageEditSoundPage
			// 
			this.menuEx1.SetImageIndex(this.mnuPageEditSoundPage, -1);
			this.mnuPageEditSoundPage.Index = 0;
			this.mnuPageEditSoundPage.OwnerDraw = true;
			this.mnuPageEditSoundPage.Text = "Edit page property (Sound page)";
			this.mnuPageEditSoundPage.Click += new System.EventHandler(this.mnuPageProperty_Click);
			// 
			// mnuPageDelAllImagePage
			// 
			this.menuEx1.SetImageIndex(this.mnuPageDelAllImagePage, -1);
			this.mnuPageDelAllImagePage.Index = 0;
			this.mnuPageDelAllImagePage.OwnerDraw = true;
			this.mnuPageDelAllImagePage.Text = "Delete all images";
			this.mnuPageDelAllImagePage.Click += new System.EventHandler(this.mnuPageDelAllImagePage_Click);
			// 
			// menuItem15
			// 
			this.menuEx1.SetImageIndex(this.menuItem15, -1);
			this.menuItem15.Index = 1;
			this.menuItem15.OwnerDraw = true;
			this.menuItem15.Text = "-";
			// 
			// mnuPageExpandImagePage
			// 
			this.menuEx1.SetImageIndex(this.mnuPageExpandImagePage, -1);
			this.mnuPageExpandImagePage.Index = 2;
			this.mnuPageExpandImagePage.OwnerDraw = true;
			this.mnuPageExpandImagePage.Text = "Expand this image page";
			this.mnuPageExpandImagePage.Click += new System.EventHandler(this.mnuPageExpandImagePage_Click);
			// 
			// mnuPageCollapseImagePage
			// 
			this.menuEx1.SetImageIndex(this.mnuPageCollapseImagePage, -1);
			this.mnuPageCollapseImagePage.Index = 3;
			this.mnuPageCollapseImagePage.OwnerDraw = true;
			this.mnuPageCollapseImagePage.Text = "Collapse this image page";
			this.mnuPageCollapseImagePage.Click += new System.EventHandler(this.mnuPageCollapseImagePage_Click);
			// 
			// mnuPageDelImage
			// 
			this.menuEx1.SetImageIndex(this.mnuPageDelImage, -1);
			this.mnuPageDelImage.Index = 0;
			this.mnuPageDelImage.OwnerDraw = true;
			this.mnuPageDelImage.Text = "Delete this image";
			this.mnuPageDelImage.Click += new System.EventHandler(this.mnuPageDelImage_Click);
			// 
			// openEBookFileDlg
			// 
			this.openEBookFileDlg.DefaultExt = "ped";
			this.openEBookFileDlg.Filter = "Norvoro eBook Editor (*.ped)|*.ped| All files (*.*)|*.*";
			this.openEBookFileDlg.RestoreDirectory = true;
			this.openEBookFileDlg.Title = "Open Norvoro eBook editor";
			// 
			// saveEBookFileDlg
			// 
			this.saveEBookFileDlg.DefaultExt = "ped";
			this.saveEBookFileDlg.Filter = "Norvoro eBook Editor (*.ped)|*.ped";
			this.saveEBookFileDlg.RestoreDirectory = true;
			this.saveEBookFileDlg.Title = "Save Norvoro eBook File Editor";
			// 
			// PopupMenuPageBook
			// 
			this.PopupMenuPageBook.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
									this.mnuPageAddNewPage,
									this.mnuPageUpdateProperty,
									this.menuItem7,
									this.mnuFirstPage,
									this.mnPreviousPage,
									this.mnuNextPage,
									this.mnuLastPage,
									this.menuItem12,
									this.mnuPageExpandAll,
									this.mnuPageCollapseAll});
			// 
			// PopupMenuPage
			// 
			this.PopupMenuPage.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
									this.mnuPageAddNewAfterPage,
									this.menuItem9,
									this.mnuPageEditPage,
									this.mnuPageDelPage,
									this.menuItem10,
									this.mnuExpandThisPage,
									this.mnuCollapseThisPage});
			// 
			// PopupMenuJumpPage
			// 
			this.PopupMenuJumpPage.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
									this.mnuPageDelAllJumpPage,
									this.menuItem4,
									this.mnuPageExpandJumpPage,
									this.mnuPageCollapseJumpPage});
			// 
			// PopupMenuJumpPageDetail
			// 
			this.PopupMenuJumpPageDetail.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
									this.mnuPageEditJumpPage,
									this.mnuPageDelJumpPage});
			// 
			// PopupMenuPopup
			// 
			this.PopupMenuPopup.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
									this.mnuPageDelAllPopup,
									this.menuItem8,
									this.mnuPageExpandPopup,
									this.mnuPageCollapsePopup});
			// 
			// PopupMenuPopupDetail
			// 
			this.PopupMenuPopupDetail.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
									this.mnuPageEditPopup,
									this.mnuPageDelPopup});
			// 
			// PopupMenuSoundText
			// 
			this.PopupMenuSoundText.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
									this.mnuPageDelAllSoundText,
									this.menuItem11,
									this.mnuPageExpandSoundText,
									this.mnuPageCollapseSoundText});
			// 
			// PopupMenuSoundTextDetail
			// 
			this.PopupMenuSoundTextDetail.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
									this.mnuPageEditSoundText,
									this.mnuPageDelSoundText});
			// 
			// PopupMenuSoundPage
			// 
			this.PopupMenuSoundPage.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
									this.mnuPageEditSoundPage});
			// 
			// PopupMenuImage
			// 
			this.PopupMenuImage.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
									this.mnuPageDelAllImagePage,
									this.menuItem15,
									this.mnuPageExpandImagePage,
									this.mnuPageCollapseImagePage});
			// 
			// PopupMenuImageDetail
			// 
			this.PopupMenuImageDetail.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
									this.mnuPageDelImage});
			// 
			// FormMain
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(1018, 748);
			this.Controls.Add(this.panelEditor);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.panelProperty);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.statusBar);
			this.Controls.Add(this.leftSandBarDock);
			this.Controls.Add(this.rightSandBarDock);
			this.Controls.Add(this.bottomSandBarDock);
			this.Controls.Add(this.topSandBarDock);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Norvoro eBook Editor";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormMain_Closing);
			this.Load += new System.EventHandler(this.FormMain_Load);
			((System.ComponentModel.ISupportInitialize)(this.sbPanelVersion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanelPage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanelKeyLock)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panelProperty.ResumeLayout(false);
			this.dockProperty.ResumeLayout(false);
			this.dockCtrlPageProperty.ResumeLayout(false);
			this.dockCtrlBookProperty.ResumeLayout(false);
			this.rightSandBarDock.ResumeLayout(false);
			this.PreviewPPCWnd.ResumeLayout(false);
			this.containerBarClientPanel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ThsEBookEditor)).EndInit();
			this.panel4.ResumeLayout(false);
			this.topSandBarDock.ResumeLayout(false);
			this.panelEditor.ResumeLayout(false);
			this.documentContainer2.ResumeLayout(false);
			this.dockCtrlWordEditor.ResumeLayout(false);
			this.dockCtrlCodeEditor.ResumeLayout(false);
			this.dockCtrlRtfEditor.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
