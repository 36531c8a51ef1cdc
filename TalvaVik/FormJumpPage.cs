/*
 * Lists the e-book's pages and turns the choice into a page number. The constructor shows the
 * selected text read-only and fills the list from arPageProp. Both the OK button and a
 * double-click on the list run btnOk_Click, which sets iSelPageNo and closes with OK; Cancel
 * leaves iSelPageNo at 0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PinkieControls;

namespace TalvaVik
{
	/// <summary>
	/// Chooses the page that the selected text jumps to. The list holds the book's page titles in
	/// page order, with the page titled szJumpPage chosen when given (else the first). OK gives
	/// iSelPageNo, the chosen page's number counted from 1.
	/// </summary>
	public class FormJumpPage : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox edtSelectedText;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ListBox lbPage;
		private System.Windows.Forms.GroupBox groupBox1;
		private PinkieControls.ButtonXP btnOk;
		private PinkieControls.ButtonXP btnCancel;
		private System.ComponentModel.Container components = null;

		public int iSelPageNo;

		public FormJumpPage(string szSelectedText, ClassEBookFile eBook, string szJumpPage)
		{
			InitializeComponent();

			this.edtSelectedText.Text = szSelectedText;
			foreach (ClassPageProperty page in eBook.arPageProp)
				this.lbPage.Items.Add(page.szTitle);
			// IndexOf returns -1 when the title is absent, or when szJumpPage is null and so "" is
			// searched. Max turns that into 0, the first page. When titles repeat, the first match
			// is chosen.
			this.lbPage.SelectedIndex = Math.Max(0, this.lbPage.Items.IndexOf(szJumpPage == null ? "" : szJumpPage));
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
			this.lbPage = new System.Windows.Forms.ListBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnOk = new PinkieControls.ButtonXP();
			this.btnCancel = new PinkieControls.ButtonXP();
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
			this.edtSelectedText.Size = new System.Drawing.Size(272, 21);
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
			this.label2.Text = "Jump to page :";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbPage
			// 
			this.lbPage.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.lbPage.Location = new System.Drawing.Point(112, 48);
			this.lbPage.Name = "lbPage";
			this.lbPage.Size = new System.Drawing.Size(272, 160);
			this.lbPage.TabIndex = 3;
			this.lbPage.DoubleClick += new System.EventHandler(this.btnOk_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(0, 216);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(400, 9);
			this.groupBox1.TabIndex = 4;
			this.groupBox1.TabStop = false;
			// 
			// btnOk
			// 
			this.btnOk.DefaultScheme = true;
			this.btnOk.Location = new System.Drawing.Point(176, 240);
			this.btnOk.Name = "btnOk";
			this.btnOk.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.btnOk.Size = new System.Drawing.Size(96, 40);
			this.btnOk.TabIndex = 5;
			this.btnOk.Text = "OK";
			this.btnOk.TextColor = System.Drawing.Color.Navy;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DefaultScheme = true;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(288, 240);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.btnCancel.Size = new System.Drawing.Size(96, 40);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(0)), ((System.Byte)(0)));
			// 
			// FormJumpPage
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.BackColor = System.Drawing.Color.Lavender;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(400, 292);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.edtSelectedText);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lbPage);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0xDE)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormJumpPage";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Jump page";
			this.ResumeLayout(false);
		}
		#endregion

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// List positions count from 0 and pages from 1, so the third entry (index 2) gives
			// page 3.
			this.iSelPageNo = this.lbPage.SelectedIndex + 1;
			this.DialogResult = DialogResult.OK;
		}
	}
}
