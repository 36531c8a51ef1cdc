/*
 * Holds the serializable data of an e-book: book metadata in EBookProperty, per-page text, sound
 * and image settings in ClassPageProperty, and small pairs that tie a selected text span to a jump
 * page, popup text, sound file or image. All types carry [Serializable], and EBookFileBinder lists
 * each of them so that a saved book can be read back.
 */
using System;
using System.Collections;

namespace TalvaVik
{
	/// <summary>
	/// Summary description for EBookProperty.
	/// </summary>
	[Serializable]
	public class EBookProperty
	{
		#region Public Property

		public string szTitle;

		public string szCategory1;
		public string szCategory2;

		public string szAuthor;
		public string szISDN;
		public string szEISDN;

		public string szCopyRight;
		public string szAward;
		public string szPublisher;
		public string szCreateYear;

		public string szTranslator;
		public string szKey;
		public string szBrief;

		public string szFileName;

		public string szFontName;
		public string szFontSize;

		#endregion
		/// <summary>
		/// Sets every string field to "" rather than null, so later comparisons and concatenations
		/// need no null checks; until this is called the fields are null, since no constructor sets
		/// them.
		/// </summary>
		public void ClearProperty()
		{
			szTitle = szCategory1 = szCategory2 = "";

			szAuthor = szISDN = szEISDN = szCopyRight = szAward = szPublisher = "";

			szCreateYear = szTranslator = szKey = szBrief = szFileName = "";
			szFontName = szFontSize = "";
		}
	}

	/// <summary>
	/// ข้อมูลหน้าหนังสือแต่ละหน้า
	/// </summary>
	
	[Serializable]
	public class ClassPageProperty
	{
		#region Public Property

		public string szTitle;

		public bool bPlaySound;
		public string szSoundFileName;

		public string szImageFileName;

		/// <summary>
		/// Each page object gets its own four empty lists at construction, so pages never share a
		/// list; the lists are untyped, so items must be cast when read.
		/// </summary>
		public System.Collections.ArrayList szAryJumpPage = new ArrayList();
		public System.Collections.ArrayList szAryPopupText = new ArrayList();
		public System.Collections.ArrayList szArySoundFile = new ArrayList();
		public System.Collections.ArrayList szAryImageFile = new ArrayList();

		public string szPageData;
		public string szPageRtf;

		#endregion
	}


	[Serializable]
	public class ClassJumpPage
	{
		public string szSelectedText;
		public string szJumpPage;

		/// <summary>
		/// The constructors of these link classes store the given strings as is, without checking
		/// for null or empty values.
		/// </summary>
		public ClassJumpPage(string szSelectedText, string szJumpPage)
		{
			this.szSelectedText = szSelectedText;
			this.szJumpPage = szJumpPage;
		}
	}

	[Serializable]
	public class ClassPopupWnd
	{
		public string szSelectedText;
		public string szPopupText;

		public ClassPopupWnd(string szSelectedText, string szPopupText)
		{
			this.szSelectedText = szSelectedText;
			this.szPopupText = szPopupText;
		}
	}

	[Serializable]
	public class ClassSoundText
	{
		public string szSelectedText;
		public string szSoundFileName;

		public ClassSoundText(string szSelectedText, string szSoundFileName)
		{
			this.szSelectedText = szSelectedText;
			this.szSoundFileName = szSoundFileName;
		}
	}

	[Serializable]
	public class ClassImage
	{
		public string szImageFileName;

		public ClassImage(string szImageFileName)
		{
			this.szImageFileName = szImageFileName;
		}
	}

}
