using System;
using System.Reflection;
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
				foreach (FieldInfo fi in typeof(EBookProperty).GetFields())
					fi.SetValue(this.eBookPropCaller, fi.GetValue(this.eBookProp));
			base.OnClosed(e);
		}
	}
}
