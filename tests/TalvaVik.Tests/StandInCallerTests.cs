using System.IO;
using System.Text.RegularExpressions;
using ThsKernelDbDictLib;
using Xunit;

namespace TalvaVik.Tests
{
	public class StandInCallerTests
	{
		// FormMain_Load joins the program's folder and the file name with "\\" (MONO_IOMAP=all reads it).
		static string szApplication = Path.GetDirectoryName(typeof(ClassLib).Assembly.Location) + "\\";

		[Fact]
		public void DictionariesLoadFromProgramFolderAndFindWordsBothWays()
		{
			ThsDictDatabase dbEngDict = new ThsDictDatabase();
			ThsDictDatabase dbThaiDict = new ThsDictDatabase();
			Assert.True(dbEngDict.Ths_LoadDictDatabase(szApplication + "EngThaiSoSethaputra.DIC"));
			Assert.True(dbThaiDict.Ths_LoadDictDatabase(szApplication + "ThaiEngSoSethaputra.DIC"));

			Assert.Contains("หนังสือ", dbEngDict.Ths_SearchWord("book"));
			Assert.Contains("book", dbThaiDict.Ths_SearchWord("หนังสือ"));
			// A selected word keeps its capital and trailing blank.
			Assert.Contains("น้ำ", dbEngDict.Ths_SearchWord("Water "));

			Assert.Null(dbEngDict.Ths_SearchWord("zzxq"));
			Assert.Null(dbThaiDict.Ths_SearchWord("book"));
			Assert.False(new ThsDictDatabase().Ths_LoadDictDatabase(szApplication + "Missing.DIC"));
		}

		[Fact]
		public void SerialHardDiskHasDocumentedFormAndCheckDigits()
		{
			string szSerial = ClassLib.GetSerialHardDisk();

			Assert.Matches(new Regex(@"^\d{4}-\d{4}-\d1\d\d$"), szSerial);
			Assert.Equal(ClassLib.CalcCheckSum(szSerial.Substring(0, 12)), szSerial.Substring(12));
			Assert.Equal(szSerial, ClassLib.GetSerialHardDisk());
		}
	}
}
