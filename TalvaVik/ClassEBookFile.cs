using System.Drawing;
using System.Collections;

namespace TalvaVik
{
	/// <summary>
	/// ทำหน้าที่เก็บข้อมูล eBook และ ข้อมูลหน้าจอ eBook
	/// </summary>
	public class ClassEBookFile
	{
		/// <summary>
		/// ข้อมูลหนังสือ
		/// </summary>
		public EBookProperty eBookProp;

		/// <summary>
		/// ข้อมูลจำนวนหน้าทั้งหมด
		/// </summary>
		public int iTotalPage;

		/// <summary>
		/// ข้อมูลหน้าปัจจุบัน
		/// </summary>
		public int iCurrentPage;

		/// <summary>
		/// ข้อมูลหน้าหนังสือ
		/// </summary>
		public ArrayList arPageProp;

		/// <summary>
		/// The book's font. The size is kept separately in eBookFontSize.
		/// </summary>
		public Font eBookFont;					//Font
		public int eBookFontSize;				//ขนาด Font

		public ClassEBookFile()
		{
		}
	}
}
