// Stand-in for ThsKernelDbDictLib (the dictionary engine behind the .DIC files): a small working
// replacement written for this project from its callers (FormMain, FormDictionary). A .DIC file here
// is UTF-8 text, one "word<TAB>meaning" per line.

using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ThsKernelDbDictLib
{
	public class ThsDictDatabase
	{
		private Dictionary<string, string> dictWord = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		/// <summary>
		/// Reads the word list; false when the file is missing or cannot be read.
		/// </summary>
		public bool Ths_LoadDictDatabase(string szPath)
		{
			string[] szLines;
			try
			{
				szLines = File.ReadAllLines(szPath, Encoding.UTF8);
			}
			catch (Exception)
			{
				return false;
			}

			dictWord.Clear();
			foreach (string szLine in szLines)
			{
				int iTab = szLine.IndexOf('\t');
				if (iTab <= 0)
					continue;
				string szKey = szLine.Substring(0, iTab).Trim();
				if (!dictWord.ContainsKey(szKey))
					dictWord.Add(szKey, szLine.Substring(iTab + 1).Trim());
			}
			return true;
		}

		/// <summary>
		/// The meaning of the word (case and surrounding blanks ignored), or null when it isn't there.
		/// </summary>
		public string Ths_SearchWord(string szWord)
		{
			string szMeaning;
			if (szWord != null && dictWord.TryGetValue(szWord.Trim(), out szMeaning))
				return szMeaning;
			return null;
		}
	}
}
