/*
 * Declares the User32 SendMessage import and the EM_LINEINDEX edit-control message, which returns
 * the character index where a line starts.
 */
using System;
using System.Runtime.InteropServices;//DllImport

namespace TalvaVik
{
	/// <summary>
	/// Summary description for Win32.
	/// </summary>
	public class Win32
	{
		public Win32()
		{
		}

		public const int EM_LINEINDEX = 0xBB;

		[DllImport ("User32.Dll", EntryPoint = "SendMessage")]
		public static extern int SendMessage(System.IntPtr hWnd, int Msg, int wParam, int lParam);
	}
}
