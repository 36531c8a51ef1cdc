using System;
using System.Runtime.Serialization;
using System.Collections;

namespace TalvaVik
{
	/// <summary>
	/// เป็น Class ที่บรรจุ File Format ของตัว PLK
	/// </summary>
	
	[Serializable]
	public class EBookFileFormat : ISerializable
	{
		public EBookProperty eBookProp;							//File Information และอื่นๆ

		public int iTotalPage;
		public string szFontName;
		public int iFontSize;
		public System.Collections.ArrayList aryPageProp = new ArrayList();

		/// <summary>
		/// Copies the page objects into a new list. Every element must be a ClassPageProperty, or
		/// the foreach cast throws. The other fields start empty, with iFontSize at 10.
		/// </summary>
		public EBookFileFormat(ArrayList aryPage)
		{
			eBookProp = null;
			iTotalPage = 0;
			szFontName = "";
			iFontSize = 10;

			foreach (ClassPageProperty pageProp in aryPage)
			{
				//Add To aryPageProp
				aryPageProp.Add(pageProp);
			}
		}

		#region ISerializable Members
		/// <summary>
		/// Deserialization constructor. The key names must match those written in GetObjectData, or
		/// saved books no longer load.
		/// </summary>
		public EBookFileFormat(SerializationInfo info, StreamingContext ctxt)
		{
			eBookProp = (EBookProperty)info.GetValue("Property", typeof(EBookProperty));
			iTotalPage = info.GetInt32("TotalPage");
			szFontName = info.GetString("FontName");
			iFontSize = info.GetInt32("FontSize");
			aryPageProp = (ArrayList)info.GetValue("PageProp", typeof(ArrayList));
		}

		public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
		{
			info.AddValue("Property", eBookProp, typeof(EBookProperty));
			info.AddValue("TotalPage", this.iTotalPage);
			info.AddValue("FontName", this.szFontName);
			info.AddValue("FontSize", this.iFontSize);
			info.AddValue("PageProp", this.aryPageProp, typeof(ArrayList));
		}
		#endregion


	}

	/// <summary>
	/// Lets a book file (.ped) bring back only the classes that a book is written with, so that a
	/// file from someone else cannot make objects of any other type while it is read.
	/// </summary>
	public class EBookFileBinder : SerializationBinder
	{
		static Type[] aryBookType = { typeof(EBookFileFormat), typeof(EBookProperty), typeof(ClassPageProperty),
			typeof(ClassJumpPage), typeof(ClassPopupWnd), typeof(ClassSoundText), typeof(ClassImage), typeof(ArrayList) };

		public override Type BindToType(string assemblyName, string typeName)
		{
			foreach (Type type in aryBookType)
			{
				if (type.FullName == typeName) return type;
			}
			throw new SerializationException("Not a type of a book file : " + typeName);
		}
	}

}
