using System;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;

namespace TalvaVik
{
	/// <summary>
	/// Splash window with the product's name and the executable's file version. A click anywhere
	/// on it or any key closes it.
	/// </summary>
	public class FormWelcome : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblProduct;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.Label lblHint;
		private System.ComponentModel.Container components = null;

		public FormWelcome()
		{
			InitializeComponent();
			this.lblVersion.Text = "Version : " + FileVersionInfo.GetVersionInfo(Application.ExecutablePath).FileVersion;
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
			this.lblProduct = new System.Windows.Forms.Label();
			this.lblVersion = new System.Windows.Forms.Label();
			this.lblHint = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblProduct
			// 
			this.lblProduct.BackColor = System.Drawing.Color.Transparent;
			this.lblProduct.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblProduct.ForeColor = System.Drawing.Color.Navy;
			this.lblProduct.Location = new System.Drawing.Point(16, 48);
			this.lblProduct.Name = "lblProduct";
			this.lblProduct.Size = new System.Drawing.Size(368, 40);
			this.lblProduct.TabIndex = 0;
			this.lblProduct.Text = "Norvoro eBook Editor";
			this.lblProduct.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblProduct.Click += new System.EventHandler(this.FormWelcome_Click);
			// 
			// lblVersion
			// 
			this.lblVersion.BackColor = System.Drawing.Color.Transparent;
			this.lblVersion.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblVersion.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.lblVersion.Location = new System.Drawing.Point(16, 96);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(368, 24);
			this.lblVersion.TabIndex = 1;
			this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblVersion.Click += new System.EventHandler(this.FormWelcome_Click);
			// 
			// lblHint
			// 
			this.lblHint.BackColor = System.Drawing.Color.Transparent;
			this.lblHint.ForeColor = System.Drawing.Color.Gray;
			this.lblHint.Location = new System.Drawing.Point(16, 176);
			this.lblHint.Name = "lblHint";
			this.lblHint.Size = new System.Drawing.Size(368, 20);
			this.lblHint.TabIndex = 2;
			this.lblHint.Text = "Click or press any key to continue.";
			this.lblHint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblHint.Click += new System.EventHandler(this.FormWelcome_Click);
			// 
			// FormWelcome
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.BackColor = System.Drawing.Color.Lavender;
			this.ClientSize = new System.Drawing.Size(400, 216);
			this.Controls.Add(this.lblProduct);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.lblHint);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0xDE)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.ControlBox = false;
			this.KeyPreview = true;
			this.Name = "FormWelcome";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Click += new System.EventHandler(this.FormWelcome_Click);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormWelcome_KeyDown);
			this.ResumeLayout(false);
		}
		#endregion

		private void FormWelcome_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void FormWelcome_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			this.Close();
		}
	}
}
