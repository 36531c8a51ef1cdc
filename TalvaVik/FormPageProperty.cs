/*
 * Edits one page of the book in place: the constructor keeps a reference to that page's record and
 * copies its title, sound file and play flag into the controls. Browse and Clear change only the
 * controls. btnOk_Click is the only place that writes the controls back to the record. Cancel
 * closes through the button's own DialogResult, so nothing is copied.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PinkieControls;

namespace TalvaVik
{
	/// <summary>
	/// Edits the current page (ClassLib.iCurrentPage) of the book: its title, its page sound and
	/// whether that sound plays. OK writes them to the page; Cancel leaves the page as it was.
	/// </summary>
	public class FormPageProperty : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox edtTitle;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox edtSoundFile;
		private PinkieControls.ButtonXP btnBrowse;
		private PinkieControls.ButtonXP btnClear;
		private System.Windows.Forms.CheckBox chkPlaySound;
		private System.Windows.Forms.GroupBox groupBox1;
		private PinkieControls.ButtonXP btnOk;
		private PinkieControls.ButtonXP btnCancel;
		private System.Windows.Forms.OpenFileDialog openSoundDlg;
		private System.ComponentModel.Container components = null;

		private ClassPageProperty pageProp;

		public FormPageProperty(ClassEBookFile eBook)
		{
			InitializeComponent();

			// arPageProp counts from zero while iCurrentPage counts from one, so page 1 is read
			// from item 0.
			this.pageProp = (ClassPageProperty)eBook.arPageProp[ClassLib.iCurrentPage - 1];
			this.edtTitle.Text = pageProp.szTitle;
			this.edtSoundFile.Text = pageProp.szSoundFileName;
			this.chkPlaySound.Checked = pageProp.bPlaySound;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.edtTitle = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.edtSoundFile = new System.Windows.Forms.TextBox();
			this.btnBrowse = new PinkieControls.ButtonXP();
			this.btnClear = new PinkieControls.ButtonXP();
			this.chkPlaySound = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnOk = new PinkieControls.ButtonXP();
			this.btnCancel = new PinkieControls.ButtonXP();
			this.openSoundDlg = new System.Windows.Forms.OpenFileDialog();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0xDE)));
			this.label1.ForeColor = System.Drawing.Color.Navy;
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(96, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "Title :";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// edtTitle
			// 
			this.edtTitle.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.edtTitle.Location = new System.Drawing.Point(112, 16);
			this.edtTitle.Name = "edtTitle";
			this.edtTitle.Size = new System.Drawing.Size(312, 21);
			this.edtTitle.TabIndex = 1;
			this.edtTitle.Text = "";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0xDE)));
			this.label2.ForeColor = System.Drawing.Color.Navy;
			this.label2.Location = new System.Drawing.Point(8, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(96, 20);
			this.label2.TabIndex = 2;
			this.label2.Text = "Sound page :";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// edtSoundFile
			// 
			this.edtSoundFile.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.edtSoundFile.Location = new System.Drawing.Point(112, 48);
			this.edtSoundFile.Name = "edtSoundFile";
			this.edtSoundFile.ReadOnly = true;
			this.edtSoundFile.Size = new System.Drawing.Size(240, 21);
			this.edtSoundFile.TabIndex = 3;
			this.edtSoundFile.Text = "";
			// 
			// btnBrowse
			// 
			this.btnBrowse.DefaultScheme = true;
			this.btnBrowse.Hint = "Choose the page sound";
			this.btnBrowse.Location = new System.Drawing.Point(356, 46);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.btnBrowse.Size = new System.Drawing.Size(32, 24);
			this.btnBrowse.TabIndex = 4;
			this.btnBrowse.Text = "...";
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// btnClear
			// 
			this.btnClear.DefaultScheme = true;
			this.btnClear.Hint = "No page sound";
			this.btnClear.Location = new System.Drawing.Point(392, 46);
			this.btnClear.Name = "btnClear";
			this.btnClear.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.btnClear.Size = new System.Drawing.Size(32, 24);
			this.btnClear.TabIndex = 5;
			this.btnClear.Text = "X";
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// chkPlaySound
			// 
			this.chkPlaySound.ForeColor = System.Drawing.Color.Navy;
			this.chkPlaySound.Location = new System.Drawing.Point(112, 80);
			this.chkPlaySound.Name = "chkPlaySound";
			this.chkPlaySound.Size = new System.Drawing.Size(312, 20);
			this.chkPlaySound.TabIndex = 6;
			this.chkPlaySound.Text = "Play the sound when the page opens";
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(0, 112);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(440, 9);
			this.groupBox1.TabIndex = 7;
			this.groupBox1.TabStop = false;
			// 
			// btnOk
			// 
			this.btnOk.DefaultScheme = true;
			this.btnOk.Location = new System.Drawing.Point(216, 136);
			this.btnOk.Name = "btnOk";
			this.btnOk.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.btnOk.Size = new System.Drawing.Size(96, 40);
			this.btnOk.TabIndex = 8;
			this.btnOk.Text = "OK";
			this.btnOk.TextColor = System.Drawing.Color.Navy;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DefaultScheme = true;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(328, 136);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.btnCancel.Size = new System.Drawing.Size(96, 40);
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(0)), ((System.Byte)(0)));
			// 
			// openSoundDlg
			// 
			this.openSoundDlg.Filter = "Sound file (*.wav;*.mp3;*.mid;*.wma)|*.wav;*.mp3;*.mid;*.wma|All files (*.*)|*.*";
			this.openSoundDlg.Title = "Page sound";
			// 
			// FormPageProperty
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.BackColor = System.Drawing.Color.Lavender;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(440, 188);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.edtTitle);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.edtSoundFile);
			this.Controls.Add(this.btnBrowse);
			this.Controls.Add(this.btnClear);
			this.Controls.Add(this.chkPlaySound);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0xDE)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormPageProperty";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Page property";
			this.ResumeLayout(false);
		}
		#endregion

		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
			if (this.openSoundDlg.ShowDialog(this) == DialogResult.OK)
			{
				this.edtSoundFile.Text = this.openSoundDlg.FileName;
				// Choosing a file also ticks the box, so a newly chosen sound plays unless the
				// user unticks it.
				this.chkPlaySound.Checked = true;
			}
		}

		private void btnClear_Click(object sender, System.EventArgs e)
		{
			this.edtSoundFile.Text = "";
			// Clearing empties the path and unticks play together, so the page is not left set to
			// play an empty file name.
			this.chkPlaySound.Checked = false;
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			pageProp.szTitle = this.edtTitle.Text;
			pageProp.szSoundFileName = this.edtSoundFile.Text;
			pageProp.bPlaySound = this.chkPlaySound.Checked;
			// OK has no DialogResult of its own, so the dialog closes here, after all three writes
			// are done.
			this.DialogResult = DialogResult.OK;
		}
	}
}
