/*
 * Copies an e-book file from the PC to a Windows Mobile device over ActiveSync using the OpenNETCF
 * RAPI wrapper, lists the .teb files in a device folder, and starts the reader on the device. The
 * constructor hooks the ActiveSync events. Load restores the saved folder choice and then enters
 * the connected or waiting state. Connecting reads battery and memory, makes sure the default
 * folder exists and fills the file list. The copy handler checks the source and destination, asks
 * before overwriting, copies the file and refreshes the list. It then stores the file name in the
 * Run button text, and the run handler parses the name back out of that text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;
using OpenNETCF.Desktop.Communication;
using PinkieControls;
using Sahil.AppleControls;


namespace ActiveSyncModule
{
	/// <summary>
	/// Summary description for FormActiveSync.
	/// </summary>
	public class FormActiveSync : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupBox1;
		private PinkieControls.ButtonXP btnClose;
		/// <summary>
		/// This is the default device folder. The listing and copy code repeat this same path as
		/// literal strings.
		/// </summary>
		private const string szDefaultOtherPath = "\\My Documents\\My eBooks";
		private System.Windows.Forms.Label txtStatusActiveSync;
		private PinkieControls.ButtonXP btnConnectPPC;
		private PinkieControls.ButtonXP btnDisconnectPPC;
		private System.Windows.Forms.Label txtPocketPC;
		private System.Windows.Forms.PictureBox picActiveSyncStatus;
		private System.Windows.Forms.PictureBox picConnectStatus;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ProgressBar pbBattery;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox grpPPCInfo;
		private System.Windows.Forms.RadioButton rbMyEBookPath;
		private System.Windows.Forms.ListView lvFile;
		private System.Windows.Forms.RadioButton rbOtherPath;
		private System.Windows.Forms.TextBox edtOtherPath;
		private PinkieControls.ButtonXP btnRefreshMyEBook;
		private PinkieControls.ButtonXP btnBrowsePath;
		private System.Windows.Forms.GroupBox grpPPCFile;
		/// <summary>
		/// The single RAPI object for this form. Every device call here goes through it, and its
		/// ActiveSync events drive the connection state.
		/// </summary>
		private OpenNETCF.Desktop.Communication.RAPI m_rapi;
		/// <summary>
		/// These bitmaps are assigned in FormActiveSync_Load and are null until it runs.
		/// </summary>
		private System.Drawing.Bitmap bmpSyncActive, bmpSyncInactive, bmpConnect, bmpDisconnect;
		private System.Windows.Forms.OpenFileDialog openFileDlg;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private Sahil.AppleControls.Button btnCopyToPPC;
		private PinkieControls.ButtonXP btnBrowseEBookFile;
		private System.Windows.Forms.TextBox edtOtherFileName;
		private System.Windows.Forms.RadioButton rbOtherEBook;
		private System.Windows.Forms.RadioButton rbBuildEBook;
		private System.Windows.Forms.Label txtEBookFileName;
		private System.Windows.Forms.Label txtEBookFileSize;
		private System.Windows.Forms.ProgressBar pbMem;
		private PinkieControls.ButtonXP btnRunEBook;
		private System.Windows.Forms.PictureBox pictureBox2;
		/// <summary>
		/// Full PC path of the built e-book passed to the constructor. The copy handler reads it
		/// when rbBuildEBook is checked.
		/// </summary>
		private string szEBookFileName;
		/// <summary>
		/// Device path of the reader, which is started with the copied file name as its argument.
		/// </summary>
		private const string szEBookExec = "\\Program Files\\Norvoro eBook\\PlakateBook.exe";

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// szFileName is the last built e-book, or null if there is none.
		/// </summary>
		public FormActiveSync(string szFileName)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Each ActiveSync event maps to one handler below. Active connects, Disconnect tears
			// everything down, and Listen and Answer drop any open session.
			m_rapi = new OpenNETCF.Desktop.Communication.RAPI();
			m_rapi.ActiveSync.Active +=new ActiveHandler(ActiveSync_Active);
            m_rapi.ActiveSync.Disconnect +=new DisconnectHandler(ActiveSync_Disconnect);
            m_rapi.ActiveSync.Listen +=new ListenHandler(ActiveSync_Listen);
            m_rapi.ActiveSync.Answer +=new AnswerHandler(ActiveSync_Answer);

			// The name is only stored here. Load uses it to choose the source mode, and the copy
			// handler reads it.
			szEBookFileName=szFileName;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormActiveSync));
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnClose = new PinkieControls.ButtonXP();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.txtPocketPC = new System.Windows.Forms.Label();
			this.picActiveSyncStatus = new System.Windows.Forms.PictureBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.txtStatusActiveSync = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.btnBrowseEBookFile = new PinkieControls.ButtonXP();
			this.edtOtherFileName = new System.Windows.Forms.TextBox();
			this.rbOtherEBook = new System.Windows.Forms.RadioButton();
			this.rbBuildEBook = new System.Windows.Forms.RadioButton();
			this.label5 = new System.Windows.Forms.Label();
			this.txtEBookFileName = new System.Windows.Forms.Label();
			this.txtEBookFileSize = new System.Windows.Forms.Label();
			this.grpPPCFile = new System.Windows.Forms.GroupBox();
			this.btnRefreshMyEBook = new PinkieControls.ButtonXP();
			this.edtOtherPath = new System.Windows.Forms.TextBox();
			this.lvFile = new System.Windows.Forms.ListView();
			this.rbMyEBookPath = new System.Windows.Forms.RadioButton();
			this.rbOtherPath = new System.Windows.Forms.RadioButton();
			this.btnBrowsePath = new PinkieControls.ButtonXP();
			this.btnConnectPPC = new PinkieControls.ButtonXP();
			this.btnDisconnectPPC = new PinkieControls.ButtonXP();
			this.picConnectStatus = new System.Windows.Forms.PictureBox();
			this.grpPPCInfo = new System.Windows.Forms.GroupBox();
			this.pbBattery = new System.Windows.Forms.ProgressBar();
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.pbMem = new System.Windows.Forms.ProgressBar();
			this.openFileDlg = new System.Windows.Forms.OpenFileDialog();
			this.btnCopyToPPC = new Sahil.AppleControls.Button();
			this.btnRunEBook = new PinkieControls.ButtonXP();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.panel1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.grpPPCFile.SuspendLayout();
			this.grpPPCInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.btnClose);
			this.panel1.Controls.Add(this.pictureBox1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(730, 80);
			this.panel1.TabIndex = 0;
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.btnClose.DefaultScheme = true;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Hint = "";
			this.btnClose.Location = new System.Drawing.Point(616, 16);
			this.btnClose.Name = "btnClose";
			this.btnClose.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.btnClose.Size = new System.Drawing.Size(104, 40);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "Close";
			this.btnClose.TextColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(0)), ((System.Byte)(0)));
			// 
			// pictureBox1
			// 
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(600, 78);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// txtPocketPC
			// 
			this.txtPocketPC.Font = new System.Drawing.Font("Arial Black", 20.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtPocketPC.ForeColor = System.Drawing.Color.Gray;
			this.txtPocketPC.Location = new System.Drawing.Point(16, 96);
			this.txtPocketPC.Name = "txtPocketPC";
			this.txtPocketPC.Size = new System.Drawing.Size(176, 23);
			this.txtPocketPC.TabIndex = 1;
			this.txtPocketPC.Text = "Pocket PC";
			this.txtPocketPC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// picActiveSyncStatus
			// 
			this.picActiveSyncStatus.BackColor = System.Drawing.Color.Transparent;
			this.picActiveSyncStatus.Image = ((System.Drawing.Image)(resources.GetObject("picActiveSyncStatus.Image")));
			this.picActiveSyncStatus.Location = new System.Drawing.Point(288, 88);
			this.picActiveSyncStatus.Name = "picActiveSyncStatus";
			this.picActiveSyncStatus.Size = new System.Drawing.Size(80, 80);
			this.picActiveSyncStatus.TabIndex = 2;
			this.picActiveSyncStatus.TabStop = false;
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.Silver;
			this.panel2.Location = new System.Drawing.Point(24, 120);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(264, 4);
			this.panel2.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label2.ForeColor = System.Drawing.Color.Navy;
			this.label2.Location = new System.Drawing.Point(24, 136);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 23);
			this.label2.TabIndex = 4;
			this.label2.Text = "Status :";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtStatusActiveSync
			// 
			this.txtStatusActiveSync.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.txtStatusActiveSync.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.txtStatusActiveSync.Location = new System.Drawing.Point(80, 136);
			this.txtStatusActiveSync.Name = "txtStatusActiveSync";
			this.txtStatusActiveSync.Size = new System.Drawing.Size(200, 23);
			this.txtStatusActiveSync.TabIndex = 4;
			this.txtStatusActiveSync.Text = "---";
			this.txtStatusActiveSync.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.btnBrowseEBookFile);
			this.groupBox1.Controls.Add(this.edtOtherFileName);
			this.groupBox1.Controls.Add(this.rbOtherEBook);
			this.groupBox1.Controls.Add(this.rbBuildEBook);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.txtEBookFileName);
			this.groupBox1.Controls.Add(this.txtEBookFileSize);
			this.groupBox1.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.groupBox1.ForeColor = System.Drawing.Color.Navy;
			this.groupBox1.Location = new System.Drawing.Point(16, 224);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(320, 264);
			this.groupBox1.TabIndex = 5;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = " Source Path";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 72);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(88, 23);
			this.label4.TabIndex = 4;
			this.label4.Text = "File Name :";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnBrowseEBookFile
			// 
			this.btnBrowseEBookFile.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
			this.btnBrowseEBookFile.DefaultScheme = true;
			this.btnBrowseEBookFile.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnBrowseEBookFile.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.btnBrowseEBookFile.Hint = "";
			this.btnBrowseEBookFile.Location = new System.Drawing.Point(264, 160);
			this.btnBrowseEBookFile.Name = "btnBrowseEBookFile";
			this.btnBrowseEBookFile.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.btnBrowseEBookFile.Size = new System.Drawing.Size(40, 24);
			this.btnBrowseEBookFile.TabIndex = 3;
			this.btnBrowseEBookFile.Text = "...";
			this.btnBrowseEBookFile.Click += new System.EventHandler(this.btnBrowseEBookFile_Click);
			// 
			// edtOtherFileName
			// 
			this.edtOtherFileName.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.edtOtherFileName.ForeColor = System.Drawing.Color.Navy;
			this.edtOtherFileName.Location = new System.Drawing.Point(16, 160);
			this.edtOtherFileName.Name = "edtOtherFileName";
			this.edtOtherFileName.Size = new System.Drawing.Size(248, 21);
			this.edtOtherFileName.TabIndex = 2;
			this.edtOtherFileName.Text = "";
			// 
			// rbOtherEBook
			// 
			this.rbOtherEBook.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbOtherEBook.Location = new System.Drawing.Point(16, 136);
			this.rbOtherEBook.Name = "rbOtherEBook";
			this.rbOtherEBook.Size = new System.Drawing.Size(128, 24);
			this.rbOtherEBook.TabIndex = 1;
			this.rbOtherEBook.Text = "Other eBook File :";
			this.rbOtherEBook.CheckedChanged += new System.EventHandler(this.rbOtherEBook_CheckedChanged);
			// 
			// rbBuildEBook
			// 
			this.rbBuildEBook.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbBuildEBook.Location = new System.Drawing.Point(16, 40);
			this.rbBuildEBook.Name = "rbBuildEBook";
			this.rbBuildEBook.Size = new System.Drawing.Size(296, 24);
			this.rbBuildEBook.TabIndex = 0;
			this.rbBuildEBook.Text = "Last build eBook File :";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 96);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(88, 23);
			this.label5.TabIndex = 4;
			this.label5.Text = "File Size :";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtEBookFileName
			// 
			this.txtEBookFileName.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.txtEBookFileName.Location = new System.Drawing.Point(104, 72);
			this.txtEBookFileName.Name = "txtEBookFileName";
			this.txtEBookFileName.Size = new System.Drawing.Size(200, 23);
			this.txtEBookFileName.TabIndex = 4;
			this.txtEBookFileName.Text = "---";
			this.txtEBookFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtEBookFileSize
			// 
			this.txtEBookFileSize.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.txtEBookFileSize.Location = new System.Drawing.Point(104, 96);
			this.txtEBookFileSize.Name = "txtEBookFileSize";
			this.txtEBookFileSize.Size = new System.Drawing.Size(200, 23);
			this.txtEBookFileSize.TabIndex = 4;
			this.txtEBookFileSize.Text = "---";
			this.txtEBookFileSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// grpPPCFile
			// 
			this.grpPPCFile.Controls.Add(this.btnRefreshMyEBook);
			this.grpPPCFile.Controls.Add(this.edtOtherPath);
			this.grpPPCFile.Controls.Add(this.lvFile);
			this.grpPPCFile.Controls.Add(this.rbMyEBookPath);
			this.grpPPCFile.Controls.Add(this.rbOtherPath);
			this.grpPPCFile.Controls.Add(this.btnBrowsePath);
			this.grpPPCFile.Enabled = false;
			this.grpPPCFile.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.grpPPCFile.ForeColor = System.Drawing.Color.Navy;
			this.grpPPCFile.Location = new System.Drawing.Point(400, 224);
			this.grpPPCFile.Name = "grpPPCFile";
			this.grpPPCFile.Size = new System.Drawing.Size(320, 264);
			this.grpPPCFile.TabIndex = 5;
			this.grpPPCFile.TabStop = false;
			this.grpPPCFile.Text = " PocketPC Path";
			// 
			// btnRefreshMyEBook
			// 
			this.btnRefreshMyEBook.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(230)), ((System.Byte)(230)), ((System.Byte)(250)));
			this.btnRefreshMyEBook.DefaultScheme = true;
			this.btnRefreshMyEBook.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnRefreshMyEBook.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.btnRefreshMyEBook.Hint = "";
			this.btnRefreshMyEBook.Location = new System.Drawing.Point(240, 24);
			this.btnRefreshMyEBook.Name = "btnRefreshMyEBook";
			this.btnRefreshMyEBook.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.btnRefreshMyEBook.Size = new System.Drawing.Size(64, 40);
			this.btnRefreshMyEBook.TabIndex = 3;
			this.btnRefreshMyEBook.Text = "Refresh";
			this.btnRefreshMyEBook.TextColor = System.Drawing.Color.Navy;
			this.btnRefreshMyEBook.Click += new System.EventHandler(this.btnRefreshMyEBook_Click);
			// 
			// edtOtherPath
			// 
			this.edtOtherPath.Enabled = false;
			this.edtOtherPath.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.edtOtherPath.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.edtOtherPath.Location = new System.Drawing.Point(16, 72);
			this.edtOtherPath.Name = "edtOtherPath";
			this.edtOtherPath.Size = new System.Drawing.Size(288, 21);
			this.edtOtherPath.TabIndex = 2;
			this.edtOtherPath.Text = szDefaultOtherPath;
			// 
			// lvFile
			// 
			this.lvFile.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lvFile.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.lvFile.FullRowSelect = true;
			this.lvFile.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvFile.Location = new System.Drawing.Point(16, 104);
			this.lvFile.MultiSelect = false;
			this.lvFile.Name = "lvFile";
			this.lvFile.Size = new System.Drawing.Size(288, 144);
			this.lvFile.TabIndex = 1;
			this.lvFile.Click += new System.EventHandler(this.lvFile_Click);
			// 
			// rbMyEBookPath
			// 
			this.rbMyEBookPath.Checked = true;
			this.rbMyEBookPath.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbMyEBookPath.Location = new System.Drawing.Point(16, 24);
			this.rbMyEBookPath.Name = "rbMyEBookPath";
			this.rbMyEBookPath.Size = new System.Drawing.Size(144, 24);
			this.rbMyEBookPath.TabIndex = 0;
			this.rbMyEBookPath.TabStop = true;
			this.rbMyEBookPath.Text = "My eBook Path";
			this.rbMyEBookPath.CheckedChanged += new System.EventHandler(this.rbMyEBookPath_CheckedChanged);
			// 
			// rbOtherPath
			// 
			this.rbOtherPath.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbOtherPath.Location = new System.Drawing.Point(16, 48);
			this.rbOtherPath.Name = "rbOtherPath";
			this.rbOtherPath.Size = new System.Drawing.Size(96, 24);
			this.rbOtherPath.TabIndex = 0;
			this.rbOtherPath.Text = "Other Path";
			this.rbOtherPath.CheckedChanged += new System.EventHandler(this.rbOtherPath_CheckedChanged);
			// 
			// btnBrowsePath
			// 
			this.btnBrowsePath.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
			this.btnBrowsePath.DefaultScheme = true;
			this.btnBrowsePath.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnBrowsePath.Enabled = false;
			this.btnBrowsePath.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.btnBrowsePath.Hint = "";
			this.btnBrowsePath.Location = new System.Drawing.Point(208, 24);
			this.btnBrowsePath.Name = "btnBrowsePath";
			this.btnBrowsePath.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.btnBrowsePath.Size = new System.Drawing.Size(32, 24);
			this.btnBrowsePath.TabIndex = 3;
			this.btnBrowsePath.Text = "...";
			this.btnBrowsePath.TextColor = System.Drawing.Color.Navy;
			this.btnBrowsePath.Visible = false;
			// 
			// btnConnectPPC
			// 
			this.btnConnectPPC.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(230)), ((System.Byte)(230)), ((System.Byte)(250)));
			this.btnConnectPPC.DefaultScheme = true;
			this.btnConnectPPC.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnConnectPPC.Enabled = false;
			this.btnConnectPPC.Hint = "";
			this.btnConnectPPC.Location = new System.Drawing.Point(400, 96);
			this.btnConnectPPC.Name = "btnConnectPPC";
			this.btnConnectPPC.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.btnConnectPPC.Size = new System.Drawing.Size(112, 40);
			this.btnConnectPPC.TabIndex = 6;
			this.btnConnectPPC.Text = "Connect PPC";
			this.btnConnectPPC.Click += new System.EventHandler(this.btnConnectPPC_Click);
			// 
			// btnDisconnectPPC
			// 
			this.btnDisconnectPPC.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(230)), ((System.Byte)(230)), ((System.Byte)(250)));
			this.btnDisconnectPPC.DefaultScheme = true;
			this.btnDisconnectPPC.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnDisconnectPPC.Enabled = false;
			this.btnDisconnectPPC.Hint = "";
			this.btnDisconnectPPC.Location = new System.Drawing.Point(520, 96);
			this.btnDisconnectPPC.Name = "btnDisconnectPPC";
			this.btnDisconnectPPC.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.btnDisconnectPPC.Size = new System.Drawing.Size(112, 40);
			this.btnDisconnectPPC.TabIndex = 6;
			this.btnDisconnectPPC.Text = "Disconnect PPC";
			this.btnDisconnectPPC.Click += new System.EventHandler(this.btnDisconnectPPC_Click);
			// 
			// picConnectStatus
			// 
			this.picConnectStatus.Location = new System.Drawing.Point(664, 92);
			this.picConnectStatus.Name = "picConnectStatus";
			this.picConnectStatus.Size = new System.Drawing.Size(48, 48);
			this.picConnectStatus.TabIndex = 7;
			this.picConnectStatus.TabStop = false;
			// 
			// grpPPCInfo
			// 
			this.grpPPCInfo.Controls.Add(this.pbBattery);
			this.grpPPCInfo.Controls.Add(this.label1);
			this.grpPPCInfo.Controls.Add(this.label3);
			this.grpPPCInfo.Controls.Add(this.pbMem);
			this.grpPPCInfo.Enabled = false;
			this.grpPPCInfo.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.grpPPCInfo.ForeColor = System.Drawing.Color.Navy;
			this.grpPPCInfo.Location = new System.Drawing.Point(400, 144);
			this.grpPPCInfo.Name = "grpPPCInfo";
			this.grpPPCInfo.Size = new System.Drawing.Size(320, 72);
			this.grpPPCInfo.TabIndex = 8;
			this.grpPPCInfo.TabStop = false;
			this.grpPPCInfo.Text = "PPC Information ";
			// 
			// pbBattery
			// 
			this.pbBattery.Location = new System.Drawing.Point(72, 19);
			this.pbBattery.Name = "pbBattery";
			this.pbBattery.Size = new System.Drawing.Size(232, 16);
			this.pbBattery.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 23);
			this.label1.TabIndex = 0;
			this.label1.Text = "Battery :";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 40);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(64, 23);
			this.label3.TabIndex = 0;
			this.label3.Text = "Memory :";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pbMem
			// 
			this.pbMem.Location = new System.Drawing.Point(72, 43);
			this.pbMem.Name = "pbMem";
			this.pbMem.Size = new System.Drawing.Size(232, 16);
			this.pbMem.TabIndex = 1;
			// 
			// openFileDlg
			// 
			this.openFileDlg.Filter = "eBook file (*.teb)|*.teb|All files (*.*)|*.*";
			this.openFileDlg.RestoreDirectory = true;
			this.openFileDlg.Title = "Select folder for store eBook file";
			// 
			// btnCopyToPPC
			// 
			this.btnCopyToPPC.BackColor = System.Drawing.Color.Transparent;
			this.btnCopyToPPC.Icon = ((System.Drawing.Icon)(resources.GetObject("btnCopyToPPC.Icon")));
			this.btnCopyToPPC.Location = new System.Drawing.Point(336, 312);
			this.btnCopyToPPC.Name = "btnCopyToPPC";
			this.btnCopyToPPC.Size = new System.Drawing.Size(64, 64);
			this.btnCopyToPPC.TabIndex = 9;
			this.btnCopyToPPC.Visible = false;
			this.btnCopyToPPC.Click += new System.EventHandler(this.btnCopyToPPC_Click);
			// 
			// btnRunEBook
			// 
			this.btnRunEBook.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(230)), ((System.Byte)(230)), ((System.Byte)(250)));
			this.btnRunEBook.DefaultScheme = true;
			this.btnRunEBook.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnRunEBook.Enabled = false;
			this.btnRunEBook.Hint = "";
			this.btnRunEBook.Image = ((System.Drawing.Image)(resources.GetObject("btnRunEBook.Image")));
			this.btnRunEBook.Location = new System.Drawing.Point(400, 496);
			this.btnRunEBook.Name = "btnRunEBook";
			this.btnRunEBook.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.btnRunEBook.Size = new System.Drawing.Size(320, 32);
			this.btnRunEBook.TabIndex = 10;
			this.btnRunEBook.Text = " Run eBook Reader";
			this.btnRunEBook.TextColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.btnRunEBook.Click += new System.EventHandler(this.btnRunEBook_Click);
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(16, 168);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(320, 48);
			this.pictureBox2.TabIndex = 11;
			this.pictureBox2.TabStop = false;
			// 
			// FormActiveSync
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.BackColor = System.Drawing.Color.Lavender;
			this.ClientSize = new System.Drawing.Size(730, 536);
			this.Controls.Add(this.btnCopyToPPC);
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.btnRunEBook);
			this.Controls.Add(this.grpPPCInfo);
			this.Controls.Add(this.picConnectStatus);
			this.Controls.Add(this.btnConnectPPC);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.txtStatusActiveSync);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.txtPocketPC);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.picActiveSyncStatus);
			this.Controls.Add(this.grpPPCFile);
			this.Controls.Add(this.btnDisconnectPPC);
			this.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.ForeColor = System.Drawing.Color.Black;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "FormActiveSync";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Norvoro eBook ActiveSync";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormActiveSync_Closing);
			this.Load += new System.EventHandler(this.FormActiveSync_Load);
			this.panel1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.grpPPCFile.ResumeLayout(false);
			this.grpPPCInfo.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Sets up images and list columns, restores the saved folder choice, and matches the UI to
		/// whether a device is present. It then picks the source mode from szEBookFileName.
		/// </summary>
		private void FormActiveSync_Load(object sender, System.EventArgs e)
		{
			txtPocketPC.ForeColor=System.Drawing.Color.Gray;
			// Bitmap(Type, string) reads embedded resources named under this form's namespace.
			// Renaming or moving the form breaks these lookups.
			bmpSyncActive = new System.Drawing.Bitmap(this.GetType(),"ActiveSync_Active.bmp");
			bmpSyncInactive = new System.Drawing.Bitmap(this.GetType(),"ActiveSync_Inactive.bmp");
			bmpConnect = new System.Drawing.Bitmap(this.GetType(),"Connect.png");
			bmpDisconnect = new System.Drawing.Bitmap(this.GetType(),"Disconnect.png");
			// The saved folder choice must be loaded before ActiveSync_Active, because connecting
			// lists files from the chosen folder.
			LoadRegistryActiveSync();
			// The columns must exist before ConnectPocketPC adds rows through GetPocketPCPath.
			InitialListViewFile();
			// With a device already present the form connects at once. Otherwise it shows the
			// waiting state until an ActiveSync event arrives.
			if(m_rapi.DevicePresent)
				ActiveSync_Active();
			else
				ActiveSync_Listen();
			picConnectStatus.Image = bmpDisconnect;
			// A null name means there is no built e-book, so the form starts in other-file mode.
			if(szEBookFileName==null)
				rbOtherEBook.Checked=true;
			else
			{
				// rbOtherEBook was never checked, so its CheckedChanged handler does not run here.
				// The other-file inputs are disabled directly instead.
				rbBuildEBook.Checked=true;
				edtOtherFileName.Enabled=btnBrowseEBookFile.Enabled=false;
				// Only the name part is shown. The full path stays in szEBookFileName for the
				// copy.
				txtEBookFileName.Text=Path.GetFileName(szEBookFileName);
				// A missing file is not reported here. The size shows as "---", and the copy
				// handler reports the error when the user tries to copy.
				if(File.Exists(szEBookFileName))
				{
					FileInfo info = new FileInfo(szEBookFileName);
					// "#0,000" pads to at least four digits: 512 shows as "0,512" and 123456 as
					// "123,456".
					txtEBookFileSize.Text=info.Length.ToString("#0,000")+" bytes";
				}
				else
					txtEBookFileSize.Text="---";

			}
		}

		/// <summary>
		/// Resets the list to a two-column details view and removes all rows.
		/// </summary>
		private void InitialListViewFile()
		{
			lvFile.Columns.Clear();
			lvFile.Columns.Add("FileName",180,HorizontalAlignment.Left);
			// The size column takes the rest of the list width, leaving 20 pixels unused. With a
			// width of 288 it is 88 wide.
			lvFile.Columns.Add("Size",lvFile.Width-180-20,HorizontalAlignment.Right);
			lvFile.View = View.Details;
			lvFile.Items.Clear();
		}
		/// <summary>
		/// Handles the RAPI Active event, and Load also calls it directly when a device is present.
		/// </summary>
		private void ActiveSync_Active()
		{
			txtStatusActiveSync.Text="Connected";
			txtPocketPC.ForeColor=Color.DarkGreen;
			picActiveSyncStatus.Image = bmpSyncActive;
			btnConnectPPC.Enabled=true;
			// Connection errors are ignored. The Connect button was already enabled above, so the
			// user can retry by hand.
			try
			{
				ConnectPocketPC();
			}
			catch(Exception )
			{
			}
		}

		/// <summary>
		/// Handles the RAPI Disconnect event by clearing both status icons and all session state.
		/// </summary>
		private void ActiveSync_Disconnect()
		{
			txtStatusActiveSync.Text="Disconnected";
			txtPocketPC.ForeColor=Color.Gray;
			picActiveSyncStatus.Image = bmpSyncInactive;
			picConnectStatus.Image = bmpDisconnect;
			// DisconnectPPC re-enables Connect, so it is disabled again here because there is no
			// sync link.
			DisconnectPPC();
			btnConnectPPC.Enabled=btnDisconnectPPC.Enabled=false;

			pbBattery.Value=0;
			pbMem.Value=0;
			grpPPCInfo.Enabled=false;
		}

		/// <summary>
		/// While no sync link is up, both buttons stay disabled until ActiveSync_Active runs.
		/// </summary>
		private void ActiveSync_Listen()
		{
			txtStatusActiveSync.Text="Not connected";
			txtPocketPC.ForeColor=Color.Gray;
			picActiveSyncStatus.Image = bmpSyncInactive;
			// Drops any open device session while the sync link is not up.
			m_rapi.Disconnect();
			btnConnectPPC.Enabled=btnDisconnectPPC.Enabled=false;
		}

		/// <summary>
		/// Does the same teardown as ActiveSync_Listen. Only the status text and colour differ.
		/// </summary>
		private void ActiveSync_Answer()
		{
			txtStatusActiveSync.Text="Connecting...";
			txtPocketPC.ForeColor=Color.Yellow;
			picActiveSyncStatus.Image = bmpSyncInactive;
			m_rapi.Disconnect();
			btnConnectPPC.Enabled=btnDisconnectPPC.Enabled=false;
		}

		/// <summary>
		/// Exceptions from ConnectPocketPC reach the caller here, because only ActiveSync_Active
		/// wraps this call.
		/// </summary>
		private void btnConnectPPC_Click(object sender, System.EventArgs e)
		{
			ConnectPocketPC();
		}

		/// <summary>
		/// Opens the session, then reads power and memory, makes sure the default folder exists,
		/// and lists files. The folder is created before it is listed so the first listing has a
		/// target.
		/// </summary>
		private void ConnectPocketPC()
		{
			m_rapi.Connect(true);
			btnConnectPPC.Enabled=false;
			btnDisconnectPPC.Enabled=true;
			picConnectStatus.Image = bmpConnect;
			// The copy button is shown only while connected, and DisconnectPPC hides it again.
			btnCopyToPPC.Visible=true;
			GetPPCInfo();
			CheckMyEBookPath();
			GetPocketPCPath();
		}

		private void btnDisconnectPPC_Click(object sender, System.EventArgs e)
		{
			DisconnectPPC();
		}

		/// <summary>
		/// Closes the session and returns every control that depends on a connection to its idle
		/// state. The Disconnect button and ActiveSync_Disconnect both use it.
		/// </summary>
		private void DisconnectPPC()
		{
			m_rapi.Disconnect();
			btnConnectPPC.Enabled=true;
			btnDisconnectPPC.Enabled=false;
			picConnectStatus.Image = bmpDisconnect;
			pbBattery.Value=0;
			pbMem.Value=0;
			lvFile.Items.Clear();
			// A disconnect resets the device folder choice to the default folder.
			rbMyEBookPath.Checked=true;
			grpPPCInfo.Enabled=grpPPCFile.Enabled=false;
			btnCopyToPPC.Visible=false;
			// The run button loses its file name and is disabled, so a file from the earlier
			// session cannot be started.
			btnRunEBook.Text="Run eBook Reader";
			btnRunEBook.Enabled=false;
		}

		/// <summary>
		/// Fills the battery and free-memory bars. A failure in either RAPI call or either bar
		/// assignment resets both bars and disables the group.
		/// </summary>
		private void GetPPCInfo()
		{
			try
			{
				// The group is enabled first so the catch can disable it again on failure.
				grpPPCInfo.Enabled=true;
				SYSTEM_POWER_STATUS_EX powerStatus;
				m_rapi.GetDeviceSystemPowerStatus(out powerStatus);
				// The bar uses its default 0–100 range. An unknown battery level of 255 is outside
				// that range and throws, which sends control to the catch that clears both bars.
				pbBattery.Value=powerStatus.BatteryLifePercent;
				// A total below 1000 makes the integer divisor 0. That throws
				// DivideByZeroException, which the catch handles.
				MEMORYSTATUS memStatus;
				m_rapi.GetDeviceMemoryStatus(out memStatus);
				// Whole-number percentage of free memory. Both values are divided by 1000 before
				// multiplying by 100, which keeps the product small. For example, 32,000,000 free
				// of 64,000,000 gives 32000*100/64000 = 50.
				pbMem.Value=memStatus.dwAvailPhys/1000*100/(memStatus.dwTotalPhys/1000);
			}
			catch(Exception)
			{
				pbBattery.Value=0;
				pbMem.Value=0;
				grpPPCInfo.Enabled=false;
			}

		}

		private void FormActiveSync_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Disconnects only if a session is open.
			if(m_rapi.Connected)
				m_rapi.Disconnect();
		}

		private void CheckMyEBookPath()
		{
			// Creates the default folder on the device so that listing and copying into it have a
			// target.
			if(!m_rapi.DeviceFileExists(szDefaultOtherPath))
			{
				m_rapi.CreateDeviceDirectory(szDefaultOtherPath);
			}
		}

		/// <summary>
		/// Lists the *.teb files of the chosen device folder into lvFile with a size column. It
		/// runs on connect, on Refresh and after each successful copy.
		/// </summary>
		private void GetPocketPCPath()
		{
			grpPPCFile.Enabled=true;
			// Saves the folder choice each time the list is refreshed.
			SaveRegistryActiveSync();
			FileList filelist;
			if(rbMyEBookPath.Checked)
				filelist =m_rapi.EnumFiles("\\My Documents\\My eBooks\\*.teb");
			else
				filelist= m_rapi.EnumFiles(edtOtherPath.Text+"\\*.teb");
			// The list is cleared before the empty check so an earlier folder's files do not stay
			// on screen.
			lvFile.Items.Clear();
			// A null or empty result leaves the list empty rather than failing.
			if(filelist==null || filelist.Count==0)
				return;
			int k=0;
			foreach(FileInformation info in filelist)
			{
				ListViewItem item=new ListViewItem(info.FileName,0);
				// Files under 1024 bytes show in bytes. Larger files show in whole KB rounded
				// down, so 1536 shows as "1 KB".
				if(info.FileSize < 1024)
					item.SubItems.Add(info.FileSize.ToString("#0 B"));
				else
					item.SubItems.Add(Convert.ToString(info.FileSize/1024)+" KB");
				lvFile.Items.Add(item);
				// Shades every other row. k equals the item's index because the list was cleared
				// before this loop.
				if(k%2==0)
					lvFile.Items[k].BackColor=System.Drawing.Color.AliceBlue;
				k++;
			}
		}

		private void btnRefreshMyEBook_Click(object sender, System.EventArgs e)
		{
			GetPocketPCPath();
		}

		/// <summary>
		/// Disabling lvFile in other-path mode also blocks lvFile_Click. In that mode the run
		/// target can only come from a copy.
		/// </summary>
		private void rbMyEBookPath_CheckedChanged(object sender, System.EventArgs e)
		{
			lvFile.Enabled=rbMyEBookPath.Checked;
		}

		/// <summary>
		/// The two radio buttons share grpPPCFile, so switching between them fires both
		/// CheckedChanged handlers.
		/// </summary>
		private void rbOtherPath_CheckedChanged(object sender, System.EventArgs e)
		{
			edtOtherPath.Enabled=rbOtherPath.Checked;
		}

		/// <summary>
		/// Opens the PC file dialog in the user's My eBooks folder. Cancelling leaves the text box
		/// unchanged.
		/// </summary>
		private void btnBrowseEBookFile_Click(object sender, System.EventArgs e)
		{
			openFileDlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments)+"\\My eBooks\\";

			if(openFileDlg.ShowDialog(this)==DialogResult.OK)
				edtOtherFileName.Text=openFileDlg.FileName;

		}

		/// <summary>
		/// Copies the chosen PC file into the chosen device folder under the same file name. The
		/// steps run in order: save settings, check that the source exists, check an other-path
		/// destination, then copy, asking first if the name is already taken.
		/// </summary>
		private void btnCopyToPPC_Click(object sender, System.EventArgs e)
		{
			SaveRegistryActiveSync();
			string szFileName="";
			if(rbBuildEBook.Checked)
			{
				if(!File.Exists(szEBookFileName))
				{
					MessageBox.Show("Error!...Source file not found.\t\r\nFileName : "+szEBookFileName,"< Error >",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}
				szFileName=Path.GetFileName(szEBookFileName);
			}
			else
			{
				if(!File.Exists(edtOtherFileName.Text))
				{
					MessageBox.Show("Error!...Source file not found.\t\r\nFileName : "+edtOtherFileName.Text,"< Error >",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}
				szFileName=Path.GetFileName(edtOtherFileName.Text);
			}
			// The default folder is not checked here because ConnectPocketPC creates it.
			if(rbOtherPath.Checked && !m_rapi.DeviceFileExists(edtOtherPath.Text))
				MessageBox.Show("Error!...Destination path not found.\t\r\nPPC Path : "+edtOtherPath.Text,"< Error >",MessageBoxButtons.OK,MessageBoxIcon.Error);
			else
			{
				try
				{
					// An existing file is replaced only if the user answers Yes. Only the
					// three-argument copy calls pass true to allow overwriting.
					if(rbMyEBookPath.Checked)
						if(m_rapi.DeviceFileExists("\\My Documents\\My eBooks\\"+szFileName))
						{
							// Answering No returns without refreshing the list or changing the run
							// button.
							if(MessageBox.Show("Warning!...This folder already contains a file named '"+szFileName+"'.\r\n\r\nWould you like to replace the existing file.","Warning exists file",MessageBoxButtons.YesNo,MessageBoxIcon.Information)==DialogResult.Yes)
							{
								if(rbBuildEBook.Checked)
									m_rapi.CopyFileToDevice(szEBookFileName,"\\My Documents\\My eBooks\\"+szFileName,true);
								else
									m_rapi.CopyFileToDevice(edtOtherFileName.Text,"\\My Documents\\My eBooks\\"+szFileName,true);
							}
							else
								return;
						}
						else
						{
							if(rbBuildEBook.Checked)
								m_rapi.CopyFileToDevice(szEBookFileName,"\\My Documents\\My eBooks\\"+szFileName);
							else
								m_rapi.CopyFileToDevice(edtOtherFileName.Text,"\\My Documents\\My eBooks\\"+szFileName);
						}
					else
						if(m_rapi.DeviceFileExists(edtOtherPath.Text+"\\"+szFileName))
						{
							if(MessageBox.Show("Warning!...This folder already contains a file named '"+szFileName+"'.\r\n\r\nWould you like to replace the existing file.","Warning exists file",MessageBoxButtons.YesNo,MessageBoxIcon.Information)==DialogResult.Yes)
							{
								if(rbBuildEBook.Checked)
									m_rapi.CopyFileToDevice(szEBookFileName,edtOtherPath.Text+"\\"+szFileName,true);
								else
									m_rapi.CopyFileToDevice(edtOtherFileName.Text,edtOtherPath.Text+"\\"+szFileName,true);
							}
							else
								return;
						}
						else
						{
							if(rbBuildEBook.Checked)
								m_rapi.CopyFileToDevice(szEBookFileName,edtOtherPath.Text+"\\"+szFileName);
							else
								m_rapi.CopyFileToDevice(edtOtherFileName.Text,edtOtherPath.Text+"\\"+szFileName);
						}
					// Refreshes the listing so the copied file appears.
					GetPocketPCPath();
					MessageBox.Show("Success...Copy file '"+szFileName+"' to PocketPC device.","Complete copy file",MessageBoxButtons.OK,MessageBoxIcon.Information);
					// The button text carries the copied file name so that btnRunEBook_Click can
					// pass it to the reader.
					btnRunEBook.Text="Run eBook Reader  ("+szFileName+")";
					btnRunEBook.Enabled=true;
				}
				catch(Exception ee)
				{
					// Any RAPI failure during the existence check or the copy ends here. The list
					// and the run button keep their earlier state.
					MessageBox.Show("Error!...Cannot copy file to PocketPC device.\r\n\r\nError : "+ee.ToString(),"< Error >",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// This runs on both check and uncheck, so choosing the built-file option disables the
		/// other-file inputs.
		/// </summary>
		private void rbOtherEBook_CheckedChanged(object sender, System.EventArgs e)
		{
			edtOtherFileName.Enabled=btnBrowseEBookFile.Enabled=rbOtherEBook.Checked;
		}

		private void btnRunEBook_Click(object sender, System.EventArgs e)
		{
			// Recovers the file name from the button text. This only works while the text keeps
			// the exact "Run eBook Reader  (name)" form, with two spaces, that the copy and
			// list-click handlers write.
			string szFileName=btnRunEBook.Text.Replace("Run eBook Reader  (","");
			szFileName=szFileName.Replace(")","");
			// The reader path is fixed, and the argument is the bare file name without its device
			// folder.
			m_rapi.CreateProcess( szEBookExec, szFileName);
		}

		/// <summary>
		/// MultiSelect is off, so SelectedItems holds at most one item.
		/// </summary>
		private void lvFile_Click(object sender, System.EventArgs e)
		{
			if(lvFile.SelectedItems.Count==0)
			{
				btnRunEBook.Text="Run eBook Reader";
				btnRunEBook.Enabled=false;
				return;
			}

			// The first subitem is the file-name column.
			btnRunEBook.Text="Run eBook Reader  ("+lvFile.SelectedItems[0].SubItems[0].Text+")";
			btnRunEBook.Enabled=true;
		}

		/// <summary>
		/// Writes the other-path text and the default-folder flag. GetPocketPCPath and the copy
		/// handler call it without catching exceptions, so a registry failure stops those actions.
		/// </summary>
		private void SaveRegistryActiveSync()
		{
			// The settings key lives under HKLM and is created under SOFTWARE on the first save.
			RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\PlakateBook\\TalvaVik\\ActiveSync",true);
			if(key==null)
			{
				key = Registry.LocalMachine.OpenSubKey("SOFTWARE",true);
				// CreateSubKey creates every missing level of the nested path in one call.
				RegistryKey newkey = key.CreateSubKey("PlakateBook\\TalvaVik\\ActiveSync");
				newkey.SetValue("OtherPath",edtOtherPath.Text);
				// Stored as 1 or 0. LoadRegistryActiveSync treats only 1 as the default folder.
				newkey.SetValue("MyeBookPath",rbMyEBookPath.Checked?1:0);
				newkey.Close();
			}
			else
			{
				key.SetValue("OtherPath",edtOtherPath.Text);
				key.SetValue("MyeBookPath",rbMyEBookPath.Checked?1:0);
			}
			// In the create branch this closes the SOFTWARE key, since newkey was already closed
			// above.
			key.Close();
		}

		/// <summary>
		/// Restores the folder choice at load. With no saved key, the default folder is selected.
		/// </summary>
		private void LoadRegistryActiveSync()
		{
			RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\PlakateBook\\TalvaVik\\ActiveSync",true);
			if(key==null)
			{
				edtOtherPath.Text=szDefaultOtherPath;
				rbMyEBookPath.Checked=true;
			}
			else
			{
				// Both values are expected to exist, in the types that SaveRegistryActiveSync
				// writes: a string and an int.
				edtOtherPath.Text=(string)key.GetValue("OtherPath");
				// Any value other than 1 selects other-path mode. Checking rbOtherPath also
				// unchecks rbMyEBookPath through the radio group.
				if((int)key.GetValue("MyeBookPath")==1)
					rbMyEBookPath.Checked=true;
				else
					rbOtherPath.Checked=true;

				key.Close();
			}
		}
	}
}
