using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TalvaVik
{
	/// <summary>
	/// Looks a word up in the English-Thai or the Thai-English dictionary and shows its meaning.
	/// </summary>
	public class FormDictionary : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblWord;
		private System.Windows.Forms.TextBox txtWord;
		private PinkieControls.ButtonXP btnSearch;
		private System.Windows.Forms.Label lblDirection;
		private System.Windows.Forms.TextBox txtMeaning;
		private PinkieControls.ButtonXP btnClose;

		/// <summary>
		/// Set by the main form after construction; the first lookup runs when the form loads.
		/// </summary>
		public ThsKernelDbDictLib.ThsDictDatabase dbEngDict;
		public ThsKernelDbDictLib.ThsDictDatabase dbThaiDict;

		private System.ComponentModel.Container components = null;

		public FormDictionary(string szWord)
		{
			InitializeComponent();

			this.txtWord.Text = szWord;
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
			this.lblWord = new System.Windows.Forms.Label();
			this.txtWord = new System.Windows.Forms.TextBox();
			this.btnSearch = new PinkieControls.ButtonXP();
			this.lblDirection = new System.Windows.Forms.Label();
			this.txtMeaning = new System.Windows.Forms.TextBox();
			this.btnClose = new PinkieControls.ButtonXP();
			this.SuspendLayout();
			// 
			// lblWord
			// 
			this.lblWord.Location = new System.Drawing.Point(16, 19);
			this.lblWord.Name = "lblWord";
			this.lblWord.Size = new System.Drawing.Size(48, 16);
			this.lblWord.TabIndex = 0;
			this.lblWord.Text = "Word :";
			// 
			// txtWord
			// 
			this.txtWord.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.txtWord.Location = new System.Drawing.Point(64, 16);
			this.txtWord.Name = "txtWord";
			this.txtWord.Size = new System.Drawing.Size(264, 20);
			this.txtWord.TabIndex = 1;
			this.txtWord.Text = "";
			// 
			// btnSearch
			// 
			this.btnSearch.DefaultScheme = true;
			this.btnSearch.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnSearch.Location = new System.Drawing.Point(336, 10);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.btnSearch.Size = new System.Drawing.Size(88, 32);
			this.btnSearch.TabIndex = 2;
			this.btnSearch.Text = "Search";
			this.btnSearch.TextColor = System.Drawing.Color.Navy;
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// lblDirection
			// 
			this.lblDirection.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.lblDirection.Location = new System.Drawing.Point(16, 48);
			this.lblDirection.Name = "lblDirection";
			this.lblDirection.Size = new System.Drawing.Size(312, 16);
			this.lblDirection.TabIndex = 3;
			this.lblDirection.Text = "";
			// 
			// txtMeaning
			// 
			this.txtMeaning.BackColor = System.Drawing.Color.LightYellow;
			this.txtMeaning.Location = new System.Drawing.Point(16, 68);
			this.txtMeaning.Multiline = true;
			this.txtMeaning.Name = "txtMeaning";
			this.txtMeaning.ReadOnly = true;
			this.txtMeaning.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtMeaning.Size = new System.Drawing.Size(408, 180);
			this.txtMeaning.TabIndex = 4;
			this.txtMeaning.Text = "";
			// 
			// btnClose
			// 
			this.btnClose.DefaultScheme = true;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(336, 260);
			this.btnClose.Name = "btnClose";
			this.btnClose.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.btnClose.Size = new System.Drawing.Size(88, 32);
			this.btnClose.TabIndex = 5;
			this.btnClose.Text = "Close";
			this.btnClose.TextColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(0)), ((System.Byte)(0)));
			// 
			// FormDictionary
			// 
			this.AcceptButton = this.btnSearch;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(440, 304);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.txtMeaning);
			this.Controls.Add(this.lblDirection);
			this.Controls.Add(this.btnSearch);
			this.Controls.Add(this.txtWord);
			this.Controls.Add(this.lblWord);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormDictionary";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Dictionary";
			this.Load += new System.EventHandler(this.FormDictionary_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void FormDictionary_Load(object sender, System.EventArgs e)
		{
			SearchWord();
		}

		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			SearchWord();
		}

		/// <summary>
		/// A word with any Thai letter (U+0E00 to U+0E7F) is looked up Thai to English, any other
		/// English to Thai.
		/// </summary>
		private void SearchWord()
		{
			string szWord = txtWord.Text.Trim();
			txtMeaning.Text = "";
			lblDirection.Text = "";
			if (szWord == "")
				return;

			bool bThai = false;
			foreach (char c in szWord)
				if (c >= '\u0E00' && c <= '\u0E7F')
					bThai = true;

			string szMeaning;
			if (bThai)
			{
				lblDirection.Text = "Thai - English";
				szMeaning = dbThaiDict.Ths_SearchWord(szWord);
			}
			else
			{
				lblDirection.Text = "English - Thai";
				szMeaning = dbEngDict.Ths_SearchWord(szWord);
			}

			if (szMeaning == null)
				txtMeaning.Text = "'" + szWord + "' is not in the dictionary.";
			else
				txtMeaning.Text = szMeaning;
		}
	}
}
