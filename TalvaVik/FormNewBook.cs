using System;
using System.Windows.Forms;

namespace TalvaVik
{
	/// <summary>
	/// New-book dialog: the book property dialog, started from a cleared property with the book
	/// defaults. The base form checks the title and the key on OK; only then are the fields copied
	/// into the caller's property. Cancel leaves the caller's property as it was.
	/// </summary>
	public class FormNewBook : FormEditEBookProperty
	{
		private EBookProperty eBookPropCaller;

		public FormNewBook(ref EBookProperty eBookProp) : base(new EBookProperty())
		{
			InitializeComponent();

			this.eBookPropCaller = eBookProp;

			this.eBookProp.ClearProperty();
			this.eBookProp.szFontName = ClassLib.szBookDefaultFontName;
			this.eBookProp.szFontSize = ClassLib.iBookDefaultFontSize.ToString();
		}

		private void InitializeComponent()
		{
			this.Name = "FormNewBook";
			this.Text = "New eBook";
		}

		protected override void OnClosed(EventArgs e)
		{
			if (this.DialogResult == DialogResult.OK)
			{
				eBookPropCaller.szTitle = this.eBookProp.szTitle;
				eBookPropCaller.szCategory1 = this.eBookProp.szCategory1;
				eBookPropCaller.szCategory2 = this.eBookProp.szCategory2;
				eBookPropCaller.szAuthor = this.eBookProp.szAuthor;
				eBookPropCaller.szISDN = this.eBookProp.szISDN;
				eBookPropCaller.szEISDN = this.eBookProp.szEISDN;
				eBookPropCaller.szCopyRight = this.eBookProp.szCopyRight;
				eBookPropCaller.szAward = this.eBookProp.szAward;
				eBookPropCaller.szPublisher = this.eBookProp.szPublisher;
				eBookPropCaller.szCreateYear = this.eBookProp.szCreateYear;
				eBookPropCaller.szTranslator = this.eBookProp.szTranslator;
				eBookPropCaller.szKey = this.eBookProp.szKey;
				eBookPropCaller.szBrief = this.eBookProp.szBrief;
				eBookPropCaller.szFileName = this.eBookProp.szFileName;
				eBookPropCaller.szFontName = this.eBookProp.szFontName;
				eBookPropCaller.szFontSize = this.eBookProp.szFontSize;
			}
			base.OnClosed(e);
		}
	}
}
