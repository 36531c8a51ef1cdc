/*
 * Find dialog that gathers the search text and four options. The Find button has DialogResult
 * None, so the form closes only when btnOk_Click accepts non-empty text. That handler copies every
 * value into the public fields, which the caller reads after an OK result.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TalvaVik
{
	/// <summary>
	/// Asks for the text to find in the word editor and the search options.
	/// </summary>
	public class FormFindText : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox edtFindText;
		private System.Windows.Forms.CheckBox chkMatchCase;
		private System.Windows.Forms.CheckBox chkMatchWholeWord;
		private System.Windows.Forms.CheckBox chkSearchHiddenText;
		private System.Windows.Forms.CheckBox chkSearchUp;
		private PinkieControls.ButtonXP btnOk;
		private PinkieControls.ButtonXP btnCancel;

		/// <summary>
		/// Written together only on a successful Find. Before that, szFindText is an empty string
		/// and the flags are false.
		/// </summary>
		public string szFindText = "";
		public bool bMatchCase;
		public bool bMatchWholeWord;
		public bool bSearchHiddenText;
		public bool bSearchUp;

		private System.ComponentModel.Container components = null;

		public FormFindText()
		{
			InitializeComponent();
		}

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

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.edtFindText = new System.Windows.Forms.TextBox();
			this.chkMatchCase = new System.Windows.Forms.CheckBox();
			this.chkMatchWholeWord = new System.Windows.Forms.CheckBox();
			this.chkSearchHiddenText = new System.Windows.Forms.CheckBox();
			this.chkSearchUp = new System.Windows.Forms.CheckBox();
			this.btnOk = new PinkieControls.ButtonXP();
			this.btnCancel = new PinkieControls.ButtonXP();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 19);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Find what :";
			// 
			// edtFindText
			// 
			this.edtFindText.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.edtFindText.Location = new System.Drawing.Point(88, 16);
			this.edtFindText.Name = "edtFindText";
			this.edtFindText.Size = new System.Drawing.Size(248, 20);
			this.edtFindText.TabIndex = 1;
			this.edtFindText.Text = "";
			// 
			// chkMatchCase
			// 
			this.chkMatchCase.Location = new System.Drawing.Point(88, 48);
			this.chkMatchCase.Name = "chkMatchCase";
			this.chkMatchCase.Size = new System.Drawing.Size(128, 20);
			this.chkMatchCase.TabIndex = 2;
			this.chkMatchCase.Text = "Match case";
			// 
			// chkMatchWholeWord
			// 
			this.chkMatchWholeWord.Location = new System.Drawing.Point(88, 72);
			this.chkMatchWholeWord.Name = "chkMatchWholeWord";
			this.chkMatchWholeWord.Size = new System.Drawing.Size(128, 20);
			this.chkMatchWholeWord.TabIndex = 3;
			this.chkMatchWholeWord.Text = "Match whole word";
			// 
			// chkSearchHiddenText
			// 
			this.chkSearchHiddenText.Location = new System.Drawing.Point(216, 48);
			this.chkSearchHiddenText.Name = "chkSearchHiddenText";
			this.chkSearchHiddenText.Size = new System.Drawing.Size(128, 20);
			this.chkSearchHiddenText.TabIndex = 4;
			this.chkSearchHiddenText.Text = "Search hidden text";
			// 
			// chkSearchUp
			// 
			this.chkSearchUp.Location = new System.Drawing.Point(216, 72);
			this.chkSearchUp.Name = "chkSearchUp";
			this.chkSearchUp.Size = new System.Drawing.Size(128, 20);
			this.chkSearchUp.TabIndex = 5;
			this.chkSearchUp.Text = "Search up";
			// 
			// btnOk
			// 
			this.btnOk.DefaultScheme = true;
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnOk.Location = new System.Drawing.Point(160, 104);
			this.btnOk.Name = "btnOk";
			this.btnOk.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.btnOk.Size = new System.Drawing.Size(88, 32);
			this.btnOk.TabIndex = 6;
			this.btnOk.Text = "Find";
			this.btnOk.TextColor = System.Drawing.Color.Navy;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DefaultScheme = true;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(256, 104);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.btnCancel.Size = new System.Drawing.Size(88, 32);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(0)), ((System.Byte)(0)));
			// 
			// FormFindText
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(360, 148);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.chkSearchUp);
			this.Controls.Add(this.chkSearchHiddenText);
			this.Controls.Add(this.chkMatchWholeWord);
			this.Controls.Add(this.chkMatchCase);
			this.Controls.Add(this.edtFindText);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormFindText";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Find text";
			this.ResumeLayout(false);

		}
		#endregion

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// There is nothing to search for without text, so the dialog stays open.
			if (edtFindText.Text == "")
			{
				edtFindText.Focus();
				return;
			}
			// Values are read from the controls at the moment of the click, so the fields show
			// exactly what was on screen when Find was accepted.
			szFindText = edtFindText.Text;
			bMatchCase = chkMatchCase.Checked;
			bMatchWholeWord = chkMatchWholeWord.Checked;
			bSearchHiddenText = chkSearchHiddenText.Checked;
			bSearchUp = chkSearchUp.Checked;
			this.DialogResult = DialogResult.OK;
		}
	}
}
