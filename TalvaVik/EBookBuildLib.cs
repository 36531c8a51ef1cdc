using System;
using System.Collections;
using System.IO;
using System.Text;

namespace TalvaVik
{
	/// <summary>
	/// Builds the .teb e-book file that the Pocket PC reader opens. One book is built at a time:
	/// EBook_Create, EBook_Property_Set, then for each page Page_New, the Page_Property_*_Set calls and
	/// EBook_AddTail_Page, the resources with Add_Resource_Path, and last EBook_Build and EBook_Delete.
	///
	/// Layout of a .teb file, written with a BinaryWriter (strings as UTF-8 with their length before them):
	///   "TEB1"                         the signature
	///   16 strings                     the property, in the order of EBook_Property_Set
	///   int pages, then per page       title, tag text, page sound path
	///   int resources, then per one    name (the path as the tags name it), int length, the file's bytes
	/// </summary>
	public class EBookBuildLib
	{
		private const string szSignature = "TEB1";

		private static string[] szAryProperty;
		private static ArrayList aryPage;
		private static string[] szAryCurrentPage;
		private static ArrayList aryResourceName;
		private static ArrayList aryResourceData;

		public static void EBook_Create()
		{
			szAryProperty = new string[16];
			aryPage = new ArrayList();
			szAryCurrentPage = null;
			aryResourceName = new ArrayList();
			aryResourceData = new ArrayList();
		}

		public static void EBook_Delete()
		{
			szAryProperty = null;
			aryPage = aryResourceName = aryResourceData = null;
			szAryCurrentPage = null;
		}

		public static void EBook_Property_Set(string szAuthor, string szAward, string szBrief, string szCategory1,
			string szCategory2, string szCopyRight, string szEISDN, string szFileName, string szISDN, string szKey,
			string szPublisher, string szTitle, string szTranslator, string szCreateYear, string szFontName, string szFontSize)
		{
			szAryProperty = new string[] { szAuthor, szAward, szBrief, szCategory1, szCategory2, szCopyRight, szEISDN,
				szFileName, szISDN, szKey, szPublisher, szTitle, szTranslator, szCreateYear, szFontName, szFontSize };
		}

		public static void Page_New(string szTitle, string szPageData)
		{
			szAryCurrentPage = new string[] { szTitle, szPageData, "" };
		}

		public static void Page_Property_Title_Set(string szTitle)
		{
			szAryCurrentPage[0] = szTitle;
		}

		public static void Page_Property_SoundPath_Set(string szSoundPath)
		{
			szAryCurrentPage[2] = szSoundPath;
		}

		public static void EBook_AddTail_Page()
		{
			aryPage.Add(szAryCurrentPage);
			szAryCurrentPage = null;
		}

		/// <summary>
		/// Adds a picture or sound file, read relative to the current folder, once under its name.
		/// Returns false when the file is not there.
		/// </summary>
		public static bool Add_Resource_Path(string szPath)
		{
			byte[] byData;
			try
			{
				byData = File.ReadAllBytes(szPath);
			}
			catch (Exception)
			{
				return false;
			}

			if (!aryResourceName.Contains(szPath))
			{
				aryResourceName.Add(szPath);
				aryResourceData.Add(byData);
			}
			return true;
		}

		public static void EBook_Build(string szFileName)
		{
			using (BinaryWriter writer = new BinaryWriter(File.Create(szFileName), Encoding.UTF8))
			{
				writer.Write(szSignature);
				foreach (string szValue in szAryProperty)
					if (szValue == null)
						writer.Write("");
					else
						writer.Write(szValue);

				writer.Write(aryPage.Count);
				foreach (string[] szAryPage in aryPage)
					foreach (string szValue in szAryPage)
						if (szValue == null)
							writer.Write("");
						else
							writer.Write(szValue);

				writer.Write(aryResourceName.Count);
				for (int i = 0; i < aryResourceName.Count; i++)
				{
					byte[] byData = (byte[])aryResourceData[i];
					writer.Write((string)aryResourceName[i]);
					writer.Write(byData.Length);
					writer.Write(byData);
				}
			}
		}
	}
}
