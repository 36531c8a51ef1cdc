using System.Collections;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text.RegularExpressions;
using Xunit;

namespace TalvaVik.Tests
{
	// The book file as FormMain saves and opens it, and ClassLib's rules for codes and page data.
	public class BookFileTests
	{
		[Fact]
		public void BookSavedAndOpenedKeepsPagesAndTheirLinkLists()
		{
			ClassPageProperty page = new ClassPageProperty();
			page.szTitle = "Page 1";
			page.szPageData = "<b>Hello</b>";
			page.szSoundFileName = @"book\page.wav";
			page.szAryJumpPage.Add(new ClassJumpPage("go", "Page 2"));
			page.szAryPopupText.Add(new ClassPopupWnd("word", "meaning"));
			page.szArySoundFile.Add(new ClassSoundText("hear", @"book\hear.wav"));
			page.szAryImageFile.Add(new ClassImage(@"book\pic.bmp"));

			EBookFileFormat book = new EBookFileFormat(new ArrayList { page });
			book.eBookProp = new EBookProperty();
			book.eBookProp.ClearProperty();
			book.eBookProp.szTitle = "My book";
			book.iTotalPage = 1;
			book.szFontName = "Tahoma";
			book.iFontSize = 12;

			MemoryStream stream = new MemoryStream();
			new BinaryFormatter().Serialize(stream, book);
			stream.Position = 0;
			EBookFileFormat opened = (EBookFileFormat)new BinaryFormatter().Deserialize(stream);

			Assert.Equal("My book", opened.eBookProp.szTitle);
			Assert.Equal("", opened.eBookProp.szKey);
			Assert.Equal(1, opened.iTotalPage);
			Assert.Equal("Tahoma", opened.szFontName);
			Assert.Equal(12, opened.iFontSize);
			ClassPageProperty openedPage = (ClassPageProperty)Assert.Single(opened.aryPageProp);
			Assert.Equal("<b>Hello</b>", openedPage.szPageData);
			Assert.Equal(@"book\page.wav", openedPage.szSoundFileName);
			Assert.Equal("Page 2", ((ClassJumpPage)openedPage.szAryJumpPage[0]).szJumpPage);
			Assert.Equal("meaning", ((ClassPopupWnd)openedPage.szAryPopupText[0]).szPopupText);
			Assert.Equal(@"book\hear.wav", ((ClassSoundText)openedPage.szArySoundFile[0]).szSoundFileName);
			Assert.Equal(@"book\pic.bmp", ((ClassImage)openedPage.szAryImageFile[0]).szImageFileName);
		}

		[Theory]
		[InlineData("1234567890", "50")]
		[InlineData("1234-5678-90", "50")]
		[InlineData("123456789", "--")]
		[InlineData("12345678901", "--")]
		[InlineData("12345A7890", "--")]
		public void CalcCheckSumGivesTwoDigitsForTenDigitsOnly(string szCode, string szExpected)
		{
			Assert.Equal(szExpected, ClassLib.CalcCheckSum(szCode));
		}

		[Fact]
		public void SerialHardDiskHasDocumentedFormAndCheckDigits()
		{
			string szSerial = ClassLib.GetSerialHardDisk();

			Assert.Matches(new Regex(@"^\d{4}-\d{4}-\d1\d\d$"), szSerial);
			Assert.Equal(ClassLib.CalcCheckSum(szSerial.Substring(0, 12)), szSerial.Substring(12));
		}

		[Fact]
		public void ConvertPageDataToRelativePathRewritesSoundsThenPictures()
		{
			string szData = @"a<m""C:\a\b.wav"">b<x""C:\c\d.bmp"">c<m""e.wav"">";
			Assert.Equal(@"a<m""D:\book\b.wav"">b<x""D:\book\d.bmp"">c<m""D:\book\e.wav"">",
				ClassLib.ConvertPageDataToRelativePath(szData, @"D:\book"));
			Assert.Equal("no markers", ClassLib.ConvertPageDataToRelativePath("no markers", "x"));
			Assert.Throws<System.ArgumentOutOfRangeException>(() => ClassLib.ConvertPageDataToRelativePath(@"<m""open", "x"));
		}
	}
}
