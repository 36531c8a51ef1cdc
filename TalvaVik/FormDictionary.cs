/*
 * Dictionary lookup dialog seeded with a word by its constructor. The caller must assign both
 * database fields before showing it, because SearchWord already runs on Load and then again on
 * each Search click or Enter. SearchWord picks the Thai-English or English-Thai database from the
 * characters of the word and fills the read-only meaning box.
 */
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
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox edtWord;
		private PinkieControls.ButtonXP btnSearch;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox edtMeaning;
		private PinkieControls.ButtonXP btnClose;

		/// <summary>
		/// Set by the main form after construction; the first lookup runs when the form loads.
		/// </summary>
		public ThsKernelDbDictLib.ThsDictDatabase dbEngDict;
		/// <summary>
		/// Used when the word holds a Thai letter; dbEngDict is used otherwise.
		/// </summary>
		public ThsKernelDbDictLib.ThsDictDatabase dbThaiDict;

		private System.ComponentModel.Container components = null;

		public FormDictionary(string szWord)
		{
			InitializeComponent();

			this.edtWord.Text = szWord;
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
			this.edtWord = new System.Windows.Forms.TextBox();
			this.btnSearch = new PinkieControls.ButtonXP();
			this.label2 = new System.Windows.Forms.Label();
			this.edtMeaning = new System.Windows.Forms.TextBox();
			this.btnClose = new PinkieControls.ButtonXP();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 19);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(48, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Word :";
			// 
			// edtWord
			// 
			this.edtWord.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.edtWord.Location = new System.Drawing.Point(64, 16);
			this.edtWord.Name = "edtWord";
			this.edtWord.Size = new System.Drawing.Size(264, 20);
			this.edtWord.TabIndex = 1;
			this.edtWord.Text = "";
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
			// label2
			// 
			this.label2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label2.Location = new System.Drawing.Point(16, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(312, 16);
			this.label2.TabIndex = 3;
			this.label2.Text = "";
			// 
			// edtMeaning
			// 
			this.edtMeaning.BackColor = System.Drawing.Color.LightYellow;
			this.edtMeaning.Location = new System.Drawing.Point(16, 68);
			this.edtMeaning.Multiline = true;
			this.edtMeaning.Name = "edtMeaning";
			this.edtMeaning.ReadOnly = true;
			this.edtMeaning.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.edtMeaning.Size = new System.Drawing.Size(408, 180);
			this.edtMeaning.TabIndex = 4;
			this.edtMeaning.Text = "";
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
			this.Controls.Add(this.edtMeaning);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.btnSearch);
			this.Controls.Add(this.edtWord);
			this.Controls.Add(this.label1);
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
			// Both outputs are cleared first, so a blank or all-space word leaves an empty form
			// instead of the previous result.
			string szWord = edtWord.Text.Trim();
			edtMeaning.Text = "";
			label2.Text = "";
			if (szWord == "")
				return;

			bool bThai = false;
			// One Thai letter is enough. "cat" goes English to Thai, while a word mixing Latin
			// letters with one Thai letter goes Thai to English.
			foreach (char c in szWord)
				if (c >= '\u0E00' && c <= '\u0E7F')
					bThai = true;

			string szMeaning;
			if (bThai)
			{
				label2.Text = "Thai - English";
				szMeaning = dbThaiDict.Ths_SearchWord(szWord);
			}
			else
			{
				label2.Text = "English - Thai";
				szMeaning = dbEngDict.Ths_SearchWord(szWord);
			}

			// A null from the lookup is treated as "not found" and shown as a message in the
			// meaning box.
			if (szMeaning == null)
				edtMeaning.Text = "'" + szWord + "' is not in the dictionary.";
			else
				edtMeaning.Text = szMeaning;
		}
	}
}
