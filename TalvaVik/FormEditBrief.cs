/*
 * Multiline editor for a book's brief, started with the text given to the constructor. Only OK
 * copies the edited text into the public szBrief field and closes with OK; Cancel or Escape closes
 * without setting it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TalvaVik
{
	/// <summary>
	/// A larger editor for the brief of the book property dialog.
	/// </summary>
	public class FormEditBrief : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox edtBrief;
		private PinkieControls.ButtonXP btnOk;
		private PinkieControls.ButtonXP btnCancel;

		/// <summary>
		/// The edited brief, set on OK.
		/// </summary>
		public string szBrief;

		private System.ComponentModel.Container components = null;

		public FormEditBrief(string szBrief)
		{
			InitializeComponent();

			this.edtBrief.Text = szBrief;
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
			this.edtBrief = new System.Windows.Forms.TextBox();
			this.btnOk = new PinkieControls.ButtonXP();
			this.btnCancel = new PinkieControls.ButtonXP();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(200, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Brief of the book :";
			// 
			// edtBrief
			// 
			this.edtBrief.AcceptsReturn = true;
			this.edtBrief.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.edtBrief.Location = new System.Drawing.Point(16, 32);
			this.edtBrief.Multiline = true;
			this.edtBrief.Name = "edtBrief";
			this.edtBrief.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.edtBrief.Size = new System.Drawing.Size(440, 232);
			this.edtBrief.TabIndex = 1;
			this.edtBrief.Text = "";
			// 
			// btnOk
			// 
			this.btnOk.DefaultScheme = true;
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnOk.Location = new System.Drawing.Point(272, 280);
			this.btnOk.Name = "btnOk";
			this.btnOk.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.btnOk.Size = new System.Drawing.Size(88, 32);
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = "OK";
			this.btnOk.TextColor = System.Drawing.Color.Navy;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DefaultScheme = true;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(368, 280);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.btnCancel.Size = new System.Drawing.Size(88, 32);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(0)), ((System.Byte)(0)));
			// 
			// FormEditBrief
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(472, 326);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.edtBrief);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormEditBrief";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Edit brief";
			this.ResumeLayout(false);

		}
		#endregion

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// The constructor's parameter shadows this field, so szBrief stays null until this
			// line runs. Callers should read it only after an OK result.
			szBrief = edtBrief.Text;
			this.DialogResult = DialogResult.OK;
		}
	}
}
