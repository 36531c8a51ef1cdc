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
		private System.Windows.Forms.Label lblProduct;
		private System.Windows.Forms.Label lblVersion;
		private PinkieControls.ButtonXP btnOk;

		private System.ComponentModel.Container components = null;

		public FormAbout()
		{
			InitializeComponent();

			// The program is one assembly, so this assembly's file is the executable.
			FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(typeof(FormAbout).Assembly.Location);
			this.lblVersion.Text = "Version " + fvi.FileVersion;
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
			this.lblProduct = new System.Windows.Forms.Label();
			this.lblVersion = new System.Windows.Forms.Label();
			this.btnOk = new PinkieControls.ButtonXP();
			this.SuspendLayout();
			// 
			// lblProduct
			// 
			this.lblProduct.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblProduct.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.lblProduct.Location = new System.Drawing.Point(16, 20);
			this.lblProduct.Name = "lblProduct";
			this.lblProduct.Size = new System.Drawing.Size(296, 28);
			this.lblProduct.TabIndex = 0;
			this.lblProduct.Text = "Norvoro eBook Editor";
			// 
			// lblVersion
			// 
			this.lblVersion.Location = new System.Drawing.Point(18, 56);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(294, 16);
			this.lblVersion.TabIndex = 1;
			this.lblVersion.Text = "";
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
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.lblProduct);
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
