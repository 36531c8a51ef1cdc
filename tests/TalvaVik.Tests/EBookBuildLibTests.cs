using System.Collections.Generic;
using System.IO;
using System.Text;
using Xunit;

namespace TalvaVik.Tests
{
	public class EBookBuildLibTests
	{
		[Fact]
		public void BookBuiltInFormMainsOrderCarriesPropertyPagesAndResources()
		{
			string szDir = Path.Combine(Path.GetTempPath(), "teb" + Path.GetRandomFileName());
			Directory.CreateDirectory(Path.Combine(szDir, "book"));
			string szOldDir = Directory.GetCurrentDirectory();
			try
			{
				File.WriteAllBytes(Path.Combine(szDir, "book", "page.wav"), new byte[] { 1, 2, 3 });
				File.WriteAllBytes(Path.Combine(szDir, "book", "pic.bmp"), new byte[] { 4, 5 });
				Directory.SetCurrentDirectory(szDir);

				EBookBuildLib.EBook_Create();
				EBookBuildLib.EBook_Property_Set("author", "award", "brief", "c1", "c2", "(c)", "e", "book", "i", "",
					"publisher", "Title", "translator", "2007", "Tahoma", "10");
				EBookBuildLib.Page_New("One", "<m\"book\\page.wav\">hear");
				EBookBuildLib.Page_Property_Title_Set("One");
				EBookBuildLib.Page_Property_SoundPath_Set("book\\page.wav");
				Assert.True(EBookBuildLib.Add_Resource_Path("book\\page.wav"));
				EBookBuildLib.EBook_AddTail_Page();
				Assert.True(EBookBuildLib.Add_Resource_Path("book\\page.wav"));
				EBookBuildLib.Page_New("Two", "<x\"book\\pic.bmp\">");
				EBookBuildLib.Page_Property_Title_Set("Two");
				EBookBuildLib.EBook_AddTail_Page();
				Assert.True(EBookBuildLib.Add_Resource_Path("book\\pic.bmp"));
				Assert.False(EBookBuildLib.Add_Resource_Path("book\\missing.bmp"));
				EBookBuildLib.EBook_Build("book.teb");
				EBookBuildLib.EBook_Delete();

				using (BinaryReader reader = new BinaryReader(File.OpenRead("book.teb"), Encoding.UTF8))
				{
					Assert.Equal("TEB1", reader.ReadString());
					List<string> szProperty = new List<string>();
					for (int i = 0; i < 16; i++) szProperty.Add(reader.ReadString());
					Assert.Equal("Title", szProperty[11]);
					Assert.Equal("10", szProperty[15]);
					Assert.Equal(2, reader.ReadInt32());
					Assert.Equal(new[] { "One", "<m\"book\\page.wav\">hear", "book\\page.wav" },
						new[] { reader.ReadString(), reader.ReadString(), reader.ReadString() });
					Assert.Equal(new[] { "Two", "<x\"book\\pic.bmp\">", "" },
						new[] { reader.ReadString(), reader.ReadString(), reader.ReadString() });
					Assert.Equal(2, reader.ReadInt32());
					Assert.Equal("book\\page.wav", reader.ReadString());
					Assert.Equal(new byte[] { 1, 2, 3 }, reader.ReadBytes(reader.ReadInt32()));
					Assert.Equal("book\\pic.bmp", reader.ReadString());
					Assert.Equal(new byte[] { 4, 5 }, reader.ReadBytes(reader.ReadInt32()));
				}
			}
			finally
			{
				Directory.SetCurrentDirectory(szOldDir);
				Directory.Delete(szDir, true);
			}
		}
	}
}
