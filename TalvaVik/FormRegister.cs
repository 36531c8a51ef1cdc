/*
 * Reads this machine's device code once through ClassLib.GetSerialHardDisk and shows it with the
 * product code. It then loads any stored key code and register code and labels the state from the
 * same CheckRegister that Register uses. Register trims both entries, checks them and writes them
 * to the registry only on success, then closes with OK. Close cancels without writing anything.
 */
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
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox edtProductCode;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox edtDeviceCode;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox edtKeyCode;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox edtRegCode;
		private System.Windows.Forms.Label label5;
		private PinkieControls.ButtonXP btnRegister;
		private PinkieControls.ButtonXP btnClose;

		/// <summary>
		/// Filled once in the constructor and reused by every CheckRegister call, so both checks
		/// compare against the same device code.
		/// </summary>
		private string szDeviceCode;

		private System.ComponentModel.Container components = null;

		public FormRegister()
		{
			InitializeComponent();

			szDeviceCode = ClassLib.GetSerialHardDisk();
			this.edtProductCode.Text = ClassLib.szProductCode;
			this.edtDeviceCode.Text = szDeviceCode;

			// An existing registration is shown; its values may be missing (null).
			string szKeyCode = "", szRegCode = "";
			// When no codes are stored, the boxes stay empty and the status check below runs on
			// empty strings.
			if (ClassLib.GetKeyCodeRegCode(ClassLib.szProductCode, ref szKeyCode, ref szRegCode))
			{
				this.edtKeyCode.Text = szKeyCode == null ? "" : szKeyCode;
				this.edtRegCode.Text = szRegCode == null ? "" : szRegCode;
			}
			// Uses the untrimmed box text, unlike btnRegister_Click, which trims first.
			this.label5.Text = CheckRegister(this.edtKeyCode.Text, this.edtRegCode.Text) ? "Registered." : "Not registered.";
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
			this.edtProductCode = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.edtDeviceCode = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.edtKeyCode = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.edtRegCode = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.btnRegister = new PinkieControls.ButtonXP();
			this.btnClose = new PinkieControls.ButtonXP();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 19);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(96, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Product code :";
			// 
			// edtProductCode
			// 
			this.edtProductCode.Location = new System.Drawing.Point(120, 16);
			this.edtProductCode.Name = "edtProductCode";
			this.edtProductCode.ReadOnly = true;
			this.edtProductCode.Size = new System.Drawing.Size(160, 20);
			this.edtProductCode.TabIndex = 1;
			this.edtProductCode.Text = "";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 47);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(96, 16);
			this.label2.TabIndex = 2;
			this.label2.Text = "Device code :";
			// 
			// edtDeviceCode
			// 
			this.edtDeviceCode.Location = new System.Drawing.Point(120, 44);
			this.edtDeviceCode.Name = "edtDeviceCode";
			this.edtDeviceCode.ReadOnly = true;
			this.edtDeviceCode.Size = new System.Drawing.Size(160, 20);
			this.edtDeviceCode.TabIndex = 3;
			this.edtDeviceCode.Text = "";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 83);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(96, 16);
			this.label3.TabIndex = 4;
			this.label3.Text = "Key code :";
			// 
			// edtKeyCode
			// 
			this.edtKeyCode.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.edtKeyCode.Location = new System.Drawing.Point(120, 80);
			this.edtKeyCode.MaxLength = 14;
			this.edtKeyCode.Name = "edtKeyCode";
			this.edtKeyCode.Size = new System.Drawing.Size(160, 20);
			this.edtKeyCode.TabIndex = 5;
			this.edtKeyCode.Text = "";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 111);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(96, 16);
			this.label4.TabIndex = 6;
			this.label4.Text = "Register code :";
			// 
			// edtRegCode
			// 
			this.edtRegCode.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.edtRegCode.Location = new System.Drawing.Point(120, 108);
			this.edtRegCode.MaxLength = 14;
			this.edtRegCode.Name = "edtRegCode";
			this.edtRegCode.Size = new System.Drawing.Size(160, 20);
			this.edtRegCode.TabIndex = 7;
			this.edtRegCode.Text = "";
			// 
			// label5
			// 
			this.label5.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.label5.Location = new System.Drawing.Point(16, 144);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(264, 16);
			this.label5.TabIndex = 8;
			this.label5.Text = "";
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
			this.Controls.Add(this.label5);
			this.Controls.Add(this.edtRegCode);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.edtKeyCode);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.edtDeviceCode);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.edtProductCode);
			this.Controls.Add(this.label1);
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
		/// digits at the key's positions; codes it cannot read that way are refused as wrong codes.
		/// </summary>
		private bool CheckRegister(string szKeyCode, string szRegCode)
		{
			try
			{
				// Only the two exception types below are turned into a failed check; any other
				// exception from this call reaches the caller.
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
			string szKeyCode = edtKeyCode.Text.Trim();
			string szRegCode = edtRegCode.Text.Trim();
			// A failed check keeps the form open with the entered codes so they can be corrected.
			// Nothing is written in that case.
			if (!CheckRegister(szKeyCode, szRegCode))
			{
				MessageBox.Show("The key code or the register code is wrong.", "Register", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// Stored where ClassLib.GetKeyCodeRegCode reads them.
			RegistryKey rk = Registry.LocalMachine.CreateSubKey("SOFTWARE\\PlakateBook\\Register\\" + ClassLib.szProductCode);
			// CreateSubKey opens the key when it already exists, so registering again replaces
			// both values.
			rk.SetValue("KeyCode", szKeyCode);
			rk.SetValue("RegCode", szRegCode);
			rk.Close();

			MessageBox.Show("Thank you for registering.", "Register", MessageBoxButtons.OK, MessageBoxIcon.Information);
			// btnRegister has DialogResult.None, so the form closes only here, after the registry
			// write.
			this.DialogResult = DialogResult.OK;
		}
	}
}
