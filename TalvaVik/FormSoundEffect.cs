/*
 * Shows the selected text read-only and lets the user pick a sound file for it. The path box is
 * read-only, so a given file or Browse is the only source of the path. OK refuses an empty path
 * and otherwise copies it into the public szSoundFile, which the caller reads after an OK result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PinkieControls;

namespace TalvaVik
{
	/// <summary>
	/// Shows the selected text and chooses the sound file played for it, filled in when given.
	/// iType is 1 for a sound on selected text, the only kind the callers open. OK needs a file and
	/// gives szSoundFile.
	/// </summary>
	public class FormSoundEffect : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox edtSelectedText;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox edtSoundFile;
		private PinkieControls.ButtonXP btnBrowse;
		private System.Windows.Forms.GroupBox groupBox1;
		private PinkieControls.ButtonXP btnOk;
		private PinkieControls.ButtonXP btnCancel;
		private System.Windows.Forms.OpenFileDialog openSoundDlg;
		private System.ComponentModel.Container components = null;

		public string szSoundFile;

		public FormSoundEffect(string szSelectedText, int iType, string szSoundFile)
		{
			InitializeComponent();

			this.edtSelectedText.Text = szSelectedText;
			// A given file name fills the box, so OK accepts it without browsing again.
			this.edtSoundFile.Text = szSoundFile;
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
			this.edtSelectedText = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.edtSoundFile = new System.Windows.Forms.TextBox();
			this.btnBrowse = new PinkieControls.ButtonXP();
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
			this.label1.Text = "Text :";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// edtSelectedText
			// 
			this.edtSelectedText.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.edtSelectedText.Location = new System.Drawing.Point(112, 16);
			this.edtSelectedText.Name = "edtSelectedText";
			this.edtSelectedText.ReadOnly = true;
			this.edtSelectedText.Size = new System.Drawing.Size(312, 21);
			this.edtSelectedText.TabIndex = 1;
			this.edtSelectedText.Text = "";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0xDE)));
			this.label2.ForeColor = System.Drawing.Color.Navy;
			this.label2.Location = new System.Drawing.Point(8, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(96, 20);
			this.label2.TabIndex = 2;
			this.label2.Text = "Sound file :";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// edtSoundFile
			// 
			this.edtSoundFile.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.edtSoundFile.Location = new System.Drawing.Point(112, 48);
			this.edtSoundFile.Name = "edtSoundFile";
			this.edtSoundFile.ReadOnly = true;
			this.edtSoundFile.Size = new System.Drawing.Size(276, 21);
			this.edtSoundFile.TabIndex = 3;
			this.edtSoundFile.Text = "";
			// 
			// btnBrowse
			// 
			this.btnBrowse.DefaultScheme = true;
			this.btnBrowse.Hint = "Choose the sound file";
			this.btnBrowse.Location = new System.Drawing.Point(392, 46);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.btnBrowse.Size = new System.Drawing.Size(32, 24);
			this.btnBrowse.TabIndex = 4;
			this.btnBrowse.Text = "...";
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(0, 80);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(440, 9);
			this.groupBox1.TabIndex = 5;
			this.groupBox1.TabStop = false;
			// 
			// btnOk
			// 
			this.btnOk.DefaultScheme = true;
			this.btnOk.Location = new System.Drawing.Point(216, 104);
			this.btnOk.Name = "btnOk";
			this.btnOk.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.btnOk.Size = new System.Drawing.Size(96, 40);
			this.btnOk.TabIndex = 6;
			this.btnOk.Text = "OK";
			this.btnOk.TextColor = System.Drawing.Color.Navy;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DefaultScheme = true;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(328, 104);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.btnCancel.Size = new System.Drawing.Size(96, 40);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(0)), ((System.Byte)(0)));
			// 
			// openSoundDlg
			// 
			this.openSoundDlg.Filter = "Sound file (*.wav;*.mp3;*.mid;*.wma)|*.wav;*.mp3;*.mid;*.wma|All files (*.*)|*.*";
			this.openSoundDlg.Title = "Sound text";
			// 
			// FormSoundEffect
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.BackColor = System.Drawing.Color.Lavender;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(440, 156);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.edtSelectedText);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.edtSoundFile);
			this.Controls.Add(this.btnBrowse);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0xDE)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormSoundEffect";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Sound text";
			this.ResumeLayout(false);
		}
		#endregion

		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
			// Cancelling the chooser keeps the previous path.
			if (this.openSoundDlg.ShowDialog(this) == DialogResult.OK)
				this.edtSoundFile.Text = this.openSoundDlg.FileName;
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// WinForms shows a null Text as an empty box, so a null starting file is also refused
			// here. szSoundFile stays unset while the dialog remains open.
			if (this.edtSoundFile.Text == "")
			{
				MessageBox.Show("Warning!...Choose a sound file for the selected text.", "< Error >", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			this.szSoundFile = this.edtSoundFile.Text;
			// szSoundFile is set before the OK result, so the caller can read it as soon as
			// ShowDialog returns.
			this.DialogResult = DialogResult.OK;
		}
	}
}
