using System.Windows.Forms;
using Xunit;

namespace TalvaVik.Tests
{
	public class MainWindowTests
	{
		static void NewBook(Form f)
		{
			Ui.Field<TextBox>(f, "edtTitle").Text = "My book";
			Ui.Click(f, "btnOk");
		}

		[Fact]
		public void StartsWithSplashThenMakesNewBookFromToolbar()
		{
			FormMain frm = Ui.Start(f => { Assert.IsType<FormWelcome>(f); f.Close(); });
			try
			{
				Assert.Equal("Norvoro eBook Editor", frm.Text);
				Ui.Run(() => Ui.Click(frm, "btnFileNewBook"), NewBook);
				TreeView tvPage = Ui.Field<TreeView>(frm, "tvPage");
				Assert.Equal("My book", tvPage.Nodes[0].Text);
				Assert.Single(tvPage.Nodes[0].Nodes);
				Assert.True(Ui.Field<RichTextBox>(frm, "rtbWord").Enabled);
			}
			finally
			{
				Ui.Close(frm, Ui.Reply(DialogResult.No));
			}
		}
	}
}
