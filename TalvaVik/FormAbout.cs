/*
 * Fixed about box that reads the running executable's file version when it is built and shows it
 * under the title. Its single button is both accept and cancel button, so Enter and Escape both
 * close it with OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace TalvaVik
{
	/// <summary>
	/// Shows the product's name and the file version of the program.
	/// </summary>
	public class FormAbout : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private PinkieControls.ButtonXP btnOk;

		private System.ComponentModel.Container components = null;

		public FormAbout()
		{
			InitializeComponent();

			// The version comes from the version resource of the file at
			// Application.ExecutablePath.
			FileVersionInfo fi = FileVersionInfo.GetVersionInfo(Application.ExecutablePath);
			this.label2.Text = "Version " + fi.FileVersion;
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
			this.label2 = new System.Windows.Forms.Label();
			this.btnOk = new PinkieControls.ButtonXP();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label1.Location = new System.Drawing.Point(16, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(296, 28);
			this.label1.TabIndex = 0;
			this.label1.Text = "Norvoro eBook Editor";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(18, 56);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(294, 16);
			this.label2.TabIndex = 1;
			this.label2.Text = "";
			// 
			// btnOk
			// 
			this.btnOk.DefaultScheme = true;
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(224, 88);
			this.btnOk.Name = "btnOk";
			this.btnOk.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.btnOk.Size = new System.Drawing.Size(88, 32);
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = "OK";
			this.btnOk.TextColor = System.Drawing.Color.Navy;
			// 
			// FormAbout
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnOk;
			this.ClientSize = new System.Drawing.Size(328, 134);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormAbout";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About Norvoro eBook Editor";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
