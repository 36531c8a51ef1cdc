using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;

namespace TalvaVik
{
	/// <summary>
	/// Shows the product code and this machine's device code, takes the key code and register
	/// code, and stores them under HKLM\SOFTWARE\PlakateBook\Register\&lt;product code&gt; only
	/// when ClassLib.CheckNorvoroRegisterSoftware passes.
	/// </summary>
	public class FormRegister : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblProductCode;
		private System.Windows.Forms.TextBox txtProductCode;
		private System.Windows.Forms.Label lblDeviceCode;
		private System.Windows.Forms.TextBox txtDeviceCode;
		private System.Windows.Forms.Label lblKeyCode;
		private System.Windows.Forms.TextBox txtKeyCode;
		private System.Windows.Forms.Label lblRegCode;
		private System.Windows.Forms.TextBox txtRegCode;
		private System.Windows.Forms.Label lblStatus;
		private PinkieControls.ButtonXP btnRegister;
		private PinkieControls.ButtonXP btnClose;

		private string szDeviceCode;

		private System.ComponentModel.Container components = null;

		public FormRegister()
		{
			InitializeComponent();

			szDeviceCode = ClassLib.GetSerialHardDisk();
			this.txtProductCode.Text = ClassLib.szProductCode;
			this.txtDeviceCode.Text = szDeviceCode;

			// An existing registration is shown; its values may be missing (null).
			string szKeyCode = "", szRegCode = "";
			if (ClassLib.GetKeyCodeRegCode(ClassLib.szProductCode, ref szKeyCode, ref szRegCode))
			{
				this.txtKeyCode.Text = szKeyCode == null ? "" : szKeyCode;
				this.txtRegCode.Text = szRegCode == null ? "" : szRegCode;
			}
			this.lblStatus.Text = CheckRegister(this.txtKeyCode.Text, this.txtRegCode.Text) ? "Registered." : "Not registered.";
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
			this.lblProductCode = new System.Windows.Forms.Label();
			this.txtProductCode = new System.Windows.Forms.TextBox();
			this.lblDeviceCode = new System.Windows.Forms.Label();
			this.txtDeviceCode = new System.Windows.Forms.TextBox();
			this.lblKeyCode = new System.Windows.Forms.Label();
			this.txtKeyCode = new System.Windows.Forms.TextBox();
			this.lblRegCode = new System.Windows.Forms.Label();
			this.txtRegCode = new System.Windows.Forms.TextBox();
			this.lblStatus = new System.Windows.Forms.Label();
			this.btnRegister = new PinkieControls.ButtonXP();
			this.btnClose = new PinkieControls.ButtonXP();
			this.SuspendLayout();
			// 
			// lblProductCode
			// 
			this.lblProductCode.Location = new System.Drawing.Point(16, 19);
			this.lblProductCode.Name = "lblProductCode";
			this.lblProductCode.Size = new System.Drawing.Size(96, 16);
			this.lblProductCode.TabIndex = 0;
			this.lblProductCode.Text = "Product code :";
			// 
			// txtProductCode
			// 
			this.txtProductCode.Location = new System.Drawing.Point(120, 16);
			this.txtProductCode.Name = "txtProductCode";
			this.txtProductCode.ReadOnly = true;
			this.txtProductCode.Size = new System.Drawing.Size(160, 20);
			this.txtProductCode.TabIndex = 1;
			this.txtProductCode.Text = "";
			// 
			// lblDeviceCode
			// 
			this.lblDeviceCode.Location = new System.Drawing.Point(16, 47);
			this.lblDeviceCode.Name = "lblDeviceCode";
			this.lblDeviceCode.Size = new System.Drawing.Size(96, 16);
			this.lblDeviceCode.TabIndex = 2;
			this.lblDeviceCode.Text = "Device code :";
			// 
			// txtDeviceCode
			// 
			this.txtDeviceCode.Location = new System.Drawing.Point(120, 44);
			this.txtDeviceCode.Name = "txtDeviceCode";
			this.txtDeviceCode.ReadOnly = true;
			this.txtDeviceCode.Size = new System.Drawing.Size(160, 20);
			this.txtDeviceCode.TabIndex = 3;
			this.txtDeviceCode.Text = "";
			// 
			// lblKeyCode
			// 
			this.lblKeyCode.Location = new System.Drawing.Point(16, 83);
			this.lblKeyCode.Name = "lblKeyCode";
			this.lblKeyCode.Size = new System.Drawing.Size(96, 16);
			this.lblKeyCode.TabIndex = 4;
			this.lblKeyCode.Text = "Key code :";
			// 
			// txtKeyCode
			// 
			this.txtKeyCode.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.txtKeyCode.Location = new System.Drawing.Point(120, 80);
			this.txtKeyCode.MaxLength = 14;
			this.txtKeyCode.Name = "txtKeyCode";
			this.txtKeyCode.Size = new System.Drawing.Size(160, 20);
			this.txtKeyCode.TabIndex = 5;
			this.txtKeyCode.Text = "";
			// 
			// lblRegCode
			// 
			this.lblRegCode.Location = new System.Drawing.Point(16, 111);
			this.lblRegCode.Name = "lblRegCode";
			this.lblRegCode.Size = new System.Drawing.Size(96, 16);
			this.lblRegCode.TabIndex = 6;
			this.lblRegCode.Text = "Register code :";
			// 
			// txtRegCode
			// 
			this.txtRegCode.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.txtRegCode.Location = new System.Drawing.Point(120, 108);
			this.txtRegCode.MaxLength = 14;
			this.txtRegCode.Name = "txtRegCode";
			this.txtRegCode.Size = new System.Drawing.Size(160, 20);
			this.txtRegCode.TabIndex = 7;
			this.txtRegCode.Text = "";
			// 
			// lblStatus
			// 
			this.lblStatus.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.lblStatus.Location = new System.Drawing.Point(16, 144);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(264, 16);
			this.lblStatus.TabIndex = 8;
			this.lblStatus.Text = "";
			// 
			// btnRegister
			// 
			this.btnRegister.DefaultScheme = true;
			this.btnRegister.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnRegister.Location = new System.Drawing.Point(96, 172);
			this.btnRegister.Name = "btnRegister";
			this.btnRegister.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.btnRegister.Size = new System.Drawing.Size(88, 32);
			this.btnRegister.TabIndex = 9;
			this.btnRegister.Text = "Register";
			this.btnRegister.TextColor = System.Drawing.Color.Navy;
			this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
			// 
			// btnClose
			// 
			this.btnClose.DefaultScheme = true;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(192, 172);
			this.btnClose.Name = "btnClose";
			this.btnClose.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.btnClose.Size = new System.Drawing.Size(88, 32);
			this.btnClose.TabIndex = 10;
			this.btnClose.Text = "Close";
			this.btnClose.TextColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(0)), ((System.Byte)(0)));
			// 
			// FormRegister
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(296, 218);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnRegister);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.txtRegCode);
			this.Controls.Add(this.lblRegCode);
			this.Controls.Add(this.txtKeyCode);
			this.Controls.Add(this.lblKeyCode);
			this.Controls.Add(this.txtDeviceCode);
			this.Controls.Add(this.lblDeviceCode);
			this.Controls.Add(this.txtProductCode);
			this.Controls.Add(this.lblProductCode);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormRegister";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Register Norvoro eBook Editor";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// GenerateRegisterCode parses every character as a digit and reads the device and product
		/// digits at the key's positions, so codes with other characters, or keys of another length,
		/// are wrong codes too.
		/// </summary>
		private bool CheckRegister(string szKeyCode, string szRegCode)
		{
			try
			{
				return ClassLib.CheckNorvoroRegisterSoftware(szKeyCode, szDeviceCode, szRegCode, ClassLib.szProductCode);
			}
			catch (FormatException)
			{
				return false;
			}
			catch (IndexOutOfRangeException)
			{
				return false;
			}
		}

		private void btnRegister_Click(object sender, System.EventArgs e)
		{
			string szKeyCode = txtKeyCode.Text.Trim();
			string szRegCode = txtRegCode.Text.Trim();
			if (!CheckRegister(szKeyCode, szRegCode))
			{
				MessageBox.Show("The key code or the register code is wrong.", "Register", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// Stored where ClassLib.GetKeyCodeRegCode reads them.
			RegistryKey rk = Registry.LocalMachine.CreateSubKey("SOFTWARE\\PlakateBook\\Register\\" + ClassLib.szProductCode);
			rk.SetValue("KeyCode", szKeyCode);
			rk.SetValue("RegCode", szRegCode);
			rk.Close();

			MessageBox.Show("Thank you for registering.", "Register", MessageBoxButtons.OK, MessageBoxIcon.Information);
			this.DialogResult = DialogResult.OK;
		}
	}
}
