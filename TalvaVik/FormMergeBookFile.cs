/*
 * Lets the user build an ordered list of .ped eBook files, reorder or remove entries, and write
 * them out as one combined eBook. Adding files deserializes each one with BinaryFormatter and
 * EBookFileBinder to read its page count. The full path goes into a hidden fourth list column,
 * which the merge later reads. Merging loads every listed file in list order and appends its
 * pages. It copies each page's sound and image files into a folder named after the output file and
 * points them there, then serializes a new EBookFileFormat. When the user asks to open the result,
 * szMergeFile receives the output path and the form closes with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace TalvaVik
{
	/// <summary>
	/// Summary description for FormMergeBookFile.
	/// </summary>
	public class FormMergeBookFile : System.Windows.Forms.Form
	{
		#region Initial Kernel parameter, property
		private ExtendedDotNET.Controls.Panels.Panel panel1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private MyXPButton.MyXPButton btnClose;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private Sahil.AppleControls.Button btnAddFile;
		private Sahil.AppleControls.Button btnDelFile;
		private Sahil.AppleControls.Button btnMergeFile;
		/// <summary>
		/// One row per eBook: "#" position, file name, page text, and a zero-width FullPath column
		/// that the merge and the move actions read from SubItems[3].
		/// </summary>
		private System.Windows.Forms.ListView lvBook;
		/// <summary>
		/// Shared by adding and merging; each action sets its own Maximum and hides it again when
		/// done.
		/// </summary>
		private ExtendedDotNET.Controls.Progress.ProgressBar pbMerge;
		private Sahil.AppleControls.Button btnMoveUp;
		private Sahil.AppleControls.Button btnMoveDown;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.OpenFileDialog openFileDlg;
		private System.Windows.Forms.ContextMenu PopupMenu;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem mnuAddFile;
		private System.Windows.Forms.MenuItem mnuDelFile;
		private System.Windows.Forms.MenuItem mnuMoveUp;
		private System.Windows.Forms.MenuItem mnuMoveDown;
		private System.Windows.Forms.MenuItem mnuMergeFile;
		private System.Windows.Forms.SaveFileDialog saveFileDlg;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label txtTotalPage;

		/// <summary>
		/// Set only after a successful merge that the user chooses to open; a caller should read it
		/// only when the dialog returns OK.
		/// </summary>
		public string szMergeFile;
		
		private System.ComponentModel.IContainer components;
		#endregion

		#region Main Frame Creator, Disponser
		public FormMergeBookFile()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormMergeBookFile));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.panel1 = new ExtendedDotNET.Controls.Panels.Panel();
			this.btnClose = new MyXPButton.MyXPButton();
			this.label1 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.btnDelFile = new Sahil.AppleControls.Button();
			this.btnAddFile = new Sahil.AppleControls.Button();
			this.btnMergeFile = new Sahil.AppleControls.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.lvBook = new System.Windows.Forms.ListView();
			this.PopupMenu = new System.Windows.Forms.ContextMenu();
			this.mnuAddFile = new System.Windows.Forms.MenuItem();
			this.mnuDelFile = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.mnuMoveUp = new System.Windows.Forms.MenuItem();
			this.mnuMoveDown = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.mnuMergeFile = new System.Windows.Forms.MenuItem();
			this.pbMerge = new ExtendedDotNET.Controls.Progress.ProgressBar();
			this.btnMoveUp = new Sahil.AppleControls.Button();
			this.btnMoveDown = new Sahil.AppleControls.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.openFileDlg = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDlg = new System.Windows.Forms.SaveFileDialog();
			this.label7 = new System.Windows.Forms.Label();
			this.txtTotalPage = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(24, 16);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(48, 48);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// panel1
			// 
			this.panel1.Border = true;
			this.panel1.BorderColor = System.Drawing.SystemColors.ActiveCaption;
			this.panel1.BorderWidth = 1;
			this.panel1.Caption = false;
			this.panel1.CaptionBeginColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(225)), ((System.Byte)(155)));
			this.panel1.CaptionEndColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(165)), ((System.Byte)(78)));
			this.panel1.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.panel1.CaptionHeight = 24;
			this.panel1.CaptionText = "Panel";
			this.panel1.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
			this.panel1.CaptionTextColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.panel1.Controls.Add(this.btnClose);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.pictureBox1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Font = new System.Drawing.Font("Arial", 14F);
			this.panel1.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.panel1.GradientEnd = System.Drawing.SystemColors.InactiveCaption;
			this.panel1.GradientStart = System.Drawing.SystemColors.InactiveCaptionText;
			this.panel1.IconVisible = false;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.PanelIcon = null;
			this.panel1.Size = new System.Drawing.Size(634, 72);
			this.panel1.Style = ExtendedDotNET.Controls.BorderStyle.Flat;
			this.panel1.TabIndex = 0;
			this.panel1.TextAntialias = true;
			// 
			// btnClose
			// 
			this.btnClose.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.btnClose.BtnShape = MyXPButton.emunType.BtnShape.Easy;
			this.btnClose.BtnStyle = MyXPButton.emunType.XPStyle.Plain;
			this.btnClose.ButtonColorA = System.Drawing.Color.FromArgb(((System.Byte)(250)), ((System.Byte)(250)), ((System.Byte)(248)));
			this.btnClose.ButtonColorB = System.Drawing.Color.Silver;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnClose.ForeColor = System.Drawing.Color.Navy;
			this.btnClose.Location = new System.Drawing.Point(536, 16);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(88, 32);
			this.btnClose.TabIndex = 2;
			this.btnClose.Text = "Close";
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label1.Location = new System.Drawing.Point(96, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(272, 23);
			this.label1.TabIndex = 1;
			this.label1.Text = "Merge eBook file";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.btnDelFile);
			this.panel2.Controls.Add(this.btnAddFile);
			this.panel2.Controls.Add(this.btnMergeFile);
			this.panel2.Controls.Add(this.label2);
			this.panel2.Controls.Add(this.label3);
			this.panel2.Controls.Add(this.label4);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 72);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(634, 80);
			this.panel2.TabIndex = 1;
			// 
			// btnDelFile
			// 
			this.btnDelFile.BackColor = System.Drawing.Color.Transparent;
			this.btnDelFile.Icon = ((System.Drawing.Icon)(resources.GetObject("btnDelFile.Icon")));
			this.btnDelFile.Location = new System.Drawing.Point(104, 0);
			this.btnDelFile.Name = "btnDelFile";
			this.btnDelFile.Size = new System.Drawing.Size(64, 64);
			this.btnDelFile.TabIndex = 1;
			this.toolTip1.SetToolTip(this.btnDelFile, "Delete eBook file out of list");
			this.btnDelFile.Click += new System.EventHandler(this.btnDelFile_Click);
			// 
			// btnAddFile
			// 
			this.btnAddFile.BackColor = System.Drawing.Color.Transparent;
			this.btnAddFile.Icon = ((System.Drawing.Icon)(resources.GetObject("btnAddFile.Icon")));
			this.btnAddFile.Location = new System.Drawing.Point(32, 0);
			this.btnAddFile.Name = "btnAddFile";
			this.btnAddFile.Size = new System.Drawing.Size(64, 64);
			this.btnAddFile.TabIndex = 0;
			this.toolTip1.SetToolTip(this.btnAddFile, "Add eBook file into list");
			this.btnAddFile.Click += new System.EventHandler(this.btnAddFile_Click);
			// 
			// btnMergeFile
			// 
			this.btnMergeFile.BackColor = System.Drawing.Color.Transparent;
			this.btnMergeFile.Enabled = false;
			this.btnMergeFile.Icon = ((System.Drawing.Icon)(resources.GetObject("btnMergeFile.Icon")));
			this.btnMergeFile.Location = new System.Drawing.Point(240, 0);
			this.btnMergeFile.Name = "btnMergeFile";
			this.btnMergeFile.Size = new System.Drawing.Size(64, 64);
			this.btnMergeFile.TabIndex = 2;
			this.toolTip1.SetToolTip(this.btnMergeFile, "Merge new eBook file   (F7)");
			this.btnMergeFile.Click += new System.EventHandler(this.btnMergeFile_Click);
			// 
			// label2
			// 
			this.label2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label2.Location = new System.Drawing.Point(32, 64);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 16);
			this.label2.TabIndex = 3;
			this.label2.Text = "Add file";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label3
			// 
			this.label3.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label3.Location = new System.Drawing.Point(104, 64);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(64, 16);
			this.label3.TabIndex = 3;
			this.label3.Text = "Delete file";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label4
			// 
			this.label4.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label4.Location = new System.Drawing.Point(232, 64);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(80, 16);
			this.label4.TabIndex = 3;
			this.label4.Text = "Merge eBook";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lvBook
			// 
			this.lvBook.ContextMenu = this.PopupMenu;
			this.lvBook.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.lvBook.FullRowSelect = true;
			this.lvBook.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvBook.Location = new System.Drawing.Point(24, 176);
			this.lvBook.Name = "lvBook";
			this.lvBook.Size = new System.Drawing.Size(520, 304);
			this.lvBook.TabIndex = 2;
			// 
			// PopupMenu
			// 
			this.PopupMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.mnuAddFile,
																					   this.mnuDelFile,
																					   this.menuItem3,
																					   this.mnuMoveUp,
																					   this.mnuMoveDown,
																					   this.menuItem6,
																					   this.mnuMergeFile});
			this.PopupMenu.Popup += new System.EventHandler(this.PopupMenu_Popup);
			// 
			// mnuAddFile
			// 
			this.mnuAddFile.Index = 0;
			this.mnuAddFile.Shortcut = System.Windows.Forms.Shortcut.Ins;
			this.mnuAddFile.Text = "Add eBook file";
			this.mnuAddFile.Click += new System.EventHandler(this.mnuAddFile_Click);
			// 
			// mnuDelFile
			// 
			this.mnuDelFile.Index = 1;
			this.mnuDelFile.Shortcut = System.Windows.Forms.Shortcut.Del;
			this.mnuDelFile.Text = "Delete eBook";
			this.mnuDelFile.Click += new System.EventHandler(this.mnuDelFile_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 2;
			this.menuItem3.Text = "-";
			// 
			// mnuMoveUp
			// 
			this.mnuMoveUp.Index = 3;
			this.mnuMoveUp.Shortcut = System.Windows.Forms.Shortcut.F3;
			this.mnuMoveUp.Text = "Move up";
			this.mnuMoveUp.Click += new System.EventHandler(this.mnuMoveUp_Click);
			// 
			// mnuMoveDown
			// 
			this.mnuMoveDown.Index = 4;
			this.mnuMoveDown.Shortcut = System.Windows.Forms.Shortcut.F4;
			this.mnuMoveDown.Text = "Move down";
			this.mnuMoveDown.Click += new System.EventHandler(this.mnuMoveDown_Click);
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 5;
			this.menuItem6.Text = "-";
			// 
			// mnuMergeFile
			// 
			this.mnuMergeFile.Index = 6;
			this.mnuMergeFile.Shortcut = System.Windows.Forms.Shortcut.F7;
			this.mnuMergeFile.Text = "Merge eBook file";
			this.mnuMergeFile.Click += new System.EventHandler(this.mnuMergeFile_Click);
			// 
			// pbMerge
			// 
			this.pbMerge.BarOffset = 1;
			this.pbMerge.Caption = "Progress";
			this.pbMerge.CaptionColor = System.Drawing.Color.Black;
			this.pbMerge.CaptionMode = ExtendedDotNET.Controls.Progress.ProgressCaptionMode.Both;
			this.pbMerge.CaptionShadowColor = System.Drawing.Color.White;
			this.pbMerge.ChangeByMouse = false;
			this.pbMerge.DashSpace = 2;
			this.pbMerge.DashWidth = 5;
			this.pbMerge.Edge = ExtendedDotNET.Controls.Progress.ProgressBarEdge.Flat;
			this.pbMerge.EdgeColor = System.Drawing.Color.Gray;
			this.pbMerge.EdgeLightColor = System.Drawing.Color.LightGray;
			this.pbMerge.EdgeWidth = 1;
			this.pbMerge.FloodPercentage = 0.2F;
			this.pbMerge.FloodStyle = ExtendedDotNET.Controls.Progress.ProgressFloodStyle.Normal;
			this.pbMerge.Invert = false;
			this.pbMerge.Location = new System.Drawing.Point(24, 488);
			this.pbMerge.MainColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.pbMerge.Maximum = 100;
			this.pbMerge.Minimum = 0;
			this.pbMerge.Name = "pbMerge";
			this.pbMerge.Orientation = ExtendedDotNET.Controls.Progress.ProgressBarDirection.Horizontal;
			this.pbMerge.ProgressBackColor = System.Drawing.Color.White;
			this.pbMerge.ProgressBarStyle = ExtendedDotNET.Controls.Progress.ProgressStyle.Continuous;
			this.pbMerge.SecondColor = System.Drawing.Color.White;
			this.pbMerge.Shadow = true;
			this.pbMerge.ShadowOffset = 1;
			this.pbMerge.Size = new System.Drawing.Size(520, 20);
			this.pbMerge.Step = 1;
			this.pbMerge.TabIndex = 3;
			this.pbMerge.TextAntialias = true;
			this.pbMerge.Value = 33;
			this.pbMerge.Visible = false;
			// 
			// btnMoveUp
			// 
			this.btnMoveUp.BackColor = System.Drawing.Color.Transparent;
			this.btnMoveUp.Icon = ((System.Drawing.Icon)(resources.GetObject("btnMoveUp.Icon")));
			this.btnMoveUp.Location = new System.Drawing.Point(552, 208);
			this.btnMoveUp.Name = "btnMoveUp";
			this.btnMoveUp.Size = new System.Drawing.Size(64, 64);
			this.btnMoveUp.TabIndex = 4;
			this.toolTip1.SetToolTip(this.btnMoveUp, "Move eBook up to top   (F3)");
			this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
			// 
			// btnMoveDown
			// 
			this.btnMoveDown.BackColor = System.Drawing.Color.Transparent;
			this.btnMoveDown.Icon = ((System.Drawing.Icon)(resources.GetObject("btnMoveDown.Icon")));
			this.btnMoveDown.Location = new System.Drawing.Point(552, 272);
			this.btnMoveDown.Name = "btnMoveDown";
			this.btnMoveDown.Size = new System.Drawing.Size(64, 64);
			this.btnMoveDown.TabIndex = 4;
			this.toolTip1.SetToolTip(this.btnMoveDown, "Move eBook down to bottom   (F4)");
			this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
			// 
			// label5
			// 
			this.label5.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label5.Location = new System.Drawing.Point(552, 184);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(64, 16);
			this.label5.TabIndex = 5;
			this.label5.Text = "Move up";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label6
			// 
			this.label6.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label6.Location = new System.Drawing.Point(552, 336);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(64, 16);
			this.label6.TabIndex = 5;
			this.label6.Text = "Move down";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// openFileDlg
			// 
			this.openFileDlg.Filter = "Norvoro eBook file (*.ped)|*.ped|All files (*.*)|*.*";
			this.openFileDlg.Multiselect = true;
			this.openFileDlg.Title = "Choose Norvoro eBook file";
			// 
			// saveFileDlg
			// 
			this.saveFileDlg.FileName = "UntitleMergerBook.ped";
			this.saveFileDlg.Filter = "Norvoro eBook Editor (*.ped)|*.ped";
			this.saveFileDlg.Title = "Create Norvoro eBook merge file.";
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label7.ForeColor = System.Drawing.Color.Navy;
			this.label7.Location = new System.Drawing.Point(408, 156);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(96, 16);
			this.label7.TabIndex = 6;
			this.label7.Text = "Total page(s) :";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtTotalPage
			// 
			this.txtTotalPage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.txtTotalPage.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.txtTotalPage.Location = new System.Drawing.Point(512, 156);
			this.txtTotalPage.Name = "txtTotalPage";
			this.txtTotalPage.Size = new System.Drawing.Size(32, 16);
			this.txtTotalPage.TabIndex = 6;
			this.txtTotalPage.Text = "---";
			this.txtTotalPage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// FormMergeBookFile
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.BackColor = System.Drawing.Color.Lavender;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(634, 520);
			this.Controls.Add(this.btnMoveUp);
			this.Controls.Add(this.btnMoveDown);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.pbMerge);
			this.Controls.Add(this.lvBook);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.txtTotalPage);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "FormMergeBookFile";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Merge eBook file";
			this.Load += new System.EventHandler(this.FormMergeBookFile_Load);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Default Create
		private void FormMergeBookFile_Load(object sender, System.EventArgs e)
		{
			InitialListViewBook();
		}
		
		private void InitialListViewBook()
		{
			lvBook.Columns.Add("#",50,HorizontalAlignment.Left);
			this.lvBook.Columns.Add("File name",300,HorizontalAlignment.Left);
			// Pages takes the width left of the 520-pixel list after the other columns and a
			// margin: 520 - 50 - 300 - 20 - 5 = 145.
			lvBook.Columns.Add("Pages",lvBook.Width - 50 - 300 - 20 - 5,HorizontalAlignment.Right);
			// Width 0 keeps the path out of view while still storing it in SubItems[3].
			lvBook.Columns.Add("FullPath",0,HorizontalAlignment.Left);
			lvBook.View = View.Details;
		}
		#endregion

		#region Choose Click
		private void btnAddFile_Click(object sender, System.EventArgs e)
		{
			Action_AddFile();
		}

		private void Action_AddFile()
		{
			if( openFileDlg.ShowDialog(this) == DialogResult.OK )
			{
				// FileName is the first selected file, so the working directory becomes that
				// file's folder.
				Directory.SetCurrentDirectory(Path.GetDirectoryName(openFileDlg.FileName));
	
				int k=0;
				int iPage = 0;
				int iTotalPage = 0;
				// The bar counts files, so picking 4 files runs its Value from 1 to 4.
				this.pbMerge.Maximum = this.openFileDlg.FileNames.Length;
				this.pbMerge.Minimum = this.pbMerge.Value = 0;
				this.pbMerge.Visible = true;

				foreach( string szFileName in openFileDlg.FileNames ) 
				{
					this.pbMerge.Value = ++k;
					this.pbMerge.Caption = Path.GetFileName(szFileName);
					this.pbMerge.Refresh();

					// Numbering continues after the rows already listed, so adding 2 files to a
					// 3-row list numbers them 4 and 5.
					ListViewItem li = new ListViewItem(Convert.ToString(lvBook.Items.Count+1));			
					li.SubItems.Add( Path.GetFileName(szFileName) );
					iPage = GetTotalBookPage(szFileName);
					// Files that failed to load return -1 and add nothing. The total starts at
					// zero on each call, so it covers only this selection.
					if( iPage > 0	) iTotalPage += iPage;
					// A failed file is still listed, showing "< Error >" instead of a page count.
					li.SubItems.Add( (iPage == -1 ? "< Error >" : iPage.ToString()+" page(s)") );
					li.SubItems.Add( szFileName );
					lvBook.Items.Add(li);
				}

				this.btnMergeFile.Enabled = (lvBook.Items.Count == 0	? false : true);
				this.pbMerge.Visible = false;
				// The "#,###" format prints 1234 as "1,234" and prints 0 as an empty label.
				this.txtTotalPage.Text = iTotalPage.ToString("#,###");
			}
		}

		/// <summary>
		/// Returns the page count stored in the file itself, or -1 if opening, deserializing or
		/// casting throws.
		/// </summary>
		private int GetTotalBookPage( string szFileName )
		{
			try
			{
				EBookFileFormat eBookFile = null;
				Stream objStream = File.Open(szFileName,FileMode.Open);
				BinaryFormatter formatter = new BinaryFormatter();
				formatter.Binder = new EBookFileBinder();
				try
				{
					eBookFile = (EBookFileFormat)formatter.Deserialize(objStream);
				}
				finally
				{
					// Runs even when Deserialize throws, so a bad file is not left open before the
					// outer catch returns -1.
					objStream.Close();
				}
				return eBookFile.iTotalPage;
			}
			catch (Exception)
			{
				return -1;
			}
		}
		#endregion

		#region Delete file Click
		private void btnDelFile_Click(object sender, System.EventArgs e)
		{
			Action_DelFile();
		}

		private void Action_DelFile()
		{
			if(lvBook.SelectedItems.Count == 0) return;
			foreach(ListViewItem li in lvBook.SelectedItems) li.Remove();
			// Rewrites the "#" column as 1..n after removal; deleting row 2 of 3 leaves rows
			// numbered 1 and 2.
			for(int k=1;k <= lvBook.Items.Count;k++) lvBook.Items[(k-1)].Text = k.ToString();
			this.btnMergeFile.Enabled = (lvBook.Items.Count == 0	? false : true);
		}
		#endregion

		#region Move up, down
		private void btnMoveUp_Click(object sender, System.EventArgs e)
		{
			Action_MoveUp();
		}

		private void Action_MoveUp()
		{
			if(lvBook.SelectedItems.Count == 0) return;
			// Only the first selected row moves, even when several rows are selected.
			int j = lvBook.SelectedItems[0].Index;
			if(j == 0) return;

			// The row is rebuilt with a blank "#" cell; the renumbering loop below fills it in.
			ListViewItem li = new ListViewItem("");
			li.SubItems.Add(lvBook.SelectedItems[0].SubItems[1].Text);
			li.SubItems.Add(lvBook.SelectedItems[0].SubItems[2].Text);
			li.SubItems.Add(lvBook.SelectedItems[0].SubItems[3].Text);

			this.lvBook.Items.RemoveAt(j);
			// A row at index 2 is reinserted at index 1, and every row from there down shifts its
			// position.
			this.lvBook.Items.Insert(j-1,li);
			lvBook.Items[(j-1)].Selected = true;
			// Focus returns to the list so the reselected row stays highlighted for the next move.
			this.lvBook.Focus();

			for(int k=1;k <= lvBook.Items.Count;k++) lvBook.Items[(k-1)].Text = k.ToString();
		}

		private void btnMoveDown_Click(object sender, System.EventArgs e)
		{
			Action_MoveDown();
		}

		private void Action_MoveDown()
		{
			if(lvBook.SelectedItems.Count == 0) return;
			int j = lvBook.SelectedItems[0].Index;
			// The last row cannot move down; with 5 rows, index 4 returns here.
			if(j == lvBook.Items.Count - 1) return;
			ListViewItem li = new ListViewItem("");
			li.SubItems.Add(lvBook.SelectedItems[0].SubItems[1].Text);
			li.SubItems.Add(lvBook.SelectedItems[0].SubItems[2].Text);
			li.SubItems.Add(lvBook.SelectedItems[0].SubItems[3].Text);

			this.lvBook.Items.RemoveAt(j);
			this.lvBook.Items.Insert(j+1,li);
			lvBook.Items[(j+1)].Selected = true;
			this.lvBook.Focus();

			for(int k=1;k <= lvBook.Items.Count;k++) lvBook.Items[(k-1)].Text = k.ToString();

		}
		#endregion

		#region Popup menu
		/// <summary>
		/// Updates the menu each time it opens: Merge needs at least one row, while Delete and both
		/// moves need a selection.
		/// </summary>
		private void PopupMenu_Popup(object sender, System.EventArgs e)
		{
			this.mnuMergeFile.Enabled = (lvBook.Items.Count == 0	? false : true);
			bool bHasSelection = ( lvBook.SelectedItems.Count	== 0 ? false : true );
			this.mnuDelFile.Enabled = bHasSelection;
			this.mnuMoveUp.Enabled = this.mnuMoveDown.Enabled = bHasSelection;
		}

		private void mnuAddFile_Click(object sender, System.EventArgs e)
		{
			Action_AddFile();
		}

		private void mnuDelFile_Click(object sender, System.EventArgs e)
		{
			Action_DelFile();
		}

		private void mnuMoveUp_Click(object sender, System.EventArgs e)
		{
			Action_MoveUp();
		}

		private void mnuMoveDown_Click(object sender, System.EventArgs e)
		{
			Action_MoveDown();
		}

		private void btnMergeFile_Click(object sender, System.EventArgs e)
		{
			Action_MergeFile();
		}

		private void mnuMergeFile_Click(object sender, System.EventArgs e)
		{
			Action_MergeFile();
		}
		#endregion

		#region Merge File
		private void Action_MergeFile()
		{
			if(saveFileDlg.ShowDialog(this) == DialogResult.OK)
			{
				// File.Copy resolves a relative path such as "name\file" against this directory.
				Directory.SetCurrentDirectory(Path.GetDirectoryName(saveFileDlg.FileName));
				if(MergeBookFile(saveFileDlg.FileName))
				{
					if (MessageBox.Show("Complete...Merge eBook file.\t\t\r\n\r\nDo you open merge file ?\t\r\n\r\n",
						"Success merge file",
						MessageBoxButtons.YesNo, 
						MessageBoxIcon.Information) == DialogResult.Yes)
					{
						this.szMergeFile = this.saveFileDlg.FileName;
						this.DialogResult = DialogResult.OK;
						this.Close();
					}
				}
			}
		}

		private bool MergeBookFile(string szMergeFile)
		{
			try
			{
				// Empties the four shared lists on ClassLib before any page is gathered.
				ClassLib.szAryImageFile.Clear();
				ClassLib.szAryJumpPage.Clear();
				ClassLib.szAryPopupText.Clear();
				ClassLib.szArySoundFile.Clear();
				
				EBookFileFormat eBookFile = null;
				ArrayList arMergePageProp = new ArrayList();

				// For an output of C:\books\out.ped this gives C:\books\out, which is created if
				// missing and receives every copied sound and image.
				string szMergeFileDir = Path.GetDirectoryName(szMergeFile) + "\\" + 
					Path.GetFileNameWithoutExtension(szMergeFile);
				if(!Directory.Exists(szMergeFileDir)) Directory.CreateDirectory(szMergeFileDir);

				this.pbMerge.Maximum = this.lvBook.Items.Count;
				this.pbMerge.Minimum = this.pbMerge.Value = 0;
				this.pbMerge.Visible = true;
				for(int i=0;i < this.lvBook.Items.Count;i++)
				{
					this.pbMerge.Value = i+1;
					this.pbMerge.Caption = string.Format("{0}/{1} ({2})",
						(i+1), this.lvBook.Items.Count, this.lvBook.Items[i].SubItems[1].Text);
					this.pbMerge.Refresh();

					// The path comes from the hidden FullPath column. An open or read failure here
					// goes to the outer catch, which shows the error and abandons the whole merge.
					Stream objStream = File.Open(lvBook.Items[i].SubItems[3].Text,FileMode.Open);
					BinaryFormatter formatter = new BinaryFormatter();
					formatter.Binder = new EBookFileBinder();
					try
					{
						eBookFile = (EBookFileFormat)formatter.Deserialize(objStream);
					}
					finally
					{
						objStream.Close();
					}
					// Pages are appended in list order, so the merged book follows the order the
					// user arranged.
					foreach(ClassPageProperty pageProp in eBookFile.aryPageProp)
					{
						arMergePageProp.Add(pageProp);
					}

					// Walks every page gathered so far, including earlier files' pages. Those
					// already hold "out\file" paths, match the first test below and are not copied
					// again.
					foreach(ClassPageProperty pageProp in arMergePageProp)
					{
						if(pageProp.szArySoundFile.Count > 0) 
						{
							foreach(ClassSoundText clsSnd in pageProp.szArySoundFile)
							{
								// No copy is made when the path already has the "out\a.wav" form.
								// The next test also skips the absolute form inside
								// szMergeFileDir, for example C:\books\out\a.wav.
								if(clsSnd.szSoundFileName != 
									Path.GetFileNameWithoutExtension(szMergeFile) + "\\" + Path.GetFileName(clsSnd.szSoundFileName))
								{
									if(clsSnd.szSoundFileName != Path.GetDirectoryName(szMergeFile) + "\\" +
										Path.GetFileNameWithoutExtension(szMergeFile) + "\\" + Path.GetFileName(clsSnd.szSoundFileName))
									{
										try
										{
											// Overwrites an existing copy, so two sounds sharing a
											// file name leave only the last one copied.
											File.Copy(clsSnd.szSoundFileName,
												szMergeFileDir+"\\"+Path.GetFileName(clsSnd.szSoundFileName),true);
										}
										catch (Exception ex)
										{
											// A failed copy is reported, but the path is still
											// rewritten below and the merge carries on.
											MessageBox.Show("Error!...Cannot copy file '"+clsSnd.szSoundFileName+"'.\r\n\r\nError : "+ex.Message,"< Error >",MessageBoxButtons.OK,MessageBoxIcon.Error);
										}
									}
								}
								// C:\snd\a.wav becomes "out\a.wav", named from the output file and
								// its companion folder.
								clsSnd.szSoundFileName = 
									Path.GetFileNameWithoutExtension(szMergeFile) + "\\" + 
									Path.GetFileName(clsSnd.szSoundFileName);
							}
						}
						if(pageProp.szAryImageFile.Count > 0)
						{
							foreach(ClassImage clsImg in pageProp.szAryImageFile)
							{
								// Applies the same two skip tests, copy and path rewrite as the
								// sound files do, here for each image.
								if(clsImg.szImageFileName != 
									Path.GetFileNameWithoutExtension(szMergeFile) + "\\" + Path.GetFileName(clsImg.szImageFileName))
								{
									if(clsImg.szImageFileName != Path.GetDirectoryName(szMergeFile) + "\\" +
										Path.GetFileNameWithoutExtension(szMergeFile) + "\\" + Path.GetFileName(clsImg.szImageFileName))
									{
										try
										{
											File.Copy(clsImg.szImageFileName,
												szMergeFileDir+"\\"+Path.GetFileName(clsImg.szImageFileName),true);
										}
										catch (Exception ex)
										{
											MessageBox.Show("Error!...Cannot copy file '"+clsImg.szImageFileName+"'.\r\n\r\nError : "+ex.Message,"< Error >",MessageBoxButtons.OK,MessageBoxIcon.Error);
										}
									}
								}

								clsImg.szImageFileName = 
									Path.GetFileNameWithoutExtension(szMergeFile) + "\\" +
									Path.GetFileName(clsImg.szImageFileName);
							}
						}
						// The page-level sound is handled only when it is set and not empty.
						if(pageProp.szSoundFileName != null && pageProp.szSoundFileName != "")
						{
							if(pageProp.szSoundFileName != Path.GetFileNameWithoutExtension(szMergeFile) + "\\" +
								Path.GetFileName(pageProp.szSoundFileName))
							{
								if(pageProp.szSoundFileName != Path.GetDirectoryName(szMergeFile) + "\\" +
									Path.GetFileNameWithoutExtension(szMergeFile) + "\\" +
									Path.GetFileName(pageProp.szSoundFileName))
								{
									try
									{
										File.Copy(pageProp.szSoundFileName,
											szMergeFileDir+"\\"+Path.GetFileName(pageProp.szSoundFileName),true);
									}
									catch (Exception ex)
									{
										MessageBox.Show("Error!...Cannot copy file '"+pageProp.szSoundFileName+"'.\r\n\r\nError : "+ex.Message,"< Error >",MessageBoxButtons.OK,MessageBoxIcon.Error);
									}
								}
							}
							pageProp.szSoundFileName = 
								Path.GetFileNameWithoutExtension(szMergeFile) + "\\" +
								Path.GetFileName(pageProp.szSoundFileName);
						}
					}
				}
				this.pbMerge.Visible = false;

				// The merged book receives fixed metadata: Tahoma 10, the title "eBookMerge", and
				// empty strings for every other text field.
				EBookProperty eBookProp = new EBookProperty();
				eBookProp.szFileName = Path.GetFileName(szMergeFile);
				eBookProp.szFontName = "Tahoma";
				eBookProp.szFontSize = "10";
				eBookProp.szTitle = "eBookMerge";
				eBookProp.szAuthor = "";
				eBookProp.szAward = "";
				eBookProp.szBrief = "";
				eBookProp.szCategory1 = "";
				eBookProp.szCategory2 = "";
				eBookProp.szCopyRight = "";
				eBookProp.szEISDN = "";
				eBookProp.szISDN = "";
				eBookProp.szKey = "";
				eBookProp.szPublisher = "";
				eBookProp.szTranslator = "";
				eBookProp.szCreateYear = "";

				EBookFileFormat mergeBook = new EBookFileFormat(arMergePageProp);
				mergeBook.eBookProp = eBookProp;
				// Holds the number of pages gathered from all files, not the sum of the counts
				// stored in their headers.
				mergeBook.iTotalPage = arMergePageProp.Count;
				mergeBook.szFontName = "Tahoma";
				mergeBook.iFontSize = 10;
				try
				{
					// The test is case-sensitive, so only a lowercase ".ped" ending avoids the
					// extra suffix.
					if(!szMergeFile.EndsWith(".ped")) 
					{
						eBookProp.szFileName += ".ped";
						szMergeFile += ".ped";
					}
					// FileMode.Create overwrites an existing file at this path.
					Stream mergeStream = File.Open(szMergeFile,FileMode.Create,FileAccess.Write,FileShare.Write);
					BinaryFormatter mergeFormatter = new BinaryFormatter();
					mergeFormatter.Serialize(mergeStream,mergeBook);
					mergeStream.Flush();mergeStream.Close();
					return true;
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.ToString());
					return false;
				}
			}
			catch (Exception ex)
			{	
				MessageBox.Show(ex.ToString());
				return false;
			}
		}
		#endregion

	}
}
