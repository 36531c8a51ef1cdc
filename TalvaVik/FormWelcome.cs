/*
 * Shows a small centred splash window with the editor's title and the running executable's file
 * version, and closes it on the first click or key press.
 */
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
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.ComponentModel.Container components = null;

		public FormWelcome()
		{
			InitializeComponent();
			// The version comes from the executable's version resource; if the file has none,
			// FileVersion is null and the label shows only the prefix.
			this.label2.Text = "Version : " + FileVersionInfo.GetVersionInfo(Application.ExecutablePath).FileVersion;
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
		/// <summary>
		/// Each label also hooks FormWelcome_Click, because a click on a label goes to the label
		/// and not to the form. KeyPreview lets the form's KeyDown fire whichever control has
		/// focus.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.Navy;
			this.label1.Location = new System.Drawing.Point(16, 48);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(368, 40);
			this.label1.TabIndex = 0;
			this.label1.Text = "Norvoro eBook Editor";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label1.Click += new System.EventHandler(this.FormWelcome_Click);
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label2.Location = new System.Drawing.Point(16, 96);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(368, 24);
			this.label2.TabIndex = 1;
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label2.Click += new System.EventHandler(this.FormWelcome_Click);
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.ForeColor = System.Drawing.Color.Gray;
			this.label3.Location = new System.Drawing.Point(16, 176);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(368, 20);
			this.label3.TabIndex = 2;
			this.label3.Text = "Click or press any key to continue.";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label3.Click += new System.EventHandler(this.FormWelcome_Click);
			// 
			// FormWelcome
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.BackColor = System.Drawing.Color.Lavender;
			this.ClientSize = new System.Drawing.Size(400, 216);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label3);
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
