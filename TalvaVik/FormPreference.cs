/*
 * Edits five preference values in a modal dialog. Load copies the splash flag, recent-file count
 * and three tab colours from ClassLib into the controls. Default and the three palette icons
 * change only the controls. Save writes the control values to one registry key and then back to
 * ClassLib. The three bordered labels act as colour swatches: their BackColor is the value that
 * Save reads and stores.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
namespace TalvaVik
{
 /// <summary>
 /// Dialog that edits the splash, recent-file and tab colour settings held in ClassLib; Save writes
 /// them to HKLM and ClassLib, Close returns Cancel.
 /// </summary>
 public class FormPreference : System.Windows.Forms.Form
 {
  private System.Windows.Forms.PictureBox pictureBox1;
  private System.Windows.Forms.Label label1;
  private TD.SandDock.DocumentContainer documentContainer1;
  private System.Windows.Forms.Label label5;
  private System.Windows.Forms.Label label6;
  private System.Windows.Forms.Label label7;
  private System.Windows.Forms.Label txtClWordEditor;
  private System.Windows.Forms.PictureBox picWordEditor;
  private System.Windows.Forms.PictureBox picPageProp;
  private System.Windows.Forms.Label txtClPageProp;
  private System.Windows.Forms.PictureBox picBookProp;
  private System.Windows.Forms.Label txtClBookProp;
  private TD.SandDock.DockControl dockCtrlGeneral;
  private System.Windows.Forms.Label label2;
  private MyXPButton.MyXPButton btnDefaultGeneral;
  private MyXPButton.MyXPButton btnSaveGeneral;
  private MyXPButton.MyXPButton btnClose;
  private System.Windows.Forms.CheckBox chkShowSplashWnd;
  private System.Windows.Forms.NumericUpDown numRecentFiles;
  private ExtendedDotNET.Controls.Panels.Panel panelHeader;

  /// <summary>
  /// Designer component container; Dispose releases it only when it is non-null.
  /// </summary>
  private System.ComponentModel.Container components = null;
  public FormPreference()
  {
   //
   // Required for Windows Form Designer support
   //
   InitializeComponent();
  }
  /// <summary>
  /// With disposing true the designer components are released before the base form; with false only
  /// the base form runs.
  /// </summary>
  protected override void Dispose(bool disposing)
  {
   if (disposing)
   {
    if (components != null)
    {
     components.Dispose();
    }
   }
   base.Dispose(disposing);
  }

  #region Windows Form Designer generated code
  /// <summary>
  /// Besides layout, this wires every event handler used below and sets numRecentFiles to the range
  /// 1 to 10. btnClose has DialogResult Cancel and is also the form's CancelButton, so both Escape
  /// and Close end the dialog with Cancel. Renaming a handler means changing its wiring here.
  /// </summary>
  private void InitializeComponent()
  {
   System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormPreference));
   this.panelHeader = new ExtendedDotNET.Controls.Panels.Panel();
   this.label1 = new System.Windows.Forms.Label();
   this.pictureBox1 = new System.Windows.Forms.PictureBox();
   this.btnClose = new MyXPButton.MyXPButton();
   this.documentContainer1 = new TD.SandDock.DocumentContainer();
   this.dockCtrlGeneral = new TD.SandDock.DockControl();
   this.btnDefaultGeneral = new MyXPButton.MyXPButton();
   this.numRecentFiles = new System.Windows.Forms.NumericUpDown();
   this.label2 = new System.Windows.Forms.Label();
   this.chkShowSplashWnd = new System.Windows.Forms.CheckBox();
   this.label5 = new System.Windows.Forms.Label();
   this.picBookProp = new System.Windows.Forms.PictureBox();
   this.txtClBookProp = new System.Windows.Forms.Label();
   this.picPageProp = new System.Windows.Forms.PictureBox();
   this.txtClPageProp = new System.Windows.Forms.Label();
   this.picWordEditor = new System.Windows.Forms.PictureBox();
   this.txtClWordEditor = new System.Windows.Forms.Label();
   this.label6 = new System.Windows.Forms.Label();
   this.label7 = new System.Windows.Forms.Label();
   this.btnSaveGeneral = new MyXPButton.MyXPButton();
   this.panelHeader.SuspendLayout();
   this.documentContainer1.SuspendLayout();
   this.dockCtrlGeneral.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.numRecentFiles)).BeginInit();
   this.SuspendLayout();
   // 
   // panelHeader
   // 
   this.panelHeader.Border = true;
   this.panelHeader.BorderColor = System.Drawing.SystemColors.ActiveCaption;
   this.panelHeader.BorderWidth = 1;
   this.panelHeader.Caption = false;
   this.panelHeader.CaptionBeginColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(225)), ((System.Byte)(155)));
   this.panelHeader.CaptionEndColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(165)), ((System.Byte)(78)));
   this.panelHeader.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
   this.panelHeader.CaptionHeight = 24;
   this.panelHeader.CaptionText = "Panel";
   this.panelHeader.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
   this.panelHeader.CaptionTextColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
   this.panelHeader.Controls.Add(this.label1);
   this.panelHeader.Controls.Add(this.pictureBox1);
   this.panelHeader.Controls.Add(this.btnClose);
   this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
   this.panelHeader.Font = new System.Drawing.Font("Arial", 14F);
   this.panelHeader.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
   this.panelHeader.GradientEnd = System.Drawing.SystemColors.InactiveCaption;
   this.panelHeader.GradientStart = System.Drawing.SystemColors.InactiveCaptionText;
   this.panelHeader.IconVisible = false;
   this.panelHeader.Location = new System.Drawing.Point(0, 0);
   this.panelHeader.Name = "panelHeader";
   this.panelHeader.PanelIcon = null;
   this.panelHeader.Size = new System.Drawing.Size(626, 80);
   this.panelHeader.Style = ExtendedDotNET.Controls.BorderStyle.Double;
   this.panelHeader.TabIndex = 0;
   this.panelHeader.TextAntialias = true;
   // 
   // label1
   // 
   this.label1.BackColor = System.Drawing.Color.Transparent;
   this.label1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
   this.label1.Location = new System.Drawing.Point(104, 24);
   this.label1.Name = "label1";
   this.label1.Size = new System.Drawing.Size(232, 32);
   this.label1.TabIndex = 1;
   this.label1.Text = "Setting preference";
   this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
   // 
   // pictureBox1
   // 
   this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
   this.pictureBox1.Image = ((System.Drawing.Bitmap)(resources.GetObject("pictureBox1.Image")));
   this.pictureBox1.Location = new System.Drawing.Point(24, 16);
   this.pictureBox1.Name = "pictureBox1";
   this.pictureBox1.Size = new System.Drawing.Size(56, 48);
   this.pictureBox1.TabIndex = 0;
   this.pictureBox1.TabStop = false;
   // 
   // btnClose
   // 
   this.btnClose.AdjustImageLocation = new System.Drawing.Point(0, 0);
   this.btnClose.BtnShape = MyXPButton.emunType.BtnShape.Rectangle;
   this.btnClose.BtnStyle = MyXPButton.emunType.XPStyle.Skin;
   this.btnClose.ButtonColorA = System.Drawing.Color.FromArgb(((System.Byte)(250)), ((System.Byte)(250)), ((System.Byte)(248)));
   this.btnClose.ButtonColorB = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
   this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
   this.btnClose.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
   this.btnClose.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
   this.btnClose.Location = new System.Drawing.Point(520, 24);
   this.btnClose.Name = "btnClose";
   this.btnClose.Size = new System.Drawing.Size(80, 32);
   this.btnClose.TabIndex = 10;
   this.btnClose.Text = "Close";
   // 
   // documentContainer1
   // 
   this.documentContainer1.Controls.Add(this.dockCtrlGeneral);
   this.documentContainer1.Guid = new System.Guid("b64b4c21-84d4-476f-9d01-a833b4cc65a9");
   this.documentContainer1.LayoutSystem = new TD.SandDock.SplitLayoutSystem(250, 400, System.Windows.Forms.Orientation.Horizontal, new TD.SandDock.LayoutSystemBase[] {
               new TD.SandDock.DocumentLayoutSystem(624, 398, new TD.SandDock.DockControl[] {
                          this.dockCtrlGeneral}, this.dockCtrlGeneral)});
   this.documentContainer1.Location = new System.Drawing.Point(0, 80);
   this.documentContainer1.Manager = null;
   this.documentContainer1.Name = "documentContainer1";
   this.documentContainer1.Renderer = new TD.SandDock.Rendering.Office2003Renderer();
   this.documentContainer1.Size = new System.Drawing.Size(626, 400);
   this.documentContainer1.TabIndex = 1;
   // 
   // dockCtrlGeneral
   // 
   this.dockCtrlGeneral.Closable = false;
   this.dockCtrlGeneral.Controls.Add(this.btnDefaultGeneral);
   this.dockCtrlGeneral.Controls.Add(this.numRecentFiles);
   this.dockCtrlGeneral.Controls.Add(this.label2);
   this.dockCtrlGeneral.Controls.Add(this.chkShowSplashWnd);
   this.dockCtrlGeneral.Controls.Add(this.label5);
   this.dockCtrlGeneral.Controls.Add(this.picBookProp);
   this.dockCtrlGeneral.Controls.Add(this.txtClBookProp);
   this.dockCtrlGeneral.Controls.Add(this.picPageProp);
   this.dockCtrlGeneral.Controls.Add(this.txtClPageProp);
   this.dockCtrlGeneral.Controls.Add(this.picWordEditor);
   this.dockCtrlGeneral.Controls.Add(this.txtClWordEditor);
   this.dockCtrlGeneral.Controls.Add(this.label6);
   this.dockCtrlGeneral.Controls.Add(this.label7);
   this.dockCtrlGeneral.Controls.Add(this.btnSaveGeneral);
   this.dockCtrlGeneral.Guid = new System.Guid("c0aac51c-52b4-4aa4-b0d9-8f9e6521c9c0");
   this.dockCtrlGeneral.Location = new System.Drawing.Point(5, 33);
   this.dockCtrlGeneral.Name = "dockCtrlGeneral";
   this.dockCtrlGeneral.Size = new System.Drawing.Size(616, 362);
   this.dockCtrlGeneral.TabImage = ((System.Drawing.Image)(resources.GetObject("dockCtrlGeneral.TabImage")));
   this.dockCtrlGeneral.TabIndex = 0;
   this.dockCtrlGeneral.TabText = "General setting";
   // 
   // btnDefaultGeneral
   // 
   this.btnDefaultGeneral.AdjustImageLocation = new System.Drawing.Point(0, 0);
   this.btnDefaultGeneral.BtnShape = MyXPButton.emunType.BtnShape.Rectangle;
   this.btnDefaultGeneral.BtnStyle = MyXPButton.emunType.XPStyle.Skin;
   this.btnDefaultGeneral.ButtonColorA = System.Drawing.Color.FromArgb(((System.Byte)(250)), ((System.Byte)(250)), ((System.Byte)(248)));
   this.btnDefaultGeneral.ButtonColorB = System.Drawing.Color.Silver;
   this.btnDefaultGeneral.Location = new System.Drawing.Point(408, 288);
   this.btnDefaultGeneral.Name = "btnDefaultGeneral";
   this.btnDefaultGeneral.Size = new System.Drawing.Size(88, 32);
   this.btnDefaultGeneral.TabIndex = 10;
   this.btnDefaultGeneral.Text = "Default";
   this.btnDefaultGeneral.Click += new System.EventHandler(this.btnDefaultGeneral_Click);
   // 
   // numRecentFiles
   // 
   this.numRecentFiles.Location = new System.Drawing.Point(240, 80);
   this.numRecentFiles.Maximum = new System.Decimal(new int[] {
                10,
                0,
                0,
                0});
   this.numRecentFiles.Minimum = new System.Decimal(new int[] {
                1,
                0,
                0,
                0});
   this.numRecentFiles.Name = "numRecentFiles";
   this.numRecentFiles.Size = new System.Drawing.Size(56, 22);
   this.numRecentFiles.TabIndex = 9;
   this.numRecentFiles.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
   this.numRecentFiles.Value = new System.Decimal(new int[] {
                1,
                0,
                0,
                0});
   // 
   // label2
   // 
   this.label2.Location = new System.Drawing.Point(64, 80);
   this.label2.Name = "label2";
   this.label2.Size = new System.Drawing.Size(168, 23);
   this.label2.TabIndex = 8;
   this.label2.Text = "Display recent file in menu :";
   this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
   // 
   // chkShowSplashWnd
   // 
   this.chkShowSplashWnd.Checked = true;
   this.chkShowSplashWnd.CheckState = System.Windows.Forms.CheckState.Checked;
   this.chkShowSplashWnd.FlatStyle = System.Windows.Forms.FlatStyle.System;
   this.chkShowSplashWnd.Location = new System.Drawing.Point(64, 40);
   this.chkShowSplashWnd.Name = "chkShowSplashWnd";
   this.chkShowSplashWnd.Size = new System.Drawing.Size(360, 24);
   this.chkShowSplashWnd.TabIndex = 7;
   this.chkShowSplashWnd.Text = " Show splash screen window";
   // 
   // label5
   // 
   this.label5.Location = new System.Drawing.Point(232, 120);
   this.label5.Name = "label5";
   this.label5.Size = new System.Drawing.Size(288, 23);
   this.label5.TabIndex = 6;
   this.label5.Text = "Background color of Word editor tab";
   this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
   // 
   // picBookProp
   // 
   this.picBookProp.Image = ((System.Drawing.Bitmap)(resources.GetObject("picBookProp.Image")));
   this.picBookProp.Location = new System.Drawing.Point(192, 216);
   this.picBookProp.Name = "picBookProp";
   this.picBookProp.Size = new System.Drawing.Size(24, 24);
   this.picBookProp.TabIndex = 5;
   this.picBookProp.TabStop = false;
   this.picBookProp.Click += new System.EventHandler(this.picBookProp_Click);
   // 
   // txtClBookProp
   // 
   this.txtClBookProp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
   this.txtClBookProp.Location = new System.Drawing.Point(64, 216);
   this.txtClBookProp.Name = "txtClBookProp";
   this.txtClBookProp.Size = new System.Drawing.Size(120, 24);
   this.txtClBookProp.TabIndex = 4;
   this.txtClBookProp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
   // 
   // picPageProp
   // 
   this.picPageProp.Image = ((System.Drawing.Bitmap)(resources.GetObject("picPageProp.Image")));
   this.picPageProp.Location = new System.Drawing.Point(192, 168);
   this.picPageProp.Name = "picPageProp";
   this.picPageProp.Size = new System.Drawing.Size(24, 24);
   this.picPageProp.TabIndex = 3;
   this.picPageProp.TabStop = false;
   this.picPageProp.Click += new System.EventHandler(this.picPageProp_Click);
   // 
   // txtClPageProp
   // 
   this.txtClPageProp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
   this.txtClPageProp.Location = new System.Drawing.Point(64, 168);
   this.txtClPageProp.Name = "txtClPageProp";
   this.txtClPageProp.Size = new System.Drawing.Size(120, 24);
   this.txtClPageProp.TabIndex = 2;
   this.txtClPageProp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
   // 
   // picWordEditor
   // 
   this.picWordEditor.Image = ((System.Drawing.Bitmap)(resources.GetObject("picWordEditor.Image")));
   this.picWordEditor.Location = new System.Drawing.Point(192, 120);
   this.picWordEditor.Name = "picWordEditor";
   this.picWordEditor.Size = new System.Drawing.Size(24, 24);
   this.picWordEditor.TabIndex = 1;
   this.picWordEditor.TabStop = false;
   this.picWordEditor.Click += new System.EventHandler(this.picWordEditor_Click);
   // 
   // txtClWordEditor
   // 
   this.txtClWordEditor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
   this.txtClWordEditor.Location = new System.Drawing.Point(64, 120);
   this.txtClWordEditor.Name = "txtClWordEditor";
   this.txtClWordEditor.Size = new System.Drawing.Size(120, 24);
   this.txtClWordEditor.TabIndex = 0;
   this.txtClWordEditor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
   // 
   // label6
   // 
   this.label6.Location = new System.Drawing.Point(232, 168);
   this.label6.Name = "label6";
   this.label6.Size = new System.Drawing.Size(288, 23);
   this.label6.TabIndex = 6;
   this.label6.Text = "Background color of Page property tab";
   this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
   // 
   // label7
   // 
   this.label7.Location = new System.Drawing.Point(232, 216);
   this.label7.Name = "label7";
   this.label7.Size = new System.Drawing.Size(288, 23);
   this.label7.TabIndex = 6;
   this.label7.Text = "Background color of Book property tab";
   this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
   // 
   // btnSaveGeneral
   // 
   this.btnSaveGeneral.AdjustImageLocation = new System.Drawing.Point(0, 0);
   this.btnSaveGeneral.BtnShape = MyXPButton.emunType.BtnShape.Rectangle;
   this.btnSaveGeneral.BtnStyle = MyXPButton.emunType.XPStyle.Skin;
   this.btnSaveGeneral.ButtonColorA = System.Drawing.Color.FromArgb(((System.Byte)(250)), ((System.Byte)(250)), ((System.Byte)(248)));
   this.btnSaveGeneral.ButtonColorB = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(192)));
   this.btnSaveGeneral.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
   this.btnSaveGeneral.Location = new System.Drawing.Point(504, 288);
   this.btnSaveGeneral.Name = "btnSaveGeneral";
   this.btnSaveGeneral.Size = new System.Drawing.Size(88, 32);
   this.btnSaveGeneral.TabIndex = 10;
   this.btnSaveGeneral.Text = "Save";
   this.btnSaveGeneral.Click += new System.EventHandler(this.btnSaveGeneral_Click);
   // 
   // FormPreference
   // 
   this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
   this.BackColor = System.Drawing.Color.Lavender;
   this.CancelButton = this.btnClose;
   this.ClientSize = new System.Drawing.Size(626, 480);
   this.Controls.Add(this.documentContainer1);
   this.Controls.Add(this.panelHeader);
   this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
   this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
   this.MaximizeBox = false;
   this.Name = "FormPreference";
   this.ShowInTaskbar = false;
   this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
   this.Text = "Preference";
   this.Load += new System.EventHandler(this.FormPreference_Load);
   this.panelHeader.ResumeLayout(false);
   this.documentContainer1.ResumeLayout(false);
   this.dockCtrlGeneral.ResumeLayout(false);
   ((System.ComponentModel.ISupportInitialize)(this.numRecentFiles)).EndInit();
   this.ResumeLayout(false);

  }
  #endregion

  private void FormPreference_Load(object sender, System.EventArgs e)
  {
    chkShowSplashWnd.Checked = ClassLib.bShowSplash;
    // NumericUpDown throws ArgumentOutOfRangeException outside Minimum..Maximum, so
    // iTotalRecentFiles must be 1 to 10 here.
    numRecentFiles.Value = ClassLib.iTotalRecentFiles;

    // The swatch labels carry no text; only their BackColor matters.
    this.txtClWordEditor.BackColor = ClassLib.clBkWordEditor;
    this.txtClPageProp.BackColor   = ClassLib.clBkPageProperty;
    this.txtClBookProp.BackColor   = ClassLib.clBkBookProperty;
  }

  private void btnDefaultGeneral_Click(object sender, System.EventArgs e)
  {
    // Only the controls change; nothing is stored until Save.
    chkShowSplashWnd.Checked = true;
    // 5 lies inside numRecentFiles' range of 1 to 10, so this assignment cannot throw.
    numRecentFiles.Value = 5;
    this.txtClWordEditor.BackColor = System.Drawing.Color.Honeydew;
    this.txtClPageProp.BackColor   = System.Drawing.Color.LightYellow;
    this.txtClBookProp.BackColor   = System.Drawing.Color.White;
  }

  private void picWordEditor_Click(object sender, System.EventArgs e)
  {
    // Icon coordinates are relative to the tab page, so the header height and 24 are added before
    // conversion; picWordEditor gives (204, 248).
    Point pt = new Point(picWordEditor.Left + (picWordEditor.Width/2),picWordEditor.Top + picWordEditor.Height + panelHeader.Height + 24);
    pt = PointToScreen(pt);    
    ColorPaletteDialog cpDlg = new ColorPaletteDialog(pt.X,pt.Y);
    // Any result other than OK keeps the current colour.
    if(cpDlg.ShowDialog() == DialogResult.OK)
    {
      this.txtClWordEditor.BackColor = cpDlg.Color; 
    }
    // A form shown with ShowDialog is not disposed when it closes, so the palette dialog is
    // disposed here.
    cpDlg.Dispose();
  }

  private void picPageProp_Click(object sender, System.EventArgs e)
  {
    // Same offset as the Word editor icon: picPageProp at (192, 168), size 24, gives (204, 296)
    // before conversion to screen coordinates.
    Point pt = new Point(picPageProp.Left + (picPageProp.Width/2),picPageProp.Top + picPageProp.Height + panelHeader.Height + 24);
    pt = PointToScreen(pt);    
    ColorPaletteDialog cpDlg = new ColorPaletteDialog(pt.X,pt.Y);
    if(cpDlg.ShowDialog() == DialogResult.OK)
    {
      this.txtClPageProp.BackColor = cpDlg.Color;   
    }    
    cpDlg.Dispose();
  }

  private void picBookProp_Click(object sender, System.EventArgs e)
  {
    // picBookProp at (192, 216) gives (204, 344) before conversion.
    Point pt = new Point(picBookProp.Left + (picBookProp.Width/2),picBookProp.Top + picBookProp.Height+ panelHeader.Height + 24);
    pt = PointToScreen(pt);    
    ColorPaletteDialog cpDlg = new ColorPaletteDialog(pt.X,pt.Y);
    if(cpDlg.ShowDialog() == DialogResult.OK)
    {
      this.txtClBookProp.BackColor = cpDlg.Color; 
    }    
    cpDlg.Dispose();
  }

  private void btnSaveGeneral_Click(object sender, System.EventArgs e)
  {
   // Writing under HKEY_LOCAL_MACHINE needs write access to that hive.
   RegistryKey rk = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\PlakateBook\TalvaVik\Preference\General" ,true);
   if (rk == null)
   {
    // When the key is absent, the whole path is created under SOFTWARE in one call.
    rk = Registry.LocalMachine.OpenSubKey(@"SOFTWARE",true);
    // Here rk holds the SOFTWARE key and rkey holds the new General key; rkey is closed inside
    // this branch and rk after it.
    RegistryKey rkey = rk.CreateSubKey(@"PlakateBook\TalvaVik\Preference\General");
    // The flag is stored as 1 or 0, not as a bool.
    rkey.SetValue("ShowSplash", this.chkShowSplashWnd.Checked ? 1 : 0);
    rkey.SetValue("TotalRecentFiles", (int)this.numRecentFiles.Value);
    // ToArgb keeps alpha, so Color.White is stored as -1.
    rkey.SetValue("ColorBkWordEditor", this.txtClWordEditor.BackColor.ToArgb());
    rkey.SetValue("ColorBkPageProperty", this.txtClPageProp.BackColor.ToArgb());
    rkey.SetValue("ColorBkBookProperty", this.txtClBookProp.BackColor.ToArgb());
    rkey.Close();
   }
   else
   {
    // The General key already exists and was opened writable, so the values are written straight
    // to it.
    rk.SetValue("ShowSplash", this.chkShowSplashWnd.Checked ? 1 : 0);
    rk.SetValue("TotalRecentFiles", (int)this.numRecentFiles.Value);
    rk.SetValue("ColorBkWordEditor", this.txtClWordEditor.BackColor.ToArgb());
    rk.SetValue("ColorBkPageProperty", this.txtClPageProp.BackColor.ToArgb());
    rk.SetValue("ColorBkBookProperty", this.txtClBookProp.BackColor.ToArgb());
   }
   // This closes either the General key or the SOFTWARE key, depending on the branch taken.
   rk.Close();

   // ClassLib changes only after every registry write succeeds; an exception above leaves it as it
   // was.
   ClassLib.bShowSplash = this.chkShowSplashWnd.Checked;
   // The cast to int keeps the whole number, because the control shows no decimal places.
   ClassLib.iTotalRecentFiles = (int)this.numRecentFiles.Value;

   ClassLib.clBkWordEditor    = this.txtClWordEditor.BackColor;
   ClassLib.clBkPageProperty  = this.txtClPageProp.BackColor;
   ClassLib.clBkBookProperty  = this.txtClBookProp.BackColor;
   // OK tells the caller the settings changed.
   this.DialogResult = DialogResult.OK;
   // On a modal dialog, setting DialogResult already ends ShowDialog; Close also ends the form
   // when it is shown modeless.
   this.Close();
  }
 }
}
