/*
 * Static helpers and process-wide state: default and current book settings, registration-code
 * handling, rewriting of file paths inside page markup, and Windows file-type association.
 * GetSerialHardDisk builds a device code from a native library and appends a checksum from
 * CalcCheckSum. GetKeyCodeRegCode reads a product's key and registration codes from the registry.
 * CheckNorvoroRegisterSoftware compares a given registration code with the one
 * GenerateRegisterCode derives from the product, key and device codes.
 */
using System;
using System.IO;
using System.Drawing;
using System.Runtime.InteropServices;

using Microsoft.Win32;

namespace TalvaVik
{
	/// <summary>
	/// Summary description for ClassLib.
	/// </summary>
	public class ClassLib
	{
		public static string szProductCode = "0000-0000-0101";

		public static bool bShowSplash;
		public static int iTotalRecentFiles;

		public static string szBookDefaultFontName = "Microsoft Sans Serif";
		public static int iBookDefaultFontSize = 10;
		public static int iBookDefaultFontColor = 0;

		public static Color clBkWordEditor;
		public static Color clBkPageProperty;
		public static Color clBkBookProperty;

		public static string szBookFontName;
		public static int iBookFontSize;

		public static string szFilePath;
		public static int iCurrentPage;
		public static int iTotalPage;

		/// <summary>
		/// One shared instance of each list for the whole process, unlike the per-page lists in
		/// ClassPageProperty.
		/// </summary>
		public static System.Collections.ArrayList szAryJumpPage = new System.Collections.ArrayList();
		public static System.Collections.ArrayList szAryPopupText = new System.Collections.ArrayList();
		public static System.Collections.ArrayList szArySoundFile = new System.Collections.ArrayList();
		public static System.Collections.ArrayList szAryImageFile = new System.Collections.ArrayList();

		[DllImport("THSRegister.dll")]
		public static extern string GetDeviceCode();

		[DllImport("THSRegister.dll")]
		public static extern string GetDeviceCodeExternalHardDisk_CurrentDrive();
	
		[DllImport("THSRegister.dll")]
		public static extern int CheckThaiSoftwareSerialNumber(string szKeyCode,
															   string szDeviceCode,
															   string szRegCode,
															   string szProductCode);

		/// <summary>
		/// Runs two passes, first over `&lt;m"` tags and then over `&lt;x"` tags, replacing the
		/// path between the opening quote and `"&gt;` with szPath, a backslash and the file name
		/// only. For example `&lt;m"C:\a\pic.bmp"&gt;` with szPath "D:\book" becomes
		/// `&lt;m"D:\book\pic.bmp"&gt;`. Each opener must have a later `"&gt;`; otherwise IndexOf
		/// returns -1 and Substring throws.
		/// </summary>
		public static string ConvertPageDataToRelativePath(string szData, string szPath)
		{
			string szResult = "", szTemp = "";

			int iPos = 0;
			while ((iPos = szData.IndexOf(@"<m""")) >= 0)
			{
				szResult += szData.Substring(0, iPos + 3);
				// Drops the part already copied, so the next IndexOf finds the next tag and the
				// loop ends.
				szData = szData.Remove(0, iPos + 3);

				iPos = szData.IndexOf(@""">");
				szTemp = szData.Substring(0, iPos);
				szTemp = szPath + "\\" + System.IO.Path.GetFileName(szTemp);
				szResult += szTemp;
				// Removes text up to but not including `">`, so the closing marker is copied into
				// the result on the next round or at the end.
				szData = szData.Remove(0, iPos);
			}
			szResult += szData;

			szData = szResult;
			szResult = "";

			while ((iPos = szData.IndexOf(@"<x""")) >= 0)
			{
				szResult += szData.Substring(0, iPos + 3);
				szData = szData.Remove(0, iPos + 3);

				iPos = szData.IndexOf(@""">");
				szTemp = szData.Substring(0, iPos);
				szTemp = szPath + "\\" + System.IO.Path.GetFileName(szTemp);
				szResult += szTemp;
				szData = szData.Remove(0, iPos);
			}
			szResult += szData;

			return szResult;
		}

		/// <summary>
		/// Strips hyphens and needs exactly 10 digits, or else returns "--". The first output digit
		/// is the sum of the digits at even positions mod 10, and the second is the sum at odd
		/// positions. For "1234-5678-90": (1+3+5+7+9)%10 = 5 and (2+4+6+8+0)%10 = 0, giving "50".
		/// </summary>
		public static string CalcCheckSum(string szCode)
		{
			szCode = szCode.Replace("-", "");
			if (szCode.Length != 10)
				return "--";

			int[] iTmp = new int[10];
			char[] cTmp = new char[10];
			cTmp = szCode.ToCharArray();
			for (int i = 0; i < 10; i++)
			{
				if (Char.IsDigit(cTmp[i]))
					iTmp[i] = int.Parse(cTmp[i].ToString());
				else
					return "--";
			}
			int iCode1 = (iTmp[0] + iTmp[2] + iTmp[4] + iTmp[6] + iTmp[8]) % 10;
			int iCode2 = (iTmp[1] + iTmp[3] + iTmp[5] + iTmp[7] + iTmp[9]) % 10;

			return iCode1.ToString() + iCode2.ToString();
		}

		/// <summary>
		/// Keeps the first 11 characters of the native code, adds "1", then adds the checksum. A
		/// native code starting "1234-5678-9" gives "1234-5678-91", then CalcCheckSum("1234567891")
		/// = "51", so the result is "1234-5678-9151". Native strings shorter than 11 characters
		/// make Substring throw.
		/// </summary>
		public static string GetSerialHardDisk()
		{
			string szSerial = "";

			//OS Version  : Win Xp	= 5.1
			//				Win 2003= 5.2
			//				Win Me	= 4.90
			//				Win 98	= 4.10
			if (System.Environment.OSVersion.Version.Major == 5 && System.Environment.OSVersion.Version.Minor == 2)
			{
				szSerial = GetDeviceCodeExternalHardDisk_CurrentDrive();
				szSerial = szSerial.Substring(0, 11) + "1";
				szSerial += CalcCheckSum(szSerial);	//Add Check Sum		
				return szSerial;
			}
			else if (System.Environment.OSVersion.Version.Major == 4 && System.Environment.OSVersion.Version.Minor == 10)
			{
				return "3253-2120-6187";
			}
			else
			{
				szSerial = GetDeviceCode();
				szSerial = szSerial.Substring(0, 11) + "1";
				szSerial += CalcCheckSum(szSerial);	//Add Check Sum
				return szSerial;
			}
		}

		/// <summary>
		/// Returns -1 if any argument is "", 1 if the derived code equals szRegCode exactly, and 0
		/// otherwise. Null arguments pass the "" test and throw inside GenerateRegisterCode.
		/// </summary>
		public static int NewCheckThaiSoftwareSerialNumber(string szKeyCode,
														   string szDeviceCode,
														   string szRegCode,
														   string szProductCode)
		{
			if (szKeyCode == "" || szDeviceCode == "" || szRegCode == "" || szProductCode == "")
				return -1;
			string szRegCodeTmp = GenerateRegisterCode(szProductCode, szKeyCode, szDeviceCode);
			if (szRegCodeTmp == szRegCode)
				return 1;
			return 0;
		}

		/// <summary>
		/// Both -1 and 0 collapse to false.
		/// </summary>
		public static bool CheckNorvoroRegisterSoftware(string szKeyCode,
												       string szDeviceCode,
												       string szRegCode,
												       string szProductCode)
		{
			int iResult = NewCheckThaiSoftwareSerialNumber(szKeyCode,
														   szDeviceCode,
														   szRegCode,
														   szProductCode);
			if (iResult == 1)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Opens the product's subkey for writing. When the key is missing it returns false and
		/// leaves both ref values unchanged. A missing value gives null, and a non-string value
		/// makes the cast throw.
		/// </summary>
		public static bool GetKeyCodeRegCode(string szProductCode, ref string szKeyCode, ref string szRegCode)
		{		
			RegistryKey rkey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\PlakateBook\\Register\\" + szProductCode, true);
			if (rkey == null)
				return false;

			szKeyCode = (string)rkey.GetValue("KeyCode");
			szRegCode = (string)rkey.GetValue("RegCode");
			rkey.Close();
			return true;
		}

		/// <summary>
		/// Strips hyphens and parses each character as a digit, so any other character throws
		/// FormatException. The result length follows the key code, so device and product codes
		/// need at least as many digits. Each digit is (key + device + product) mod 10, then mixed
		/// in groups of four. Key all 1s, device all 2s and product all 0s give all 3s, then
		/// "6666-3333-6666".
		/// </summary>
		public static string GenerateRegisterCode(string szProductCode, string szKeyCode, string szDeviceCode)
		{
			char[] cProduct = szProductCode.Replace("-", "").ToCharArray();
			char[] cKey = szKeyCode.Replace("-", "").ToCharArray();
			char[] cDevice = szDeviceCode.Replace("-", "").ToCharArray();
			int[] iProduct = new int[cProduct.Length];
			int[] iKey = new int[cKey.Length];
			int[] iDevice = new int[cDevice.Length];

			for (int i = 0; i < iProduct.Length; i++)
				iProduct[i] = int.Parse(cProduct[i].ToString());
			for (int i = 0; i < iKey.Length; i++)
				iKey[i] = int.Parse(cKey[i].ToString());
			for (int i = 0; i < iDevice.Length; i++)
				iDevice[i] = int.Parse(cDevice[i].ToString());
		
			// (iKey + iDevice) mod 10
			int[] iAns = new int[cKey.Length];
			for (int i = 0; i < iAns.Length; i++)
				iAns[i] = (iKey[i] + iDevice[i]) % 10;

			// (iAns + iProduct) mod 10
			for (int i = 0; i < iAns.Length; i++)
				iAns[i] = (iAns[i] + iProduct[i]) % 10;

			// newAns = (iAns(1) + iAns(5)) mod 10
			//			(iAns(2) + iAns(6)) mod 10
			//			(iAns(3) + iAns(7)) mod 10
			//			(iAns(4) + iAns(8)) mod 10
			//			iAns(5) .. iAns(8) unchanged
			//			(iAns(n) + iAns(n - 4)) mod 10 for the rest
			int[] iNewAns = new int[iAns.Length];
			// The first four outputs read iAns[i + 4], so keys of 1 to 7 digits go out of range.
			// Outputs from index 8 on add the unmixed iAns[i - 4], not the new values.
			for (int i = 0; i < iNewAns.Length; i++)
				if (i <= 3)
					iNewAns[i] = (iAns[i] + iAns[i + 4]) % 10;
				else if (i > 3 && i < 8)
					iNewAns[i] = (iAns[i]);
				else
					iNewAns[i] = (iAns[i] + iAns[i - 4]) % 10;

			// iNewAns 4th and 8th digit = "-"
			string szResult = "";

			for (int i = 0; i < iNewAns.Length; i++)
			{
				szResult += iNewAns[i].ToString();

				if (i == 3 || i == 7)
					szResult += "-";
			}

			return szResult;
		}

		/// <summary>
		/// Gen Register Code; iKey + iDevice
		/// </summary>
		private static string GenerateRegisterCode2(string szKeyCode, string szDeviceCode)
		{
			char[] cKey = szKeyCode.Replace("-", "").ToCharArray();
			char[] cDevice = szDeviceCode.Replace("-", "").ToCharArray();
			int[] iKey = new int[cKey.Length];
			int[] iDevice = new int[cDevice.Length];
			for (int i = 0; i < iKey.Length; i++)
				iKey[i] = int.Parse(cKey[i].ToString());
			for (int i = 0; i < iDevice.Length; i++)
				iDevice[i] = int.Parse(cDevice[i].ToString());
		
			// (iKey + iDevice) mod 10
			int[] iAns = new int[cKey.Length];
			for (int i = 0; i < iAns.Length; i++)
				iAns[i] = (iKey[i] + iDevice[i]) % 10;

			// newAns = (iAns(1) + iAns(5)) mod 10
			//			(iAns(2) + iAns(6)) mod 10
			//			(iAns(3) + iAns(7)) mod 10
			//			(iAns(4) + iAns(8)) mod 10
			//			iAns(5) .. iAns(8) unchanged
			//			(iAns(n) + iAns(n - 4)) mod 10 for the rest
			int[] iNewAns = new int[iAns.Length];
			for (int i = 0; i < iNewAns.Length; i++)
				if (i <= 3)
					iNewAns[i] = (iAns[i] + iAns[i + 4]) % 10;
				else if (i > 3 && i < 8)
					iNewAns[i] = (iAns[i]);
				else
					iNewAns[i] = (iAns[i] + iAns[i - 4]) % 10;

			// iNewAns 4th and 8th digit = "-"
			string szResult = "";

			for (int i = 0; i < iNewAns.Length; i++)
			{
				szResult += iNewAns[i].ToString();

				if (i == 3 || i == 7)
					szResult += "-";
			}

			return szResult;
		}

		/// <summary>
		/// Checks whether the file type is associated.
		/// </summary>
		/// <param name="extension">
		/// The extension.
		/// </param>
		/// <returns>
		/// true if association exists, otherwise false.
		/// </returns>
		public static bool IsAssociated(string extension) {
			// Only checks that a key for the extension exists under HKEY_CLASSES_ROOT, not which
			// program it points to.
			using (RegistryKey extKey = Registry.ClassesRoot.OpenSubKey(extension, false)) {
				return (extKey != null);
			}
		}

		/// <summary>
		/// Associates the filetype.
		/// </summary>
		/// <param name="extension">
		/// The extension.
		/// </param>
		/// <param name="progID">
		/// The prog ID.
		/// </param>
		/// <param name="description">
		/// The description.
		/// </param>
		/// <param name="icon">
		/// The icon.
		/// </param>
		/// <param name="application">
		/// The application.
		/// </param>
		public static void Associate (string extension, string progID, string description, string icon, string application) {
			// Writes the extension's default value, then under the progID key the description,
			// DefaultIcon and Shell\Open\Command. The command quotes "%1" so file paths with
			// spaces arrive as one argument, but the application path is used as is.
			using (RegistryKey extKey = Registry.ClassesRoot.CreateSubKey(extension)) {
				extKey.SetValue("", progID);
			}

			// Add progId entries
			if ((progID != null) && (progID.Length > 0)) {
				using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(progID)) {
					if (description != null) {
						key.SetValue("", description);
					}
					if (icon != null) {
						using (RegistryKey iconKey = key.CreateSubKey("DefaultIcon")) {
							iconKey.SetValue("", icon);
						}
					}
					if (application != null) {
						using (RegistryKey commandKey = key.CreateSubKey(@"Shell\Open\Command")) {
							commandKey.SetValue("", application + " \"%1\"");
						}
					}
				}
			}
		}

	}
}
