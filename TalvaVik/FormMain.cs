/*
 * Holds the main window's state. It declares the docking, toolbar, menu and editor controls that
 * the form is built from, plus the book, find, dictionary, color, size and sound fields that the
 * form works with. The constructor only calls InitializeComponent, and all field initializers have
 * already run by then, so the lookup arrays are filled before any control exists. Color names and
 * colors are matched to each other only by index. From index 15 on, the names contain a space,
 * e.g. "Dark blue" for Color.DarkBlue, so they differ from each Color's own Name text. Dispose
 * releases the components container and then hands off to the base form.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Windows.Forms;
using TD.SandBar;
using TD.Eyefinder;
using TD.SandDock;

using ThsKernelDbDictLib;
using RTBWrapper;
using PinkieControls;
using ExtendedDotNET.Controls.Progress;
using FMOD;
using AxSeldaVia;
using ActiveSyncModule;

#endregion

namespace TalvaVik
{
	public partial class FormMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// The control fields have no initializer, so each holds null until something assigns it,
		/// and the constructor leaves that to InitializeComponent. Reading one from a field
		/// initializer would throw a NullReferenceException.
		/// </summary>
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Splitter splitter1;
		private TD.Eyefinder.HeaderControl headerControl1;
		/// <summary>
		/// There is one SandBarManager field. The four ToolBarContainer fields after it are named
		/// for the left, right, bottom and top edges.
		/// </summary>
		private TD.SandBar.SandBarManager sandBarManager1;
		private TD.SandBar.ToolBarContainer leftSandBarDock;
		private TD.SandBar.ToolBarContainer rightSandBarDock;
		private TD.SandBar.ToolBarContainer bottomSandBarDock;
		private TD.SandBar.ToolBarContainer topSandBarDock;
		private TD.SandBar.ContainerBarClientPanel containerBarClientPanel2;
		private TD.SandBar.ToolBar toolBar2;
		private TD.SandDock.DocumentContainer documentContainer2;
		private System.Windows.Forms.PictureBox pictureBox1;
		/// <summary>
		/// dockProperty is declared as a DocumentContainer, the same type as documentContainer2,
		/// and not as a DockControl like the dockCtrl fields. Members that exist only on
		/// DockControl are therefore not available on it.
		/// </summary>
		private TD.SandDock.DocumentContainer dockProperty;
		private TD.SandBar.ToolBar toolBarBookProperty;
		/// <summary>
		/// The page list is a TreeView, and lvBook further down is a ListView. Both are plain
		/// Windows Forms controls, unlike the SandBar and SandDock items around them.
		/// </summary>
		private System.Windows.Forms.TreeView tvPage;
		private TD.SandBar.ButtonItem btnFileNewBook;
		private TD.SandBar.ButtonItem btnFileOpenBook;
		private TD.SandBar.ButtonItem btnFileSaveBook;
		private TD.SandBar.ButtonItem btnFileSaveAsBook;
		private TD.SandBar.ButtonItem btnPageNewPage;
		private TD.SandBar.ButtonItem btnPageDelPage;
		private TD.SandBar.ButtonItem btnPageProperty;
		private TD.SandBar.ButtonItem btnFirstPage;
		private TD.SandBar.ButtonItem btnPrevPage;
		private TD.SandBar.ButtonItem btnNextPage;
		private TD.SandBar.ButtonItem btnLastPage;
		/// <summary>
		/// This is a SandBar LabelItem and not a text box, despite the txt prefix. txtSoundText and
		/// txtPage further down are Label controls, so none of the three takes typed input.
		/// </summary>
		private TD.SandBar.LabelItem txtCurrentPage;
		/// <summary>
		/// Five DockControl fields are declared in all, named for the word, code, RTF,
		/// page-property and book-property panes. Two sit here and three further down.
		/// </summary>
		private TD.SandDock.DockControl dockCtrlWordEditor;
		private TD.SandDock.DockControl dockCtrlCodeEditor;
		/// <summary>
		/// rtbCode and rtbWord are both RichTextBox, while edtRtfCode is a plain TextBox. Members
		/// such as Find with a RichTextBoxFinds value therefore exist only on the first two.
		/// </summary>
		private System.Windows.Forms.RichTextBox rtbCode;
		private System.Windows.Forms.RichTextBox rtbWord;
		private TD.Eyefinder.HeaderControl headCtrlEditor;
		/// <summary>
		/// The designer container for non-control components. Dispose releases it, and through it
		/// those components, when the form is disposed.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private TD.SandDock.DockControl dockCtrlPageProperty;
		private TD.SandDock.DockControl dockCtrlBookProperty;
		private System.Windows.Forms.Panel panel4;
		private TD.SandDock.DockControl dockCtrlRtfEditor;
		private System.Windows.Forms.TextBox edtRtfCode;
		private TD.SandBar.LabelItem labelItem1;
		private TD.SandBar.ToolBar tbWordEditor2;
		private TD.SandBar.ToolBar tbWordEditor1;
		private TD.SandBar.ToolBar tbPageProperty;
		/// <summary>
		/// These are SandBar ComboBoxItem entries, not Windows Forms ComboBox controls. The
		/// font-size and font-color combos are the same SandBar type.
		/// </summary>
		private TD.SandBar.ComboBoxItem cbxFontName;
		private TD.SandBar.ComboBoxItem cbxFontSize;
		private TD.SandBar.ButtonItem btnWordNormalText;
		private TD.SandBar.ButtonItem btnWordBoldText;
		private TD.SandBar.ButtonItem btnWordItalicText;
		private TD.SandBar.ButtonItem btnWordUnderlineText;
		private TD.SandBar.ButtonItem btnWordStrikeoutText;
		private TD.SandBar.MenuBarItem mnuFile;
		/// <summary>
		/// The mnu prefix covers two unrelated types. These are SandBar MenuButtonItem entries,
		/// while mnuPageNew and the mnuWord fields are System.Windows.Forms.MenuItem, so check the
		/// declared type before attaching a handler or setting a property.
		/// </summary>
		private TD.SandBar.MenuButtonItem mnuFileNewBook;
		private TD.SandBar.MenuButtonItem mnuFileOpenBook;
		private TD.SandBar.MenuButtonItem mnuFileSaveBook;
		private TD.SandBar.MenuButtonItem mnuFileSaveAsBook;
		private TD.SandBar.MenuButtonItem mnuFileBookProperty;
		private TD.SandBar.MenuButtonItem mnuFileExit;
		/// <summary>
		/// tbMainMenu is a SandBar ToolBar, while menuBarMain further down is a SandBar MenuBar.
		/// The two are different types even though both names suggest a main menu.
		/// </summary>
		private TD.SandBar.ToolBar tbMainMenu;
		private TD.SandBar.ComboBoxItem cbxFontColor;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.PictureBox pictureBox4;
		private TD.SandBar.ButtonItem btnWordCut;
		private TD.SandBar.ButtonItem btnWordCopy;
		private TD.SandBar.ButtonItem btnWordPaste;
		private TD.SandBar.MenuButtonItem mnuBuildEBook;
		private TD.SandBar.ButtonItem btnMnuBuildEBook;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem5;
		/// <summary>
		/// This is written with its full namespace because no using directive above imports it.
		/// </summary>
		private ControlVault.MenuSuite.MenuEx menuEx1;
		private ControlVault.MenuSuite.Office2003MenuPainter office2003MenuPainter1;
		private TD.SandBar.ButtonItem btnRtfOpen;
		private TD.SandBar.ButtonItem btnRtfSave;
		private TD.SandBar.ButtonItem btnRtfReload;
		private TD.SandBar.DropDownMenuItem dropDownMenuTextSize;
		private TD.SandBar.ButtonItem btnCodeRun;
		private TD.SandBar.ToolBar tbCodeEditor;
		private TD.SandBar.ToolBar tbRtfEditor;
		/// <summary>
		/// The open and save dialogs here, and fontWordDlg further down, are standard Windows Forms
		/// common dialogs. ShowDialog on each blocks until the user closes it and reports the
		/// choice as a DialogResult.
		/// </summary>
		private System.Windows.Forms.OpenFileDialog openEBookFileDlg;
		private System.Windows.Forms.SaveFileDialog saveEBookFileDlg;
		/// <summary>
		/// This is the first of twelve ContextMenu fields. Most come as a pair, one plain and one
		/// with a Detail suffix, e.g. PopupMenuJumpPage and PopupMenuJumpPageDetail.
		/// </summary>
		private System.Windows.Forms.ContextMenu PopupMnuWord;
		private System.Windows.Forms.MenuItem menuItem14;
		private System.Windows.Forms.MenuItem menuItem20;
		private System.Windows.Forms.MenuItem menuItem24;
		private System.Windows.Forms.MenuItem mnuWordCut;
		private System.Windows.Forms.MenuItem mnuWordCopy;
		private System.Windows.Forms.MenuItem mnuWordPaste;
		private System.Windows.Forms.MenuItem mnuWordFontNormal;
		private System.Windows.Forms.MenuItem mnuWordFontBold;
		private System.Windows.Forms.MenuItem mnuWordFontItalic;
		private System.Windows.Forms.MenuItem mnuWordFontUnderline;
		private System.Windows.Forms.MenuItem mnuWordStrikeout;
		private System.Windows.Forms.MenuItem mnuWordChangeColor;
		private System.Windows.Forms.MenuItem mnuWordChangeFont;
		private System.Windows.Forms.MenuItem mnuWordJumpPage;
		private System.Windows.Forms.MenuItem mnuWordInsPopup;
		private System.Windows.Forms.MenuItem mnuWordInsImage;
		private System.Windows.Forms.MenuItem mnuWordInsMusic;
		private System.Windows.Forms.MenuItem mnuWordChangeSize;
		/// <summary>
		/// Sixteen font-size items, from 8 to 72, are declared here. The 28 item is declared
		/// separately as mnuWordFS_28, so the 17 values of arySize are matched only when both
		/// places are counted.
		/// </summary>
		private System.Windows.Forms.MenuItem mnuWordFS_8;
		private System.Windows.Forms.MenuItem mnuWordFS_9;
		private System.Windows.Forms.MenuItem mnuWordFS_10;
		private System.Windows.Forms.MenuItem mnuWordFS_12;
		private System.Windows.Forms.MenuItem mnuWordFS_14;
		private System.Windows.Forms.MenuItem mnuWordFS_16;
		private System.Windows.Forms.MenuItem mnuWordFS_18;
		private System.Windows.Forms.MenuItem mnuWordFS_20;
		private System.Windows.Forms.MenuItem mnuWordFS_22;
		private System.Windows.Forms.MenuItem mnuWordFS_24;
		private System.Windows.Forms.MenuItem mnuWordFS_30;
		private System.Windows.Forms.MenuItem mnuWordFS_32;
		private System.Windows.Forms.MenuItem mnuWordFS_36;
		private System.Windows.Forms.MenuItem mnuWordFS_48;
		private System.Windows.Forms.MenuItem mnuWordFS_56;
		private System.Windows.Forms.MenuItem mnuWordFS_72;
		private System.Windows.Forms.MenuItem mnuWordFontAttribute;
		private TD.SandBar.ButtonItem btnWordJumpPage;
		private TD.SandBar.ButtonItem btnWordInsPopupWnd;
		private TD.SandBar.ButtonItem btnWordInsPicture;
		private TD.SandBar.ButtonItem btnWordInsMusic;
		private TD.SandBar.ButtonItem btnWordUndo;
		private TD.SandBar.ButtonItem btnWordRedo;
		private System.Windows.Forms.MenuItem mnuPageNew;
		private System.Windows.Forms.MenuItem mnuPageFirst;
		private System.Windows.Forms.MenuItem mnuPagePrev;
		private System.Windows.Forms.MenuItem mnuPageNext;
		private System.Windows.Forms.MenuItem mnuPageLast;
		private TD.SandBar.ButtonItem btnUpdatePage;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem mnuPageUpdatePageProperty;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem mnuPageEditJump;
		private System.Windows.Forms.MenuItem mnuPageDeleteJump;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.MenuItem menuItem12;
		private System.Windows.Forms.MenuItem mnuPageAddNewPage;
		private System.Windows.Forms.MenuItem mnuPageUpdateProperty;
		private System.Windows.Forms.MenuItem mnuFirstPage;
		private System.Windows.Forms.MenuItem mnPreviousPage;
		private System.Windows.Forms.MenuItem mnuNextPage;
		private System.Windows.Forms.MenuItem mnuLastPage;
		private System.Windows.Forms.MenuItem mnuPageExpandAll;
		private System.Windows.Forms.MenuItem mnuPageCollapseAll;
		private System.Windows.Forms.ContextMenu PopupMenuPage;
		private System.Windows.Forms.MenuItem mnuPageEditPage;
		private System.Windows.Forms.MenuItem mnuPageDelPage;
		private System.Windows.Forms.MenuItem mnuPageAddNewAfterPage;
		private System.Windows.Forms.MenuItem menuItem9;
		private System.Windows.Forms.MenuItem menuItem10;
		private System.Windows.Forms.MenuItem mnuExpandThisPage;
		private System.Windows.Forms.MenuItem mnuCollapseThisPage;
		private System.Windows.Forms.ContextMenu PopupMenuJumpPage;
		private System.Windows.Forms.MenuItem mnuPageDelAllJumpPage;
		private System.Windows.Forms.ContextMenu PopupMenuJumpPageDetail;
		private System.Windows.Forms.MenuItem mnuPageEditJumpPage;
		private System.Windows.Forms.MenuItem mnuPageDelJumpPage;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem mnuPageExpandJumpPage;
		private System.Windows.Forms.MenuItem mnuPageCollapseJumpPage;
		private System.Windows.Forms.ContextMenu PopupMenuPopup;
		private System.Windows.Forms.MenuItem mnuPageDelAllPopup;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.MenuItem mnuPageExpandPopup;
		private System.Windows.Forms.MenuItem mnuPageCollapsePopup;
		private System.Windows.Forms.ContextMenu PopupMenuPopupDetail;
		private System.Windows.Forms.MenuItem mnuPageEditPopup;
		private System.Windows.Forms.MenuItem mnuPageDelPopup;
		private System.Windows.Forms.ContextMenu PopupMenuSoundText;
		private System.Windows.Forms.ContextMenu PopupMenuSoundTextDetail;
		private System.Windows.Forms.MenuItem menuItem11;
		private System.Windows.Forms.MenuItem mnuPageDelAllSoundText;
		private System.Windows.Forms.MenuItem mnuPageExpandSoundText;
		private System.Windows.Forms.MenuItem mnuPageCollapseSoundText;
		private System.Windows.Forms.MenuItem mnuPageEditSoundText;
		private System.Windows.Forms.MenuItem mnuPageDelSoundText;
		private System.Windows.Forms.ContextMenu PopupMenuSoundPage;
		private System.Windows.Forms.MenuItem mnuPageEditSoundPage;
		/// <summary>
		/// This is a PinkieControls ButtonXP, the only type from that library among these fields.
		/// </summary>
		private PinkieControls.ButtonXP btnStopSound;
		private System.Windows.Forms.Label txtSoundText;
		private TD.SandBar.MenuButtonItem mnuActiveSync;
		private TD.SandBar.ButtonItem btnMnuActiveSync;
		private System.Windows.Forms.ListView lvBook;
		private TD.SandBar.ButtonItem btnMnuEditBookProperty;
		private System.Windows.Forms.PictureBox picPrevPage;
		private System.Windows.Forms.PictureBox picNextPage;
		private System.Windows.Forms.Label txtPage;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem mnuWordInsNewPage;
		private System.Windows.Forms.ContextMenu PopupMenuImage;
		private System.Windows.Forms.MenuItem mnuPageDelAllImagePage;
		private System.Windows.Forms.MenuItem menuItem15;
		private System.Windows.Forms.MenuItem mnuPageExpandImagePage;
		private System.Windows.Forms.MenuItem mnuPageCollapseImagePage;
		private System.Windows.Forms.CheckBox chkAutoUpdatePreview;
		private System.Windows.Forms.StatusBar statusBar;
		private TD.SandBar.ButtonItem btnFontColor;
		private System.Windows.Forms.MenuItem menuItem16;
		private System.Windows.Forms.MenuItem mnuWord_CustomColor;
		/// <summary>
		/// Fourteen named color items follow the custom-color item. Each name also appears in
		/// aryColorName, which holds 28 colors, so that array covers more colors than these menu
		/// items do.
		/// </summary>
		private System.Windows.Forms.MenuItem mnuWordColor_Black;
		private System.Windows.Forms.MenuItem mnuWordColor_Blue;
		private System.Windows.Forms.MenuItem mnuWordColor_Red;
		private System.Windows.Forms.MenuItem mnuWordColor_Green;
		private System.Windows.Forms.MenuItem mnuWordColor_Yellow;
		private System.Windows.Forms.MenuItem mnuWordColor_Gray;
		private System.Windows.Forms.MenuItem mnuWordColor_Orange;
		private System.Windows.Forms.MenuItem mnuWordColor_Violet;
		private System.Windows.Forms.MenuItem mnuWordColor_Pink;
		private System.Windows.Forms.MenuItem mnuWordColor_SkyBlue;
		private System.Windows.Forms.MenuItem mnuWordColor_GreenYellow;
		private System.Windows.Forms.MenuItem mnuWordColor_Lime;
		private System.Windows.Forms.MenuItem mnuWordColor_Magenta;
		private System.Windows.Forms.MenuItem mnuWordColor_YellowGreen;
		private System.Windows.Forms.Panel panelProperty;
		private System.Windows.Forms.Panel panelEditor;
		private System.Windows.Forms.FontDialog fontWordDlg;
		private TD.SandBar.MenuBarItem mnuTools;
		private TD.SandBar.MenuBarItem mnuView;
		private TD.SandBar.MenuBarItem mnAbout;
		private TD.SandBar.MenuButtonItem mnuAboutTalvaVik;
		private TD.SandBar.MenuBar menuBarMain;
		/// <summary>
		/// Two ImageList fields. Reading Images[i] with i outside 0 to Count minus 1 throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		private System.Windows.Forms.ImageList imgPage;
		private System.Windows.Forms.ImageList imgWord;
		private TD.SandBar.ButtonItem btnWordInsNewPageAfter;
		private TD.SandBar.MenuButtonItem mnuRegisterTalvaVik;
		private TD.SandBar.ButtonItem btnWordFind;
		private System.Windows.Forms.MenuItem menuItem17;
		private System.Windows.Forms.MenuItem mnuWordFindText;
		private System.Windows.Forms.MenuItem mnuWordFindNext;
		private TD.SandBar.MenuButtonItem mnuTextSizeBiggest;
		private TD.SandBar.MenuButtonItem mnuTextSizeBigger;
		private TD.SandBar.MenuButtonItem mnuTextSizeBig;
		private TD.SandBar.MenuButtonItem mnuTextSizeNormal;
		private TD.SandBar.MenuButtonItem mnuTextSizeSmall;
		private TD.SandBar.MenuButtonItem mnuTextSizeSmallest;
		/// <summary>
		/// This item is declared apart from the other mnuWordFS_ items but belongs to the same size
		/// list. arySize[10] is 28, which falls between 24 and 30.
		/// </summary>
		private System.Windows.Forms.MenuItem mnuWordFS_28;
		private TD.SandBar.MenuButtonItem mnuViewProperty;
		private TD.SandBar.MenuButtonItem mnuViewPageProperty;
		private TD.SandBar.MenuButtonItem mnuViewBookProperty;
		private TD.SandBar.MenuButtonItem mnuViewEditor;
		private TD.SandBar.MenuButtonItem mnuViewWordEditor;
		private TD.SandBar.MenuButtonItem mnuViewCodeEditor;
		private TD.SandBar.MenuButtonItem mnuViewRtfEditor;
		private TD.SandBar.MenuButtonItem mnuViewPreview;
		private TD.SandBar.ContainerBar PreviewPPCWnd;
		/// <summary>
		/// This is the only field typed from the AxSeldaVia namespace imported above.
		/// </summary>
		private AxSeldaVia.AxThsEBook ThsEBookEditor;
		private TD.SandBar.MenuButtonItem mnuRecentFile;
		private System.Windows.Forms.ContextMenu PopupMenuPageBook;
		private System.Windows.Forms.MenuItem mnuPageDelImage;
		private System.Windows.Forms.ContextMenu PopupMenuImageDetail;
		private TD.SandBar.DropDownMenuItem dropDownMnuBookmark;
		private TD.SandBar.MenuButtonItem mnuShowBookmark;
		private TD.SandBar.MenuButtonItem mnuHideBookmark;
		private System.Windows.Forms.PictureBox picMarkBookArea;
		private TD.SandBar.MenuButtonItem menuButtonItem1;
		/// <summary>
		/// A second set of 17 size items, from 8 to 72, with 28 in its ascending place. Unlike the
		/// word-editor sizes, these are SandBar MenuButtonItem entries rather than Windows Forms
		/// MenuItem entries.
		/// </summary>
		private TD.SandBar.MenuButtonItem mnuPreviewFS_8;
		private TD.SandBar.MenuButtonItem mnuPreviewFS_9;
		private TD.SandBar.MenuButtonItem mnuPreviewFS_10;
		private TD.SandBar.MenuButtonItem mnuPreviewFS_12;
		private TD.SandBar.MenuButtonItem mnuPreviewFS_14;
		private TD.SandBar.MenuButtonItem mnuPreviewFS_16;
		private TD.SandBar.MenuButtonItem mnuPreviewFS_18;
		private TD.SandBar.MenuButtonItem mnuPreviewFS_20;
		private TD.SandBar.MenuButtonItem mnuPreviewFS_22;
		private TD.SandBar.MenuButtonItem mnuPreviewFS_24;
		private TD.SandBar.MenuButtonItem mnuPreviewFS_28;
		private TD.SandBar.MenuButtonItem mnuPreviewFS_30;
		private TD.SandBar.MenuButtonItem mnuPreviewFS_32;
		private TD.SandBar.MenuButtonItem mnuPreviewFS_36;
		private TD.SandBar.MenuButtonItem mnuPreviewFS_48;
		private TD.SandBar.MenuButtonItem mnuPreviewFS_56;
		private TD.SandBar.MenuButtonItem mnuPreviewFS_72;
		/// <summary>
		/// Both System.Windows.Forms and ExtendedDotNET.Controls.Progress are imported, and both
		/// define a ProgressBar, so the short name would be ambiguous and would not compile. That
		/// is why the type is written out in full.
		/// </summary>
		private ExtendedDotNET.Controls.Progress.ProgressBar pbPage;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// A StatusBarPanel is shown only after it has been added to statusBar's Panels collection
		/// and ShowPanels is true on the status bar.
		/// </summary>
		private System.Windows.Forms.StatusBarPanel sbPanelVersion;
		private System.Windows.Forms.StatusBarPanel sbPanelPage;
		private System.Windows.Forms.StatusBarPanel sbPanelKeyLock;
		private TD.SandBar.ButtonItem btnPreference;
		private TD.SandBar.MenuButtonItem mnuPreference;
		private TD.SandBar.MenuButtonItem mnuDictionary;
		private System.Windows.Forms.MenuItem mnuWordDictionary;
		private System.Windows.Forms.MenuItem menuItem18;
		private TD.SandBar.ButtonItem btnDictionary;
		private TD.SandBar.MenuButtonItem mnuMergeFile;
		private TD.SandBar.ButtonItem btnMergeBook;

		#region This eBook Data

		/// <summary>
		/// All three stay null until a book is created or opened. Code reaching them before that
		/// has to check for null.
		/// </summary>
		private ClassEBookFile eBook	= null;
		private EBookProperty eBookProp	= null;
		private RTBWrapper.cRTBWrapper	rtbWrapper = null;

		#endregion

		#region This CodeEditor Data

		/// <summary>
		/// Both caption strings start as non-null values, so string operations on either need no
		/// null check.
		/// </summary>
		private string szCaptionProgram = "";
		private string szCaptionEditor = "eBook Editor";
		/// <summary>
		/// Not set here, so it holds default(Color), which is Color.Empty, until something assigns
		/// it.
		/// </summary>
		private Color clNormal;
		/// <summary>
		/// Parallel to aryColor: the name at index i labels the color at index i, e.g. index 6 is
		/// "Gray" for Color.Gray. Both arrays hold 28 entries, so an entry added or removed in one
		/// must go in the same position in the other, or every later name will label the wrong
		/// color.
		/// </summary>
		private string[] aryColorName = new string[] {
			"Black","Blue","Red","Green","Yellow","Cyan","Gray",
			"Orange","Violet","Pink","SkyBlue","GreenYellow","Lime","Magenta",
			"YellowGreen","Dark blue","Dark cyan","Dark gray","Dark green","Dark orange",
			"Dark red","Dark violet","Light blue","Light cyan","Light gray","Light green",
			"Light pink","Light yellow"
									};
		/// <summary>
		/// Must stay the same length and order as aryColorName, because the two arrays are only
		/// matched by index.
		/// </summary>
		private Color[] aryColor = new Color[] {
			Color.Black,Color.Blue,Color.Red,Color.Green,Color.Yellow,Color.Cyan,Color.Gray,
			Color.Orange,Color.Violet,Color.Pink,Color.SkyBlue,Color.GreenYellow,Color.Lime,Color.Magenta,
			Color.YellowGreen,Color.DarkBlue,Color.DarkCyan,Color.DarkGray,Color.DarkGreen,Color.DarkOrange,
			Color.DarkRed,Color.DarkViolet,Color.LightBlue,Color.LightCyan,Color.LightGray,Color.LightGreen,
			Color.LightPink,Color.LightYellow
								};
		/// <summary>
		/// The same 17 values, in the same ascending order, as the suffixes of the mnuWordFS_ and
		/// mnuPreviewFS_ items, from 8 up to 72. A size added here needs matching items in both
		/// menus to be offered there.
		/// </summary>
		private int[] arySize = new int[] {8,9,10,12,14,16,18,20,22,24,28,30,32,36,48,56,72};

		#endregion

		#region This Editor Data

		/// <summary>
		/// Both start false, so a freshly constructed form holds no new file and no unsaved
		/// changes.
		/// </summary>
		private bool		bNewFile = false;
		private bool		bChange = false;
		/// <summary>
		/// Like the caption strings, the find text starts as an empty string rather than null.
		/// </summary>
		private string		szFindText = "";
		/// <summary>
		/// Searches ignore case, match inside words and run forward until other flags are set.
		/// </summary>
		private RichTextBoxFinds option = RichTextBoxFinds.None;

		/// <summary>
		/// Stay null until a dictionary database is assigned to them.
		/// </summary>
		private ThsDictDatabase		dbEngDict;
		private ThsDictDatabase		dbThaiDict;

		/// <summary>
		/// Starts at 5 entries.
		/// </summary>
		private int				iMaxRecentFile = 5;

		#endregion

		#region system of sound
		/// <summary>
		/// Each starts as null and is only usable after it has been created, so playback code has
		/// to check it first.
		/// </summary>
		FMOD.System system = null;
		/// <summary>
		/// Sound and Channel resolve through the using FMOD directive. The system field must be
		/// typed as FMOD.System, because a bare System would name the root namespace.
		/// </summary>
		Sound sound = null;
		Channel channel = null;
		#endregion

		/// <summary>
		/// Public and unset here, so it stays null until another piece of code assigns a form to
		/// it.
		/// </summary>
		public FormActiveSync frmActiveSync;

		/// <summary>
		/// Field initializers, including the color and size arrays, run before this body. They are
		/// already filled when InitializeComponent builds the controls.
		/// </summary>
		public FormMain()
		{
			// This has to be the constructor's first step. Any statement placed before it would
			// find every control field still null.
			InitializeComponent();
		}

		/// <summary>
		/// Only the designer's components container is released here. Its null check covers a form
		/// whose InitializeComponent never created a container.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true when Dispose() is called on the form and false when the call comes
			// from the finalizer. Managed objects such as the components container may only be
			// touched in the true case, because during finalization they may already have been
			// finalized.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Runs whether disposing is true or false, and after this form's own components, so
			// the base form tears down last.
			base.Dispose( disposing );
		}
	}
}
