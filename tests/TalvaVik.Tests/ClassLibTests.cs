/*
 * Checks ClassLib's check sum, disk serial and page-data path rewriting as static calls, with no
 * form shown.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace TalvaVik.Tests
{
	// ClassLib's rules for codes and page data.
	public class ClassLibTests
	{
		/// <summary>
		/// A check sum comes only from exactly ten digits; nine digits, or ten characters with a
		/// letter, give "--".
		/// </summary>
		[Theory]
		[InlineData("1234567890", "50")]
		[InlineData("123456789", "--")]
		[InlineData("12345A7890", "--")]
		public void CalcCheckSumGivesTwoDigitsForTenDigitsOnly(string szCode, string szExpected)
		{
			Assert.Equal(szExpected, ClassLib.CalcCheckSum(szCode));
		}

		[Fact]
		public void SerialHardDiskHasDocumentedFormAndCheckDigits()
		{
			string szSerial = ClassLib.GetSerialHardDisk();

			// The serial takes the form NNNN-NNNN-N1NN. The last two characters must equal
			// CalcCheckSum of the first twelve.
			Assert.Matches(new Regex(@"^\d{4}-\d{4}-\d1\d\d$"), szSerial);
			Assert.Equal(ClassLib.CalcCheckSum(szSerial.Substring(0, 12)), szSerial.Substring(12));
		}

		[Fact]
		public void ConvertPageDataToRelativePathRewritesSoundsThenPictures()
		{
			// Each sound or picture marker keeps only its file name, now under the new folder; a
			// bare name like e.wav gets the folder too.
			string szData = @"a<m""C:\a\b.wav"">b<x""C:\c\d.bmp"">c<m""e.wav"">";
			Assert.Equal(@"a<m""D:\book\b.wav"">b<x""D:\book\d.bmp"">c<m""D:\book\e.wav"">",
				ClassLib.ConvertPageDataToRelativePath(szData, @"D:\book"));
			Assert.Equal("no markers", ClassLib.ConvertPageDataToRelativePath("no markers", "x"));
			// A marker whose quote is never closed makes the call throw.
			Assert.Throws<System.ArgumentOutOfRangeException>(() => ClassLib.ConvertPageDataToRelativePath(@"<m""open", "x"));
		}
	}
}
