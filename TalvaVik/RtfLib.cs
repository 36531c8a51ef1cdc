/*
 * Turns rich edit RTF into a tag markup of its own (<b>, <i>, <u>, <s>, <c"r,g,b"> and the link
 * tags <j">, <p">, <m">, <x">), and rewrites RTF to change its font name or size or to drop
 * pictures or jump page lines. Each public RTF entry point first passes its input through
 * ConvertMonoRtfToRichEditRtf, which cuts the RTF into pieces and rewrites Mono's layout into the
 * rich edit one. RtfFormatToTagEBookFormatString resets the shared counters and calls
 * CreateColorTable, then feeds each body line to ConvertRtfToTagStringLine, which reads the colour
 * numbers that call set. All state sits in static fields shared between calls.
 */
using System;
using System.Collections;
using System.IO;
using System.Drawing;
using System.Text;

namespace TalvaVik
{
	/// <summary>
	/// RtfLib의 요약 설명입니다.
	/// </summary>
	public class RtfLib 
	{
		// Rtf 포맷
		private static string c_RtfStartText	= "\\pard";
		/// <summary>
		/// Matched as a prefix, so it takes "\cf" with any number after it; the number is read by
		/// splitting the rest on backslash and space.
		/// </summary>
		private static string c_RtfColor		= "\\cf";
		private static string c_RtfFontSize		= "\\fs";
		/// <summary>
		/// Tested together with c_RtfFontSize, and as a prefix it also takes "\fs", "\fcharset" and
		/// the like, so any of these words is dropped with its parameter.
		/// </summary>
		private static string c_RtfFont			= "\\f";
		private static string c_RtfLang			= "\\lang";
		/// <summary>
		/// An empty parameter opens &lt;b&gt;, any other closes it, so "\b" gives &lt;b&gt; and
		/// "\b0" gives &lt;/b&gt;; italic, underline and strikeout follow the same rule.
		/// </summary>
		private static string c_RtfBold			= "\\b";
		private static string c_RtfItalic		= "\\i";
		private static string c_RtfUnderline	= "\\ul";
		private static string c_RtfStrikeout	= "\\strike";
		private static string c_RtfTab			= "\\tab";
		private static string c_RtfLeftDblQuote	= "\\ldblquote";
		private static string c_RtfRightDblQuote= "\\rdblquote";
		private static string c_RtfBraceLeft	= "\\{";
		private static string c_RtfBraceRight	= "\\}";
		private static string c_RtfEndUnderline = "\\ulnone";
		private static string c_RtfParagraph	= "\\sl";
		private static string c_RtfLine			= "\\line";
		/// <summary>
		/// The picture group is taken to end at the first "}" after this text, both in the tag
		/// conversion and in the two picture deletion methods.
		/// </summary>
		private static string c_RtfPicture		= "{\\pict\\";
		private static string c_RtfEndLine		= "\\par";
		private static string c_RtfEndString	= "}";
		/// <summary>
		/// A NUL character, not a control word; the line conversion drops it wherever it starts the
		/// rest of a line.
		/// </summary>
		private static string c_RtfEndRtf		= "\0";
		/// <summary>
		/// The hex escape; its two hex digits are a code page 874 byte, turned into a Thai
		/// character by GetThaiChar.
		/// </summary>
		private static string c_RtfThaiChar		= "\\\'";
		private static string c_RtfCharSet		= "\\fcharset";
		
		/// <summary>
		/// Eight spaces, written for each "\tab".
		/// </summary>
		static string szTabString = "        ";
		/// <summary>
		/// The last RTF passed to RtfFormatToTagEBookFormatString, stored after normalization; the
		/// parameterless overload converts it again.
		/// </summary>
		public static string szRtfCode = "";
		/// <summary>
		/// File name put into an &lt;x"..."&gt; tag once each entry of ClassLib.szAryImageFile has
		/// been used.
		/// </summary>
		public	static string	szPictureFileName = "";

		// 설정용 Rtf 포맷
		static string c_Rtf_DelLine = "\\cf{0}\\ul\\f{1}\\par";

		//================================================================================
		// 지정용 Rtf 포맷.

		public  static Color color_JumpPage = Color.FromArgb(1,211,1);
		/// <summary>
		/// RTF colour number (the "N" of "\cfN") of color_JumpPage in the current colour table, set
		/// by CreateColorTable; -1 when the colour is not in the table.
		/// </summary>
		private static int   idx_Color_JumpPage = 0;
		private static string c_Rtf_JumpPage	   = @"\cf{0}\ul";
		/// <summary>
		/// The same start with the Thai "\lang" word between colour and underline; the Eng variant
		/// below differs only in its "\lang" number.
		/// </summary>
		private static string c_Rtf_JumpPageThai   = @"\cf{0}\lang1054\ul";
		private static string c_Rtf_JumpPageEng	   = @"\cf{0}\lang1033\ul";
		/// <summary>
		/// Counts the jump links met since the last reset and picks the default entry of
		/// ClassLib.szAryJumpPage for the next one.
		/// </summary>
		private static int   idx_Jump	 = 0;

		/// <summary>
		/// Colour that marks a popup link; CreateColorTable finds its number in the table by exact
		/// "\redR\greenG\blueB" text.
		/// </summary>
		public	static Color color_PopupWnd = Color.FromArgb(1,1,211);
		private static int   idx_Color_PopupWnd = 0;
		/// <summary>
		/// Popup links use the same three starts as jump links, each with idx_Color_PopupWnd as the
		/// colour number.
		/// </summary>
		private static string c_Rtf_PopupWnd	  = @"\cf{0}\ul";
		private static string c_Rtf_PopupWndThai  = @"\cf{0}\lang1054\ul";
		private static string c_Rtf_PopupWndEng	  = @"\cf{0}\lang1033\ul";
		/// <summary>
		/// Index of the next default entry in ClassLib.szAryPopupText.
		/// </summary>
		private static int   idx_Popup   = 0;

		/// <summary>
		/// Colour that marks a sound link, found in the table the same way as the other two.
		/// </summary>
		public	static Color color_SoundText = Color.FromArgb(211,31,211);
		private static int   idx_Color_SoundText = 0;
		private static string c_Rtf_SoundText	  = @"\cf{0}\ul";
		private static string c_Rtf_SoundTextThai  = @"\cf{0}\lang1054\ul";
		private static string c_Rtf_SoundTextEng	  = @"\cf{0}\lang1033\ul";
		/// <summary>
		/// Index of the next default entry in ClassLib.szArySoundFile.
		/// </summary>
		private static int   idx_Sound   = 0;

		/// <summary>
		/// Index of the next entry of ClassLib.szAryImageFile used for a picture.
		/// </summary>
		private static int	 idx_Image   = 0;
		/// <summary>
		/// Colours of \colortbl after its leading part, so entry 0 is RTF colour 1;
		/// GenerateColorTag reads entry N-1 for "\cfN".
		/// </summary>
		private static Color[] colorTable;

		/// <summary>
		/// The kind of link left open, stored as an int in iAction.
		/// </summary>
		enum eActionType
		{
			actJumpPage = 0,
			actPopupText,
			actSoundText,
		}
		private static int   iAction = 0;
		/// <summary>
		/// True right after a Thai byte was read, so that the space after it is kept as text
		/// instead of dropped as a delimiter.
		/// </summary>
		private static bool  bIsThai = false;
		//================================================================================

		/// <summary>
		/// format : Rtf --> TagFormat
		/// </summary>		
		public static string RtfFormatToTagEBookFormatString()
		{
			// szRtfCode is already normalized; the normalization returns it unchanged because it
			// no longer holds "\ansicpg1252".
			return RtfFormatToTagEBookFormatString( szRtfCode );
		}

		/// <summary>
		/// Reads the normalized RTF line by line: lines before the first "\pard" are the header and
		/// are skipped, picture groups become &lt;x"file"&gt; tags, and every other line goes
		/// through ConvertRtfToTagStringLine with "\r\n" after it.
		/// </summary>
		public static string RtfFormatToTagEBookFormatString(string szRtf)
		{
			StringBuilder szReturnStr = new StringBuilder();
			string	szLine = "";
			szRtf = ConvertMonoRtfToRichEditRtf(szRtf);
			
			// Stored before conversion so that the parameterless overload can repeat it.
			szRtfCode = szRtf;
			// The link and picture counters start at 0 for each conversion, so the nth link of a
			// kind takes the nth list entry by default.
			idx_Jump  = 0;
			idx_Popup = 0;
			idx_Sound = 0;
			idx_Image = 0;
			iAction   = -1;

			// Must run before the line conversion: it sets the three link colour numbers and
			// colorTable, which that conversion reads.
			CreateColorTable( szRtf );

			// Zero-based numbers of the lines holding "\pard"; only the first is used. The RTF
			// must hold at least one "\pard", as the result is null when there is none and reading
			// its first element then throws.
			int[] iLineNo = GetLineOfWordFromString(c_RtfStartText,szRtf);
			
			int	idx   = 0;
			StringReader sr = new StringReader(szRtf);
			while((szLine=sr.ReadLine()) != null)
			{
				while(true)
				{
					int	nPos;
					// A picture start in the line: the text before it is converted and ends the
					// line, then an <x"..."> tag is written.
					if((nPos=szLine.IndexOf(c_RtfPicture)) >= 0 )
					{
						string szConvertString = szLine.Substring(0,nPos);
						szReturnStr.Append(ConvertRtfToTagStringLine(szConvertString) + "\r\n");
						
						szReturnStr.Append("<x\"");
						// Image names are taken from ClassLib.szAryImageFile in order; once all
						// are used, each further picture gets szPictureFileName.
						if( ClassLib.szAryImageFile.Count != idx_Image )
						{
							ClassImage ci = (ClassImage)ClassLib.szAryImageFile[idx_Image++];
							szReturnStr.Append(ci.szImageFileName);
						}
						else
							szReturnStr.Append(szPictureFileName);

						szReturnStr.Append("\">");
						
						// The rest of the picture's first line is not searched: the closing "}" is
						// looked for from the next line on, skipping the hex data lines.
						szLine = sr.ReadLine();
						while( (nPos=szLine.IndexOf(c_RtfEndString)) < 0 )
							szLine = sr.ReadLine();
						// The text after the "}" is converted without a line break of its own when
						// it holds no other picture; otherwise the loop goes on with it so a
						// second picture on the same line is found.
						szConvertString = szLine.Substring(nPos+1);

						if( szConvertString.IndexOf(c_RtfPicture) < 0 )
						{
							szReturnStr.Append(ConvertRtfToTagStringLine(szConvertString) );
							break;
						}
						else
							szLine = szConvertString;
					}
					else
					{
						// Lines before the first "\pard" line (font and colour tables) are left
						// out of the result.
						if( idx >= iLineNo[0] )				
							szReturnStr.Append(ConvertRtfToTagStringLine(szLine) + "\r\n");
						break;
					}
				}
				idx++;
			}
			return szReturnStr.ToString();
		}

		/// <summary>
		/// Brings the RTF that Mono's RichTextBox writes into the rich edit layout read here.
		/// Other RTF, and RTF already in this layout, is returned as it is.
		/// </summary>
		public static string ConvertMonoRtfToRichEditRtf(string szRtf)
		{
			// Only RTF that names Mono's RichTextBox as generator and has code page 1252 is
			// changed; once converted its code page is 874, so a second call returns it unchanged.
			// Each step below works on the result of the one before.
			if( szRtf == null || szRtf.IndexOf(@"{\*\generator Mono RichTextBox;}") < 0 || szRtf.IndexOf(@"\ansicpg1252") < 0 )
				return szRtf;

			// Mono's colour table starts with the first colour used, the rich edit one with black:
			// black goes first, each "\cfN" becomes "\cfN+1" and each paragraph starts black.
			int iTable = szRtf.IndexOf(@"{\colortbl \red");
			// Only when the table does not already start with black. Example: "{\colortbl
			// \red255\green0\blue0;}" becomes "{\colortbl
			// \red0\green0\blue0;\red255\green0\blue0;}" and each "\cf0" in the text becomes
			// "\cf1".
			if( iTable >= 0 && iTable != szRtf.IndexOf(@"{\colortbl \red0\green0\blue0;") )
			{
				// The numbers are shifted before "\pard\cf1" is written in, so the inserted "\cf1"
				// is not shifted again.
				szRtf = ShiftRtfColorIndex(szRtf);
				szRtf = szRtf.Replace(@"{\colortbl ", @"{\colortbl \red0\green0\blue0;");
				szRtf = szRtf.Replace(c_RtfStartText, c_RtfStartText + @"\cf1");
			}

			// Mono leaves colour, underline, bold, italic and strikeout on after the last run; the
			// rich edit layout ends them in place of the last "\par".
			string szEnd = "";
			string [] szAryWord = { "cf", "ul", "b", "i", "strike" };
			for( int ii = 0; ii < szAryWord.Length; ii++ )
			{
				string szParam = GetLastRtfWordParam(szRtf, szAryWord[ii]);
				if( szParam != null && szParam != "0" && szParam != "none" )
					szEnd += @"\" + szAryWord[ii] + (szAryWord[ii] == "ul" ? "none" : "0");
			}

			// Mono's Undo and Cut leave the last line without "\par"; the rich edit layout has one.
			string szTail = szRtf.TrimEnd();
			// Whitespace is ignored when checking that the text ends with "\par" then "}"; when it
			// does not, "\par" and a line end go in before the last "}".
			if( !szTail.EndsWith(c_RtfEndString) || !szTail.Substring(0, szTail.Length - 1).TrimEnd().EndsWith(c_RtfEndLine) )
				szRtf = szRtf.Insert(szRtf.LastIndexOf('}'), c_RtfEndLine + "\n");
			// The words that end the runs take the place of the last "\par", which Mono reads as one more line.
			int iLast = szRtf.LastIndexOf(c_RtfEndLine, StringComparison.Ordinal);
			// Example: "text\par\n}" with szEnd "\cf0\b0" becomes "text\cf0\b0\n}"; with szEnd
			// empty the last "\par" is simply removed.
			szRtf = szRtf.Substring(0, iLast) + szEnd + szRtf.Substring(iLast + c_RtfEndLine.Length);

			// Mono ends lines with "\n", also before "\par"; the rich edit layout with "\par\r\n",
			// and its other lines with "\r\n".
			szRtf = SetRtfLineEnd(szRtf);
			// Existing "\r\n" are first made "\n" so that they are not doubled when each "\n"
			// becomes "\r\n".
			szRtf = szRtf.Replace("\r\n", "\n").Replace("\n", "\r\n");

			// Mono has code page 1252 and writes Thai as "\'E2A" for U+0E2A; the rich edit layout
			// has code page 874 and writes its byte, "\'ca".
			szRtf = szRtf.Replace(@"\ansicpg1252", @"\ansicpg874");
			// Runs after the code page swap; the escapes it writes are the bytes of code page 874.
			szRtf = SetRtfThaiByte(szRtf);

			// Mono writes "\b \i " with a space between control words, and "\ul0"; the rich edit
			// layout "\b\i " and "\ulnone".
			szRtf = JoinRtfWords(szRtf);

			// Mono writes the changes between runs in its own order, a toggle set and reset in one
			// run among them; the rich edit layout writes "\pard", the words that end bold, italic
			// or strikeout, "\cf", "\ul", then the others, and no run that changes nothing.
			return SortRtfWords(szRtf);
		}

		/// <summary>
		/// The RTF in pieces: each control word ("\cf12"), each control symbol ("\\", "\'") and
		/// each other character.
		/// </summary>
		private static ArrayList SplitRtf(string szRtf)
		{
			// Joined in order, the pieces always give back the input. Example: "\cf12 ab\'ca"
			// gives "\cf12", " ", "a", "b", "\'", "c", "a"; a "-" just before a digit belongs to
			// the word, so "\li-20" stays whole, and a backslash at the very end is a piece of its
			// own.
			ArrayList aryPiece = new ArrayList();
			int i = 0;
			while( i < szRtf.Length )
			{
				int iEnd = i + 1;
				if( szRtf[i] == '\\' && iEnd < szRtf.Length )
					iEnd++;
				// A control word goes on over its small letters, then a number.
				if( iEnd == i + 2 && szRtf[i+1] >= 'a' && szRtf[i+1] <= 'z' )
				{
					while( iEnd < szRtf.Length && szRtf[iEnd] >= 'a' && szRtf[iEnd] <= 'z' )
						iEnd++;
					if( iEnd + 1 < szRtf.Length && szRtf[iEnd] == '-' && char.IsDigit(szRtf[iEnd+1]) )
						iEnd++;
					while( iEnd < szRtf.Length && char.IsDigit(szRtf[iEnd]) )
						iEnd++;
				}
				aryPiece.Add(szRtf.Substring(i, iEnd - i));
				i = iEnd;
			}
			return aryPiece;
		}

		/// <summary>
		/// True for control words only; control symbols such as "\'" and "\\" are not words.
		/// </summary>
		private static bool IsRtfWord(string szPiece)
		{
			return szPiece.Length > 1 && szPiece[0] == '\\' && szPiece[1] >= 'a' && szPiece[1] <= 'z';
		}

		/// <summary>
		/// The name of a control word: "cf" for "\cf12", "ul" for "\ulnone" as for "\ul0".
		/// </summary>
		private static string GetRtfWordName(string szWord)
		{
			string szName = szWord.Substring(1).TrimEnd('-', '0', '1', '2', '3', '4', '5', '6', '7', '8', '9');
			if( szName.Length > 4 && szName.Length == szWord.Length - 1 && szName.EndsWith("none") )
				szName = szName.Substring(0, szName.Length - 4);
			return szName;
		}

		/// <summary>
		/// What follows the name: "12" for "\cf12", "none" for "\ulnone", "" for "\b".
		/// </summary>
		private static string GetRtfWordParam(string szWord)
		{
			// Works for any word GetRtfWordName reads: "\li-20" gives "-20", "\b0" gives "0".
			return szWord.Substring(GetRtfWordName(szWord).Length + 1);
		}

		/// <summary>
		/// The parameter of the last control word of that name, or null when there is none.
		/// </summary>
		private static string GetLastRtfWordParam(string szRtf, string szName)
		{
			// The header is scanned as well as the text; a later word of that name always
			// overwrites the one kept before.
			string szParam = null;
			foreach( string szPiece in SplitRtf(szRtf) )
			{
				if( IsRtfWord(szPiece) && GetRtfWordName(szPiece) == szName )
					szParam = GetRtfWordParam(szPiece);
			}
			return szParam;
		}

		/// <summary>
		/// Each "\cfN" with a number becomes "\cf" with N+1, "\cf0" to "\cf1"; "\cf" with no number
		/// and words such as "\cfpat", whose name is not "cf", stay as they are.
		/// </summary>
		private static string ShiftRtfColorIndex(string szRtf)
		{
			StringBuilder sb = new StringBuilder();
			foreach( string szPiece in SplitRtf(szRtf) )
			{
				if( IsRtfWord(szPiece) && GetRtfWordName(szPiece) == "cf" && GetRtfWordParam(szPiece) != "" )
					sb.Append(c_RtfColor + (int.Parse(GetRtfWordParam(szPiece)) + 1).ToString());
				else
					sb.Append(szPiece);
			}
			return sb.ToString();
		}

		/// <summary>
		/// Each "\par" with the line end before it and after it becomes "\par\r\n".
		/// </summary>
		private static string SetRtfLineEnd(string szRtf)
		{
			// Example: "a\n\par\nb" gives "a\par\r\nb". "\pard" has the name "pard" and is left
			// alone.
			ArrayList aryPiece = SplitRtf(szRtf);
			StringBuilder sb = new StringBuilder();
			int iLineStart = 0;
			for( int i = 0; i < aryPiece.Count; i++ )
			{
				string szPiece = (string)aryPiece[i];
				if( !IsRtfWord(szPiece) || GetRtfWordName(szPiece) != "par" )
				{
					sb.Append(szPiece);
					continue;
				}
				// Only a line end of Mono's own goes, not the one written after the "\par" before.
				if( sb.Length > iLineStart && sb[sb.Length-1] == '\n' )
					sb.Length--;
				if( sb.Length > iLineStart && sb[sb.Length-1] == '\r' )
					sb.Length--;
				sb.Append(szPiece + "\r\n");
				iLineStart = sb.Length;
				// A line end that follows the "\par" is skipped, as "\r\n" is always written after
				// it.
				if( i + 1 < aryPiece.Count && (string)aryPiece[i+1] == "\r" )
					i++;
				if( i + 1 < aryPiece.Count && (string)aryPiece[i+1] == "\n" )
					i++;
			}
			return sb.ToString();
		}

		/// <summary>
		/// "\'E01" to "\'E5B" (U+0E01 to U+0E5B) become the code page 874 bytes "\'a1" to "\'fb".
		/// </summary>
		private static string SetRtfThaiByte(string szRtf)
		{
			// Example: "\'E2A" has digits '2' and 'A', so 0x2A + 0xa0 = 0xca and it becomes
			// "\'ca". Only "E" and the hex digits in upper case are taken; the written escape does
			// not start with "\'E", so the search never meets it again.
			string szHex = "0123456789ABCDEF";
			int i = szRtf.IndexOf(c_RtfThaiChar + "E", StringComparison.Ordinal);
			while( i >= 0 && i + 4 < szRtf.Length )
			{
				if( szRtf[i+3] >= '0' && szRtf[i+3] <= '5' && szHex.IndexOf(szRtf[i+4]) >= 0 )
				{
					int iByte = Convert.ToInt32(szRtf.Substring(i + 3, 2), 16) + 0xa0;
					szRtf = szRtf.Substring(0, i) + c_RtfThaiChar + iByte.ToString("x2") + szRtf.Substring(i + 5);
				}
				i = szRtf.IndexOf(c_RtfThaiChar + "E", i + 1, StringComparison.Ordinal);
			}
			return szRtf;
		}

		/// <summary>
		/// Drops the space after a control word that another backslash follows, and writes "\ul0"
		/// as "\ulnone".
		/// </summary>
		private static string JoinRtfWords(string szRtf)
		{
			// Example: "\b \i text" gives "\b\i text". A space ended only its control word, so
			// dropping it before another backslash leaves the text as it reads; the space before
			// the text itself stays.
			ArrayList aryPiece = SplitRtf(szRtf);
			StringBuilder sb = new StringBuilder();
			for( int i = 0; i < aryPiece.Count; i++ )
			{
				string szPiece = (string)aryPiece[i];
				sb.Append(szPiece == @"\ul0" ? c_RtfEndUnderline : szPiece);
				if( IsRtfWord(szPiece) && i + 2 < aryPiece.Count && (string)aryPiece[i+1] == " " && ((string)aryPiece[i+2])[0] == '\\' )
					i++;
			}
			return sb.ToString();
		}

		/// <summary>
		/// Writes each run of control words again: a word replaces an earlier one of its name, a
		/// toggle set and reset in the run cancels out, and the words are put in the rich edit
		/// order. A run left with no word loses the space that ended it.
		/// </summary>
		private static string SortRtfWords(string szRtf)
		{
			// Example: the run "\b\cf2\b0\i" keeps "\cf2" and "\i": "\b0" meets the earlier "\b",
			// their parameters differ in being empty, so both go. "\cf1\cf3" keeps "\cf3". A space
			// or any other character ends a run.
			ArrayList aryPiece = SplitRtf(szRtf);
			StringBuilder sb = new StringBuilder();
			string szToggle = "|b|i|ul|strike|";
			int i = 0;
			while( i < aryPiece.Count )
			{
				if( !IsRtfWord((string)aryPiece[i]) )
				{
					sb.Append((string)aryPiece[i]);
					i++;
					continue;
				}

				// The words of the run, each the last of its name
				ArrayList aryWord = new ArrayList();
				while( i < aryPiece.Count && IsRtfWord((string)aryPiece[i]) )
				{
					string szWord = (string)aryPiece[i];
					string szName = GetRtfWordName(szWord);
					string szOld = null;
					foreach( string szEarlier in aryWord )
					{
						if( GetRtfWordName(szEarlier) == szName )
							szOld = szEarlier;
					}
					// Each name stays in the list at most once; when there is no earlier word,
					// removing null changes nothing.
					aryWord.Remove(szOld);
					// "\b" then "\b0" (or "\b0" then "\b") cancel out; the other words replace the earlier one.
					if( szOld == null || szToggle.IndexOf("|" + szName + "|") < 0 || (GetRtfWordParam(szOld) == "") == (GetRtfWordParam(szWord) == "") )
						aryWord.Add(szWord);
					i++;
				}

				// "\pard" first, then the words that end bold, italic or strikeout, "\cf", "\ul" and the others
				for( int iOrder = 0; iOrder < 5; iOrder++ )
				{
					foreach( string szWord in aryWord )
					{
						if( GetRtfWordOrder(szWord) == iOrder )
							sb.Append(szWord);
					}
				}

				// The space after the run only ended its last word.
				if( aryWord.Count == 0 && i < aryPiece.Count && (string)aryPiece[i] == " " )
					i++;
			}
			return sb.ToString();
		}

		private static int GetRtfWordOrder(string szWord)
		{
			string szName = GetRtfWordName(szWord);
			if( szWord == c_RtfStartText )
				return 0;
			if( szName == "cf" )
				return 2;
			if( szName == "ul" )
				return 3;
			if( GetRtfWordParam(szWord) == "0" && "|b|i|strike|".IndexOf("|" + szName + "|") >= 0 )
				return 1;
			return 4;
		}

		/// <summary>
		/// Example: "{\colortbl ;\red1\green211\blue1;\red0\green0\blue0;}" splits on ";" into four
		/// parts; the first (the table word) and the last ("}") are not colours, so colorTable gets
		/// two entries and idx_Color_JumpPage becomes 1. Any exception returns false.
		/// </summary>
		public static bool CreateColorTable(string szRtf)
		{
			try
			{
				// All three start at -1 so a colour missing from this table does not keep the
				// number found in an earlier one.
				idx_Color_JumpPage =idx_Color_PopupWnd = idx_Color_SoundText = -1;

				char[] spliterLine = { '\r' };
				// Lines are split on '\r' only, which the "\r\n" line ends of the normalized RTF
				// satisfy.
				string[] szLineData = szRtf.Split(spliterLine);
				for(int ii=0; ii<szLineData.Length; ii++)
					if( szLineData[ii].IndexOf(@"\colortbl") >= 0)
					{
						char[] spliterWord = { ';' };
						string[] szLineWordData = szLineData[ii].Split(spliterWord);
						colorTable = new Color[szLineWordData.Length-2];

						for(int jj=0; jj<szLineWordData.Length-2; jj++)
						{
							colorTable[jj] = GetColorTableEntry(szLineWordData[jj+1]);
							
							string szCompString;

							#region JumpPage
							szCompString = @"\red" + color_JumpPage.R.ToString()
										 + @"\green" + color_JumpPage.G.ToString()
										 + @"\blue" + color_JumpPage.B.ToString()
										 ;
							// The stored index is the RTF colour number (jj+1), the same number
							// that appears after "\cf" in the text. It stays -1 when the special
							// colour is not in the table, so no "\cf" in the text matches it.
							if( szLineWordData[jj+1] == szCompString )
								idx_Color_JumpPage = jj+1;
							#endregion JumpPage

							#region PopupWnd
							szCompString = @"\red" + color_PopupWnd.R.ToString()
										 + @"\green" + color_PopupWnd.G.ToString()
										 + @"\blue" + color_PopupWnd.B.ToString()
									     ;
							if( szLineWordData[jj+1] == szCompString )
								idx_Color_PopupWnd = jj+1;
							#endregion PopupWnd

							#region SoundText
							szCompString = @"\red" + color_SoundText.R.ToString()
										 + @"\green" + color_SoundText.G.ToString()
										 + @"\blue" + color_SoundText.B.ToString()
									     ;
							if( szLineWordData[jj+1] == szCompString )
								idx_Color_SoundText = jj+1;
							#endregion SoundText
						}
					}
				return true;
			}
			catch(Exception exp)
			{
				return false;
			}

		}

		/// <summary>
		/// Example: "\red1\green211\blue1" splits into "", "red1", "green211", "blue1", giving
		/// (1,211,1); a part that does not parse gives black.
		/// </summary>
		private static Color GetColorTableEntry(string szColor)
		{
			try
			{
				char[] spliterColor = { '\\' };
				string[] szColorData = szColor.Split(spliterColor);
				int red = 0, green = 0, blue = 0;
				for( int ii = 0; ii < szColorData.Length; ii++ )
				{
					if( szColorData[ii].IndexOf("red") >= 0)	 red = int.Parse( szColorData[ii].Replace("red","")   );
					if( szColorData[ii].IndexOf("green") >= 0) green = int.Parse( szColorData[ii].Replace("green","") );
					if( szColorData[ii].IndexOf("blue") >= 0) blue = int.Parse( szColorData[ii].Replace("blue","")   );
				}
				
				return Color.FromArgb(red,green,blue);
			}
			catch(Exception exp)
			{
				return Color.Black;
			}
		}

		/// <summary>
		/// 스트링에서 한 문자열이 몇 라인에 있는지 알려준다.
		/// </summary>
		/// <param name="szWord">찾을 워드</param>
		/// <param name="szStringData">찾을 Source</param>
		/// <returns>문자열이 찾을 배열, 못찾으면 null</returns>
		private static int [] GetLineOfWordFromString(string szWord,string szStringData)
		{
			// Two passes: the first counts the lines holding the word, the second fills an array
			// of that size with their zero-based numbers. Example: lines "{\rtf1", "{\colortbl
			// ...}", "\pard ..." give [2] for "\pard".
			StringReader sr = new StringReader(szStringData);
			string	szLine = "";
			int		iFoundLine = 0;
			while((szLine=sr.ReadLine()) != null)
			{
				if( szLine.IndexOf(szWord) >= 0 )
					iFoundLine++;
			}

			sr = new StringReader(szStringData);
			if( iFoundLine > 0 )
			{
				int [] arrLineNo = new int[iFoundLine];
				int		idx   = 0;
				int		ii	  = 0;
				while((szLine=sr.ReadLine()) != null)
				{
					if( szLine.IndexOf(szWord) >= 0 )  
						arrLineNo[idx++] = ii;

					ii++;
				}
				return arrLineNo;
			}
			else
				return null;
		}
		
		private static  string	ConvertRtfToTagStringLine(string szData)
		{
			StringBuilder szReturnStr = new StringBuilder();
			int		nPos = 0;
			bool	bIsTags = false;
			// Whatever comes before "\pard" is dropped. bIsTags is never set back to false, so
			// from the first control word on each text run loses one leading space.
			if( (nPos=szData.IndexOf(c_RtfStartText)) >= 0 )
			{
				szData  = szData.Substring(nPos+c_RtfStartText.Length);
				bIsTags = true;
			}

			char[] arrayChar = new char[] {'\\',' '};
			while(szData.Length > 0)
			{
				int iLength = szData.Length;
				// An escaped backslash is written as one backslash and the pass goes on with the
				// steps below.
				if( szData.StartsWith(@"\\") )
				{
					szReturnStr.Append(@"\");
					szData = szData.Remove(0,2);
				}

				try
				{
					#region Jump Page Code
					string szJumpPage;
					szJumpPage = string.Format(c_Rtf_JumpPage,idx_Color_JumpPage);
					
					string szJumpPageThai;
					szJumpPageThai = string.Format(c_Rtf_JumpPageThai,idx_Color_JumpPage);

					string szJumpPageEng;
					szJumpPageEng = string.Format(c_Rtf_JumpPageEng,idx_Color_JumpPage);


					// The link steps run before the plain "\cf" step because their starts begin
					// with "\cf" too; the Thai and Eng starts differ only in the "\lang" word in
					// the middle.
					if( szData.StartsWith(szJumpPage) ||
						szData.StartsWith(szJumpPageThai) ||
						szData.StartsWith(szJumpPageEng))
					{
						szReturnStr.Append("<u>");
						szReturnStr.Append("<c\"" + color_JumpPage.R + "," + color_JumpPage.G + "," + color_JumpPage.B + "\">");
						szReturnStr.Append("<j\"");
						
						if( szData.StartsWith(szJumpPage    ) ) szData = szData.Remove(0,szJumpPage.Length);	 else 
						if( szData.StartsWith(szJumpPageThai) ) szData = szData.Remove(0,szJumpPageThai.Length); else 
						if( szData.StartsWith(szJumpPageEng ) ) szData = szData.Remove(0,szJumpPageEng.Length); 

						// Taken before the link text is known; an entry whose szSelectedText
						// equals the link text replaces it below.
						ClassJumpPage cJ = (ClassJumpPage)ClassLib.szAryJumpPage[idx_Jump];

						int nPosEnd;
						if( (nPosEnd=szData.IndexOf("ulnone")) == -1 )
						{
							szReturnStr.Append(cJ.szJumpPage);
							szReturnStr.Append("\">");
							iAction = (int)eActionType.actJumpPage;
						}
						else
						{
							string[] szTmp = szData.Split(arrayChar);
							int totCnt = 0;
							int i      = 0;
							foreach(string ss in szTmp)
							{
								if( ss == "ulnone" ) break;
								totCnt ++;
								i = i + ss.Length + 1;
							}
							
							// Only the text of the link, without its control words; it is looked
							// up in the list and written between the tags.
							string szLinkText = ConvertRtf2String(szData.Substring(0,i-1));
							szData = szData.Remove(0,i+6);

							// The last matching entry wins; with no match the one at idx_Jump
							// stays.
							foreach(ClassJumpPage cj in ClassLib.szAryJumpPage)
								if( szLinkText == cj.szSelectedText ) cJ = cj;
							
							szReturnStr.Append(cJ.szJumpPage);
							szReturnStr.Append("\">" + szLinkText);
							szReturnStr.Append("</j>");
							szReturnStr.Append("</c>");
							szReturnStr.Append("</u>");
						}

						// The counter goes up for each link met, whether or not the lookup
						// replaced the default entry.
						idx_Jump ++;
						bIsTags = true;
					}
					#endregion Jump_Page

					#region PopupText

					string szPopupWnd;
					szPopupWnd = string.Format(c_Rtf_PopupWnd,idx_Color_PopupWnd);

					string szPopupWndThai;
					szPopupWndThai = string.Format(c_Rtf_PopupWndThai,idx_Color_PopupWnd);

					string szPopupWndEng;
					szPopupWndEng = string.Format(c_Rtf_PopupWndEng,idx_Color_PopupWnd);

					if( szData.StartsWith(szPopupWnd) ||
						szData.StartsWith(szPopupWndThai) ||
						szData.StartsWith(szPopupWndEng))
					{
						szReturnStr.Append("<u>");
						szReturnStr.Append("<c\"" + color_PopupWnd.R + "," + color_PopupWnd.G + "," + color_PopupWnd.B + "\">");
						szReturnStr.Append("<p\"");
						
						if( szData.StartsWith(szPopupWnd    ) ) szData = szData.Remove(0,szPopupWnd.Length);     else 
						if( szData.StartsWith(szPopupWndThai) ) szData = szData.Remove(0,szPopupWndThai.Length); else 
						if( szData.StartsWith(szPopupWndEng ) ) szData = szData.Remove(0,szPopupWndEng.Length);   

						// Same steps as for jump links, with szAryPopupText, szPopupText and <p">.
						ClassPopupWnd cPW = (ClassPopupWnd)ClassLib.szAryPopupText[idx_Popup];		

						int nPosEnd;
						if( (nPosEnd=szData.IndexOf("ulnone")) == -1 )
						{
							szReturnStr.Append(cPW.szPopupText);
							szReturnStr.Append("\">");
							iAction = (int)eActionType.actPopupText;
						}
						else
						{
							string[] szTmp = szData.Split(arrayChar);
							int totCnt = 0;
							int i      = 0;
							foreach(string ss in szTmp)
							{
								if( ss == "ulnone" ) break;
								totCnt ++;
								i = i + ss.Length + 1;
							}
							string szLinkText = ConvertRtf2String(szData.Substring(0,i-1));
							szData = szData.Remove(0,i+6);

							foreach(ClassPopupWnd cp in ClassLib.szAryPopupText)
								if( szLinkText == cp.szSelectedText ) cPW = cp;

							szReturnStr.Append(cPW.szPopupText);
							szReturnStr.Append("\">" + szLinkText);
							szReturnStr.Append("</p>");
							szReturnStr.Append("</c>");
							szReturnStr.Append("</u>");

						}

						idx_Popup ++;
						bIsTags = true;
					}
					#endregion PopupText

					#region SoundText
					string szSoundText;
					szSoundText = string.Format(c_Rtf_SoundText,idx_Color_SoundText);

					string szSoundTextThai;
					szSoundTextThai = string.Format(c_Rtf_SoundTextThai,idx_Color_SoundText);

					string szSoundTextEng;
					szSoundTextEng = string.Format(c_Rtf_SoundTextEng,idx_Color_SoundText);

					if( szData.StartsWith(szSoundText)	||
						szData.StartsWith(szSoundTextThai) ||
						szData.StartsWith(szSoundTextEng))
					{
						szReturnStr.Append("<u>");
						szReturnStr.Append("<c\"" + color_SoundText.R + "," + color_SoundText.G + "," + color_SoundText.B + "\">");
						szReturnStr.Append("<m\"");
						
						if( szData.StartsWith(szSoundText    ) ) szData = szData.Remove(0,szSoundText.Length);	 else 
						if( szData.StartsWith(szSoundTextThai) ) szData = szData.Remove(0,szSoundTextThai.Length); else 
						if( szData.StartsWith(szSoundTextEng ) ) szData = szData.Remove(0,szSoundTextEng.Length); 

						// Same steps again, with szArySoundFile, szSoundFileName and <m">.
						ClassSoundText cST = (ClassSoundText)ClassLib.szArySoundFile[idx_Sound];

						int nPosEnd;
						if( (nPosEnd=szData.IndexOf("ulnone")) == -1 )
						{
							szReturnStr.Append(cST.szSoundFileName);
							szReturnStr.Append("\">");
							iAction = (int)eActionType.actSoundText;
						}
						else
						{
							string[] szTmp = szData.Split(arrayChar);
							int totCnt = 0;
							int i      = 0;
							foreach(string ss in szTmp)
							{
								if( ss == "ulnone" ) break;
								totCnt ++;
								i = i + ss.Length + 1;
							}
							string szLinkText = ConvertRtf2String(szData.Substring(0,i-1));
							szData = szData.Remove(0,i+6);

							foreach(ClassSoundText cm in ClassLib.szArySoundFile)
								if( szLinkText == cm.szSelectedText ) cST = cm;

							szReturnStr.Append(cST.szSoundFileName);
							szReturnStr.Append("\">" + szLinkText);
							szReturnStr.Append("</m>");
							szReturnStr.Append("</c>");
							szReturnStr.Append("</u>");
						}

						idx_Sound ++;
						bIsTags = true;
					}
					#endregion SoundText
				}
				catch(Exception exp)
				{
					// 혹시모를 배열이 존재하지 않은 경우일수 있으므로...
					// 걍 묻어버리자...
				}

				// Example: "\cf3 x" gives szTmp[1] "cf3", so idxColor is 2 and colorTable[2] is
				// written; "\cf0" gives -1, which GenerateColorTag writes as black. The word and
				// its backslash are removed, the space after it is left for the text step.
				if( szData.StartsWith(c_RtfColor) )
				{
					string[] szTmp = szData.Split(arrayChar);
					string szColorIdx = szTmp[1].Remove(0,c_RtfColor.Length-1);
					int idxColor = int.Parse(szColorIdx) - 1;
					szReturnStr.Append(GenerateColorTag(idxColor));
					szData = szData.Remove(0,szTmp[1].Length+1);
					bIsTags = true;
				}
				// Reset each pass so that only a Thai byte read in this pass keeps the space after
				// it.
				bIsThai = false;
				if( szData.StartsWith(c_RtfThaiChar) )
				{
					// Example: "\'ca" gives "'ca", then "ca", read as one character; exactly four
					// characters are removed, so text right after the two hex digits stays.
					string[] szTmp = szData.Split(arrayChar);
					string szDataTmp = szTmp[1].Remove(0,c_RtfThaiChar.Length-1);
					szDataTmp = szDataTmp.Substring(0,2);
					szReturnStr.Append(GetThaiChar(szDataTmp));
					szData = szData.Remove(0,4);
					bIsTags = true;
					bIsThai = true;
				}
				if( szData.StartsWith(c_RtfFontSize)  ||
					szData.StartsWith(c_RtfFont) ||
					szData.StartsWith(c_RtfParagraph) ||
					szData.StartsWith(c_RtfLang) ||
					szData.StartsWith(c_RtfEndLine))
				{
					// Font, size, line spacing, language and "\par" words are dropped with their
					// parameter; as a prefix "\par" also takes "\pard".
					string[] szTmp = szData.Split(arrayChar);
					szData = szData.Remove(0,szTmp[1].Length+1);
					bIsTags = true;
				}

				if( szData.StartsWith(c_RtfEndString)) 
				{
					szData = szData.Remove(0,c_RtfEndString.Length);
					bIsTags = true;
				}

				// An ordinal test, so only a real NUL character matches.
				if( szData.StartsWith(c_RtfEndRtf, StringComparison.Ordinal)) 
				{
					szData = szData.Remove(0,c_RtfEndRtf.Length);
					bIsTags = true;
				}

				if( szData.StartsWith(c_RtfBold) )
				{
					string[] szTmp = szData.Split(arrayChar);
					string szDataTmp = szTmp[1].Remove(0,c_RtfBold.Length-1);
					szReturnStr.Append(szDataTmp.Length == 0 ? "<b>" : "</b>");
					szData = szData.Remove(0,szTmp[1].Length+1);
					bIsTags = true;
				}
		
				if( szData.StartsWith(c_RtfItalic))
				{
					string[] szTmp = szData.Split(arrayChar);
					string szDataTmp = szTmp[1].Remove(0,c_RtfItalic.Length-1);
					szReturnStr.Append(szDataTmp.Length == 0 ? "<i>" : "</i>" );
					szData = szData.Remove(0,szTmp[1].Length+1);
					bIsTags = true;
				}

				if( szData.StartsWith(c_RtfEndUnderline))
				{
					if( iAction != -1 )
					{
						if( iAction == (int)eActionType.actJumpPage)	szReturnStr.Append("</j>");
						if( iAction == (int)eActionType.actPopupText)	szReturnStr.Append("</p>");
						if( iAction == (int)eActionType.actSoundText)	szReturnStr.Append("</m>");

						szReturnStr.Append("</c>");
						szReturnStr.Append("</u>");

						szData = szData.Remove(0,c_RtfEndUnderline.Length);
						iAction = -1;
					}
					bIsTags = true;
				}

				if( szData.StartsWith(c_RtfUnderline))
				{
					string[] szTmp = szData.Split(arrayChar);
					string szDataTmp = szTmp[1].Remove(0,c_RtfUnderline.Length-1);
					szReturnStr.Append(szDataTmp.Length == 0 ? "<u>" : "</u>" );
					szData = szData.Remove(0,szTmp[1].Length+1);
					bIsTags = true;
				}

				if( szData.StartsWith(c_RtfStrikeout))
				{
					string[] szTmp = szData.Split(arrayChar);
					string szDataTmp = szTmp[1].Remove(0,c_RtfStrikeout.Length-1);
					szReturnStr.Append(szDataTmp.Length == 0 ? "<s>" : "</s>" );
					szData = szData.Remove(0,szTmp[1].Length+1);
					bIsTags = true;
				}

				// Only the four letters go; the delimiter space is left to the text step.
				if( szData.StartsWith(c_RtfTab))
				{
					szReturnStr.Append(szTabString);
					szData = szData.Remove(0,c_RtfTab.Length);
					
					bIsTags = true;
				}		

				if( szData.StartsWith(c_RtfLeftDblQuote) ||	szData.StartsWith(c_RtfRightDblQuote) )
				{
					szReturnStr.Append("\"");
					// "\ldblquote" and "\rdblquote" have the same length, so either is removed
					// whole.
					szData = szData.Remove(0,c_RtfLeftDblQuote.Length);
					
					bIsTags = true;
				}			

				if( szData.StartsWith(c_RtfBraceLeft) )
				{
					szReturnStr.Append("{");
					szData = szData.Remove(0,c_RtfBraceLeft.Length);
					
					bIsTags = true;
				}	

				if( szData.StartsWith(c_RtfBraceRight) )
				{
					szReturnStr.Append("}");
					szData = szData.Remove(0,c_RtfBraceRight.Length);
					
					bIsTags = true;
				}	
				// "\line" is a line break in the text and is written as "\r\n".
				if( szData.StartsWith(c_RtfLine) )
				{
					szReturnStr.Append("\r\n");
					szData = szData.Remove(0,c_RtfLine.Length);
					bIsTags = true;
				}	
				// Runs only when the rest does not start with a backslash, that is after the
				// control words of this pass were used up.
				if( szData.Length > 0 && !szData.StartsWith(@"\"))
				{
					// 굴러가는 String 중에서 딱 하나가 찾는 String과 연속이되었을 경우
					// 이 코드에서 공백 하나를 없애준다.
					if( bIsTags &&
						szData[0] == ' ' &&
						!bIsThai )
						szData = szData.Substring(1,szData.Length-1);

					char[] spliterText = { '\\' };
					string[] splitText = szData.Split(spliterText);
					// The length is taken before "&" is doubled, so the removal matches the source
					// text. A run left empty by the dropped space, with a backslash right after
					// it, is written as one space.
					int splitLength = splitText[0].Length;
					splitText[0] = splitText[0].Replace("&","&&");
					if( splitText[0] == "" )
						szReturnStr.Append(" ");
					else
						szReturnStr.Append(splitText[0]);
					
					szData = szData.Remove(0,splitLength);
				}
				// A control word that no step above takes, such as "\qc", is dropped with its
				// number, as "\lang" is, so that the loop goes on.
				if( szData.Length == iLength )
				{
					// Example: "\qc text" gives szTmp[1] "qc", so three characters go and " text"
					// remains for the next pass.
					string[] szTmp = szData.Split(arrayChar);
					szData = szData.Remove(0,szTmp[1].Length+1);
					bIsTags = true;
				}
			}
			return szReturnStr.ToString();	
		}
		
		/// <summary>
		/// The same chain of steps as ConvertRtfToTagStringLine, writing the result by string
		/// concatenation.
		/// </summary>
		private static  string	ConvertRtfToTagStringLine_Old(string szData)
		{
			string	szReturnStr = "";
			int		nPos = 0;
			bool	bIsTags = false;
			if( (nPos=szData.IndexOf(c_RtfStartText)) >= 0 )
			{
				szData  = szData.Substring(nPos+c_RtfStartText.Length);
				bIsTags = true;
			}

			char[] arrayChar = new char[] {'\\',' '};
			while(szData.Length > 0)
			{
				if( szData.StartsWith("\\\\") )
				{
					szReturnStr += "\\";
					szData = szData.Remove(0,2);
				}

				try
				{
					#region Jump Page Code
					string szJumpPage;
					szJumpPage = string.Format(c_Rtf_JumpPage,idx_Color_JumpPage);
					
					string szJumpPageThai;
					szJumpPageThai = string.Format(c_Rtf_JumpPageThai,idx_Color_JumpPage);

					string szJumpPageEng;
					szJumpPageEng = string.Format(c_Rtf_JumpPageEng,idx_Color_JumpPage);


					if( szData.StartsWith(szJumpPage) ||
						szData.StartsWith(szJumpPageThai) ||
						szData.StartsWith(szJumpPageEng))
					{
						szReturnStr += "<u>";
						szReturnStr += "<c\"" + color_JumpPage.R + "," + color_JumpPage.G + "," + color_JumpPage.B + "\">";
						szReturnStr += "<j\"";
						
						if( szData.StartsWith(szJumpPage    ) ) szData = szData.Remove(0,szJumpPage.Length);	 else 
						if( szData.StartsWith(szJumpPageThai) ) szData = szData.Remove(0,szJumpPageThai.Length); else 
						if( szData.StartsWith(szJumpPageEng ) ) szData = szData.Remove(0,szJumpPageEng.Length); 

						ClassJumpPage cJ = (ClassJumpPage)ClassLib.szAryJumpPage[idx_Jump];

						int nPosEnd;
						if( (nPosEnd=szData.IndexOf("ulnone")) == -1 )
						{
							szReturnStr += cJ.szJumpPage;
							szReturnStr += "\">";
							iAction = (int)eActionType.actJumpPage;
						}
						else
						{
							string[] szTmp = szData.Split(arrayChar);
							int totCnt = 0;
							int i      = 0;
							foreach(string ss in szTmp)
							{
								if( ss == "ulnone" ) break;
								totCnt ++;
								i = i + ss.Length + 1;
							}
							
							string szLinkText = ConvertRtf2String(szData.Substring(0,i-1));
							szData = szData.Remove(0,i+6);

							foreach(ClassJumpPage cj in ClassLib.szAryJumpPage)
								if( szLinkText == cj.szSelectedText ) cJ = cj;
							
							szReturnStr += cJ.szJumpPage;
							szReturnStr += "\">" + szLinkText;
							szReturnStr += "</j>";
							szReturnStr += "</c>";
							szReturnStr += "</u>";
						}

						idx_Jump ++;
						bIsTags = true;
					}
					#endregion Jump_Page

					#region PopupText

					string szPopupWnd;
					szPopupWnd = string.Format(c_Rtf_PopupWnd,idx_Color_PopupWnd);

					string szPopupWndThai;
					szPopupWndThai = string.Format(c_Rtf_PopupWndThai,idx_Color_PopupWnd);

					string szPopupWndEng;
					szPopupWndEng = string.Format(c_Rtf_PopupWndEng,idx_Color_PopupWnd);

					if( szData.StartsWith(szPopupWnd) ||
						szData.StartsWith(szPopupWndThai) ||
						szData.StartsWith(szPopupWndEng))
					{
						szReturnStr += "<u>";
						szReturnStr += "<c\"" + color_PopupWnd.R + "," + color_PopupWnd.G + "," + color_PopupWnd.B + "\">";
						szReturnStr += "<p\"";
						
						if( szData.StartsWith(szPopupWnd    ) ) szData = szData.Remove(0,szPopupWnd.Length);     else 
						if( szData.StartsWith(szPopupWndThai) ) szData = szData.Remove(0,szPopupWndThai.Length); else 
						if( szData.StartsWith(szPopupWndEng ) ) szData = szData.Remove(0,szPopupWndEng.Length);   

						ClassPopupWnd cPW = (ClassPopupWnd)ClassLib.szAryPopupText[idx_Popup];		

						int nPosEnd;
						if( (nPosEnd=szData.IndexOf("ulnone")) == -1 )
						{
							szReturnStr += cPW.szPopupText;
							szReturnStr += "\">";
							iAction = (int)eActionType.actPopupText;
						}
						else
						{
							string[] szTmp = szData.Split(arrayChar);
							int totCnt = 0;
							int i      = 0;
							foreach(string ss in szTmp)
							{
								if( ss == "ulnone" ) break;
								totCnt ++;
								i = i + ss.Length + 1;
							}
							string szLinkText = ConvertRtf2String(szData.Substring(0,i-1));
							szData = szData.Remove(0,i+6);

							foreach(ClassPopupWnd cp in ClassLib.szAryPopupText)
								if( szLinkText == cp.szSelectedText ) cPW = cp;

							szReturnStr += cPW.szPopupText;
							szReturnStr += "\">" + szLinkText;
							szReturnStr += "</p>";
							szReturnStr += "</c>";
							szReturnStr += "</u>";

						}

						idx_Popup ++;
						bIsTags = true;
					}
					#endregion PopupText

					#region SoundText
					string szSoundText;
					szSoundText = string.Format(c_Rtf_SoundText,idx_Color_SoundText);

					string szSoundTextThai;
					szSoundTextThai = string.Format(c_Rtf_SoundTextThai,idx_Color_SoundText);

					string szSoundTextEng;
					szSoundTextEng = string.Format(c_Rtf_SoundTextEng,idx_Color_SoundText);

					if( szData.StartsWith(szSoundText)	||
						szData.StartsWith(szSoundTextThai) ||
						szData.StartsWith(szSoundTextEng))
					{
						szReturnStr += "<u>";
						szReturnStr += "<c\"" + color_SoundText.R + "," + color_SoundText.G + "," + color_SoundText.B + "\">";
						szReturnStr += "<m\"";
						
						if( szData.StartsWith(szSoundText    ) ) szData = szData.Remove(0,szSoundText.Length);	 else 
						if( szData.StartsWith(szSoundTextThai) ) szData = szData.Remove(0,szSoundTextThai.Length); else 
						if( szData.StartsWith(szSoundTextEng ) ) szData = szData.Remove(0,szSoundTextEng.Length); 

						ClassSoundText cST = (ClassSoundText)ClassLib.szArySoundFile[idx_Sound];

						int nPosEnd;
						if( (nPosEnd=szData.IndexOf("ulnone")) == -1 )
						{
							szReturnStr += cST.szSoundFileName;
							szReturnStr += "\">";
							iAction = (int)eActionType.actSoundText;
						}
						else
						{
							string[] szTmp = szData.Split(arrayChar);
							int totCnt = 0;
							int i      = 0;
							foreach(string ss in szTmp)
							{
								if( ss == "ulnone" ) break;
								totCnt ++;
								i = i + ss.Length + 1;
							}
							string szLinkText = ConvertRtf2String(szData.Substring(0,i-1));
							szData = szData.Remove(0,i+6);

							foreach(ClassSoundText cm in ClassLib.szArySoundFile)
								if( szLinkText == cm.szSelectedText ) cST = cm;

							szReturnStr += cST.szSoundFileName;
							szReturnStr += "\">" + szLinkText;
							szReturnStr += "</m>";
							szReturnStr += "</c>";
							szReturnStr += "</u>";
						}

						idx_Sound ++;
						bIsTags = true;
					}
					#endregion SoundText
				}
				catch(Exception exp)
				{
					// 혹시모를 배열이 존재하지 않은 경우일수 있으므로...
					// 걍 묻어버리자...
				}

				if( szData.StartsWith(c_RtfColor) )
				{
					string[] szTmp = szData.Split(arrayChar);
					string szColorIdx = szTmp[1].Remove(0,c_RtfColor.Length-1);
					int idxColor = int.Parse(szColorIdx) - 1;
					szReturnStr += GenerateColorTag(idxColor);
					szData = szData.Remove(0,szTmp[1].Length+1);
					bIsTags = true;
				}
				bIsThai = false;
				if( szData.StartsWith(c_RtfThaiChar) )
				{
					string[] szTmp = szData.Split(arrayChar);
					string szDataTmp = szTmp[1].Remove(0,c_RtfThaiChar.Length-1);
					szDataTmp = szDataTmp.Substring(0,2);
					szReturnStr += GetThaiChar(szDataTmp);
					szData = szData.Remove(0,4);
					bIsTags = true;
					bIsThai = true;
				}
				if( szData.StartsWith(c_RtfFontSize)  ||
					szData.StartsWith(c_RtfFont) ||
					szData.StartsWith(c_RtfParagraph) ||
					szData.StartsWith(c_RtfLang) ||
					szData.StartsWith(c_RtfEndLine))
				{
					string[] szTmp = szData.Split(arrayChar);
					szData = szData.Remove(0,szTmp[1].Length+1);
					bIsTags = true;
				}

				if( szData.StartsWith(c_RtfEndString)) 
				{
					szData = szData.Remove(0,c_RtfEndString.Length);
					bIsTags = true;
				}

				if( szData.StartsWith(c_RtfEndRtf)) 
				{
					szData = szData.Remove(0,c_RtfEndRtf.Length);
					bIsTags = true;
				}

				if( szData.StartsWith(c_RtfBold) )
				{
					string[] szTmp = szData.Split(arrayChar);
					string szDataTmp = szTmp[1].Remove(0,c_RtfBold.Length-1);
					szReturnStr += szDataTmp.Length == 0 ? "<b>" : "</b>";
					szData = szData.Remove(0,szTmp[1].Length+1);
					bIsTags = true;
				}
		
				if( szData.StartsWith(c_RtfItalic))
				{
					string[] szTmp = szData.Split(arrayChar);
					string szDataTmp = szTmp[1].Remove(0,c_RtfItalic.Length-1);
					szReturnStr += szDataTmp.Length == 0 ? "<i>" : "</i>" ;
					szData = szData.Remove(0,szTmp[1].Length+1);
					bIsTags = true;
				}

				if( szData.StartsWith(c_RtfEndUnderline))
				{
					if( iAction != -1 )
					{
						if( iAction == (int)eActionType.actJumpPage)	szReturnStr += "</j>";
						if( iAction == (int)eActionType.actPopupText)	szReturnStr += "</p>";
						if( iAction == (int)eActionType.actSoundText)	szReturnStr += "</m>";

						szReturnStr += "</c>";
						szReturnStr += "</u>";

						szData = szData.Remove(0,c_RtfEndUnderline.Length);
						iAction = -1;
					}
					bIsTags = true;
				}

				if( szData.StartsWith(c_RtfUnderline))
				{
					string[] szTmp = szData.Split(arrayChar);
					string szDataTmp = szTmp[1].Remove(0,c_RtfUnderline.Length-1);
					szReturnStr += szDataTmp.Length == 0 ? "<u>" : "</u>" ;
					szData = szData.Remove(0,szTmp[1].Length+1);
					bIsTags = true;
				}

				if( szData.StartsWith(c_RtfStrikeout))
				{
					string[] szTmp = szData.Split(arrayChar);
					string szDataTmp = szTmp[1].Remove(0,c_RtfStrikeout.Length-1);
					szReturnStr += szDataTmp.Length == 0 ? "<s>" : "</s>" ;
					szData = szData.Remove(0,szTmp[1].Length+1);
					bIsTags = true;
				}

				if( szData.StartsWith(c_RtfTab))
				{
					szReturnStr += szTabString;
					szData = szData.Remove(0,c_RtfTab.Length);
					
					bIsTags = true;
				}		

				if( szData.StartsWith(c_RtfLeftDblQuote) ||	szData.StartsWith(c_RtfRightDblQuote) )
				{
					szReturnStr += "\"";
					szData = szData.Remove(0,c_RtfLeftDblQuote.Length);
					
					bIsTags = true;
				}			

				if( szData.StartsWith(c_RtfBraceLeft) )
				{
					szReturnStr += "{";
					szData = szData.Remove(0,c_RtfBraceLeft.Length);
					
					bIsTags = true;
				}	

				if( szData.StartsWith(c_RtfBraceRight) )
				{
					szReturnStr += "}";
					szData = szData.Remove(0,c_RtfBraceRight.Length);
					
					bIsTags = true;
				}	
				if( szData.StartsWith(c_RtfLine) )
				{
					szReturnStr += "\r\n";
					szData = szData.Remove(0,c_RtfLine.Length);
					bIsTags = true;
				}	
				if( szData.Length > 0 && !szData.StartsWith(@"\"))
				{
					// 굴러가는 String 중에서 딱 하나가 찾는 String과 연속이되었을 경우
					// 이 코드에서 공백 하나를 없애준다.
					if( bIsTags &&
						szData[0] == ' ' &&
						!bIsThai )
						szData = szData.Substring(1,szData.Length-1);

					char[] spliterText = { '\\' };
					string[] splitText = szData.Split(spliterText);
					int splitLength = splitText[0].Length;
					splitText[0] = splitText[0].Replace("&","&&");
					if( splitText[0] == "" )
						szReturnStr += " ";
					else
						szReturnStr += splitText[0];
					
					szData = szData.Remove(0,splitLength);
				}
			}
			return szReturnStr;	
		}
		/// <summary>
		/// Each colour tag always begins with "&lt;/c&gt;", closing the colour written before it on
		/// the line. Example: idxColor 0 writes colorTable[0], that is RTF colour 1.
		/// </summary>
		private static string GenerateColorTag(int idxColor)
		{
			string szReturn = "</c>";
			szReturn += "<c\"";
			if( idxColor == -1 )
			{
				szReturn += Color.Black.R.ToString() + ",";
				szReturn += Color.Black.G.ToString() + ",";
				szReturn += Color.Black.B.ToString() + "\">";
			}
			else
			{
				szReturn += colorTable[idxColor].R.ToString() + ",";
				szReturn += colorTable[idxColor].G.ToString() + ",";
				szReturn += colorTable[idxColor].B.ToString() + "\">";
			}
			return szReturn;
		}
		/// <summary>
		/// 3585 is 0x0E01, the first Thai letter, and byte 0xa1 maps to it. Example: "ca" gives
		/// 0xca - 0xa1 = 41, and 3585 + 41 = 3626, which is U+0E2A.
		/// </summary>
		private static string GetThaiChar(string szChar)
		{
			szChar = szChar.Substring(0,2);
			return Convert.ToChar(3585 + (Convert.ToInt32(szChar,16)- 0xa1)).ToString();
		}
		#region 폰트 변경 관련 루틴

		/// <summary>
		/// Normalizes the RTF, then gives each line holding "\fcharset" (the font table) the new
		/// name through ChangeFontName and leaves the other lines as they are.
		/// </summary>
		public static string ChangeRtfFontName(string szRtfSource, string szFontName )
		{
			StringReader sr = new StringReader(ConvertMonoRtfToRichEditRtf(szRtfSource));
			string szLine = "";
			StringBuilder szReturnStr = new StringBuilder();
			// Each line keeps its line break, so a "\par" at a line end stays apart from the text
			// of the next line.
			while((szLine=sr.ReadLine()) != null)
			{
				if( szLine.IndexOf(c_RtfCharSet) >= 0)
					szReturnStr.Append(ChangeFontName(szLine, szFontName ));
				else
					szReturnStr.Append(szLine);
				szReturnStr.Append("\r\n");
			}
			return szReturnStr.ToString();
		}
		/// <summary>
		/// The line is split on "{" and the "{" put back between the pieces. Example:
		/// "\f0\fswiss\fcharset222 OldName;}" keeps the text up to its first space and from its
		/// first ";" on, giving "\f0\fswiss\fcharset222 NewName;}".
		/// </summary>
		private static string ChangeFontName(string szLine, string szFontName )
		{
			StringBuilder szReturnStr = new StringBuilder();
			
			char[] spliterText = { '{' };
			string[] splitText = szLine.Split(spliterText);
			for(int ii=0; ii<splitText.Length; ii++)
			{
				if( ii != 0 ) szReturnStr.Append(spliterText[0]);
				if( splitText[ii].IndexOf(c_RtfCharSet) >= 0)
				{
					char[] CharSplit = { ';' };
					string[] splitCharSet = splitText[ii].Split(CharSplit);
					string szRemainText = splitText[ii].Remove(0,splitCharSet[0].Length);
					char[] SubCharSplit = { ' ' };
					string[] splitSubCharSet = splitText[ii].Split(SubCharSplit);
					szReturnStr.Append(splitSubCharSet[0] + " ").Append(szFontName).Append(szRemainText);
				}
				else
					szReturnStr.Append(splitText[ii]);
			}
			return szReturnStr.ToString();
		}

		#endregion 폰트 변경 관련 루틴

		#region 폰트 사이즈 변경 관련 루틴

		/// <summary>
		/// Normalizes the RTF and changes the first "\fs" of each line that has one.
		/// </summary>
		public static string ChangeRtfFontSize(string szRtfSource, int iFontSize)
		{
			StringReader sr = new StringReader(ConvertMonoRtfToRichEditRtf(szRtfSource));
			string szLine = "";
			StringBuilder szReturnStr = new StringBuilder();
			while((szLine=sr.ReadLine()) != null)
			{
				if( szLine.IndexOf(c_RtfFontSize) >= 0)
					szReturnStr.Append(ChangeFontSize(szLine,iFontSize));
				else
					szReturnStr.Append(szLine);
				// A line that starts with a NUL character gets no line break after it; empty lines
				// and all other lines get "\r\n".
				if(szLine.Length == 0 || szLine[0] != 0) szReturnStr.Append("\r\n");
			}
			return szReturnStr.ToString();
		}

		// " 어쩌고저쩌고 \fs20 어쩌고저쩌고" --> " 어쩌고저쩌고 \fs24 어쩌고저쩌고" (iFontSize 12)
		private static string ChangeFontSize(string szLine, int iFontSize)
		{
			// Only the first "\fs" of the line changes: the rest is appended whole. The value is
			// twice iFontSize because RTF gives font sizes in half points.
			StringBuilder szReturnStr = new StringBuilder();

			int idx;

			idx = szLine.IndexOf(c_RtfFontSize);
			szReturnStr.Append(szLine.Substring(0,idx));	// 전체문장에서 "FS" 이전까지 문장이 return String에 들어간다.
			szLine = szLine.Remove(0,idx);					// 전체문장에서 "FS" 이전까지 문장을 지운다.
			if( szLine.StartsWith(@"\\") )
				szReturnStr.Append("");
			else
			{
				szReturnStr.Append(szLine.Substring(0,c_RtfFontSize.Length));	// 전체문장에서 "FS" 문장이 return String에 들어간다.
				szLine = szLine.Remove(0,c_RtfFontSize.Length);					// 전체문장에서 "FS" 문장이 제거된다.
			
				char[] arrayChar = {'\\',' ','{'};
				// The old number is the text up to the next backslash, space or "{", as "20" in
				// "\fs20\lang".
				string[] szTmp = szLine.Split(arrayChar);
				szReturnStr.Append(Convert.ToString(iFontSize*2));				// 새로 입력받은 폰트값 'T' --> 
				szLine = szLine.Remove(0,szTmp[0].Length);
				szReturnStr.Append(szLine);						// 나머지 문장 T 
			}
			return szReturnStr.ToString();
		}
		#endregion 폰트 사이즈 변경 관련 코드

		/// <summary>
		/// Splits on backslashes and keeps, of each piece, the text after its first space; a piece
		/// with no space counts as a control word and is dropped. Example: " Next\cf0" gives
		/// "Next". A piece starting with "'" gives one Thai character plus what follows its two hex
		/// digits.
		/// </summary>
		private static string ConvertRtf2String(string szRtf)
		{
			StringBuilder szReturnStr = new StringBuilder();
			int nPos;

			char[] spliterText = { '\\' };
			string[] splitText = szRtf.Split(spliterText);
			foreach(string szWord in splitText)
			{
				if( szWord.StartsWith("'") )
				{
					szReturnStr.Append(GetThaiChar(szWord.Remove(0,1)));
					if( szWord.Length > 3 ) szReturnStr.Append(szWord.Remove(0,3));
				}
				else if( (nPos=szWord.IndexOf(" ")) >= 0 )
					szReturnStr.Append(szWord.Remove(0,nPos+1));
			}
			return szReturnStr.ToString();
		}

		#region 이미지 삭제 관련 코드
		/// <summary>
		/// Each "{\pict\" is cut out up to and including the first "}" after it, and the text
		/// around it is kept. Example: "a{\pict\wmetafile8 0102}b" gives "ab".
		/// </summary>
		public static string DeleteAllImageFromRTF(string szText)
		{
			szText = ConvertMonoRtfToRichEditRtf(szText);
			// Image가 아닌부분을 찾는다.
			// 못찾으면 전체문장을 return 하면된다.
			int idx;
			StringBuilder	szReturnStr = new StringBuilder();

			while( (idx = szText.IndexOf(c_RtfPicture) ) >= 0 )
			{
				szReturnStr.Append(szText.Substring(0,idx));	// RTF_Picture String전까지 Text
				szText = szText.Remove(0,idx);					// Image TEXT
				idx = szText.IndexOf(c_RtfEndString);
				szText = szText.Remove(0,idx+1);
			}
			szReturnStr.Append(szText.Substring(0));			// 나머지 text

			return szReturnStr.ToString();
		}
		/// <summary>
		/// Removes only the picture at zero-based position iOrder and keeps the others whole; with
		/// iOrder past the last picture, the text keeps every picture.
		/// </summary>
		public static string DeleteImageFromRTF(string szText, int iOrder)
		{
			szText = ConvertMonoRtfToRichEditRtf(szText);
			// Image를 지우는 루틴
			int idx;
			StringBuilder	szReturnStr = new StringBuilder();
			int	iImageCnt = 0;

			while( (idx = szText.IndexOf(c_RtfPicture) ) >= 0 )
			{
				szReturnStr.Append(szText.Substring(0,idx));	// RTF_Picture String전까지 Text
				szText = szText.Remove(0,idx);					// Image TEXT
				idx = szText.IndexOf(c_RtfEndString);
				if( iImageCnt != iOrder )
				{
					szReturnStr.Append(szText.Substring(0,idx+1));
					szText = szText.Remove(0,idx+1);
				}
				else
					szText = szText.Remove(0,idx+1);
				iImageCnt ++;
			}
			szReturnStr.Append(szText.Substring(0));			// 나머지 text

			return szReturnStr.ToString();
		}
		#endregion 이미지 삭제 관련 코드

		#region TagChange
		public static string ChangeRtf_DelAllJumpPage(string szText)
		{
			string szTmp = ConvertMonoRtfToRichEditRtf(szText);
			string szDelLine1 = string.Format(c_Rtf_DelLine,idx_Color_JumpPage,0);
			string szDelLine2 = string.Format(c_Rtf_DelLine,idx_Color_JumpPage,1);
			string szDelLine3 = string.Format(c_Rtf_DelLine,idx_Color_JumpPage,2);
			szTmp = szTmp.Replace(szDelLine1,c_RtfEndLine);
			szTmp = szTmp.Replace(szDelLine2,c_RtfEndLine);
			szTmp = szTmp.Replace(szDelLine3,c_RtfEndLine);


			return szTmp;
		}
		#endregion TagChange
	}
}
