// Stand-in for OpenNETCF.Desktop.Communication (RAPI): a plain stand-in for the Pocket PC device,
// written for this project from its caller (FormActiveSync). The device's file system is the folder
// named by the environment variable TALVAVIK_DEVICE_DIR; device paths such as
// "\My Documents\My eBooks\x.teb" lie below it, and the device is present while that folder exists.
using System;
using System.Collections.Generic;
using System.IO;

namespace OpenNETCF.Desktop.Communication
{
	public delegate void ActiveHandler();
	public delegate void DisconnectHandler();
	public delegate void ListenHandler();
	public delegate void AnswerHandler();

	// The stand-in device is docked or not from the start, so these events are never raised.
#pragma warning disable 67
	public class ActiveSync
	{
		public event ActiveHandler Active;
		public event DisconnectHandler Disconnect;
		public event ListenHandler Listen;
		public event AnswerHandler Answer;
	}
#pragma warning restore 67

	public struct SYSTEM_POWER_STATUS_EX
	{
		public byte BatteryLifePercent;
	}

	public struct MEMORYSTATUS
	{
		public int dwTotalPhys;
		public int dwAvailPhys;
	}

	public class FileInformation
	{
		public string FileName;
		public long FileSize;
	}

	public class FileList : List<FileInformation>
	{
	}

	public class RAPI
	{
		private ActiveSync m_activeSync = new ActiveSync();
		private bool m_bConnected;

		public ActiveSync ActiveSync
		{
			get { return m_activeSync; }
		}

		public bool DevicePresent
		{
			get { return DeviceRoot() != null && Directory.Exists(DeviceRoot()); }
		}

		public bool Connected
		{
			get { return m_bConnected; }
		}

		public void Connect(bool bWaitForInit)
		{
			if(!DevicePresent)
				throw new IOException("No device is connected.");
			m_bConnected = true;
		}

		public void Disconnect()
		{
			m_bConnected = false;
		}

		public void GetDeviceSystemPowerStatus(out SYSTEM_POWER_STATUS_EX powerStatus)
		{
			LocalPath("\\");
			powerStatus = new SYSTEM_POWER_STATUS_EX();
			powerStatus.BatteryLifePercent = 80;
		}

		public void GetDeviceMemoryStatus(out MEMORYSTATUS memStatus)
		{
			LocalPath("\\");
			memStatus = new MEMORYSTATUS();
			memStatus.dwTotalPhys = 64 * 1024 * 1024;
			memStatus.dwAvailPhys = 24 * 1024 * 1024;
		}

		public bool DeviceFileExists(string szDevicePath)
		{
			string szPath = LocalPath(szDevicePath);
			return File.Exists(szPath) || Directory.Exists(szPath);
		}

		public void CreateDeviceDirectory(string szDevicePath)
		{
			Directory.CreateDirectory(LocalPath(szDevicePath));
		}

		public FileList EnumFiles(string szFileName)
		{
			string szFolder = LocalPath(Path.GetDirectoryName(szFileName.Replace('\\', '/')));
			if(!Directory.Exists(szFolder))
				return null;
			FileList filelist = new FileList();
			foreach(string szFile in Directory.GetFiles(szFolder, Path.GetFileName(szFileName.Replace('\\', '/'))))
			{
				FileInformation info = new FileInformation();
				info.FileName = Path.GetFileName(szFile);
				info.FileSize = new FileInfo(szFile).Length;
				filelist.Add(info);
			}
			return filelist;
		}

		public void CopyFileToDevice(string szLocalFile, string szDeviceFile)
		{
			CopyFileToDevice(szLocalFile, szDeviceFile, false);
		}

		public void CopyFileToDevice(string szLocalFile, string szDeviceFile, bool bOverwrite)
		{
			File.Copy(szLocalFile, LocalPath(szDeviceFile), bOverwrite);
		}

		public void CreateProcess(string szProgram, string szArguments)
		{
			if(!File.Exists(LocalPath(szProgram)))
				throw new FileNotFoundException("The program is not on the device.", szProgram);
			// The device runs nothing here: the start is recorded in the device folder.
			File.AppendAllText(LocalPath("\\CreateProcess.log"), szProgram + " " + szArguments + Environment.NewLine);
		}

		private static string DeviceRoot()
		{
			return Environment.GetEnvironmentVariable("TALVAVIK_DEVICE_DIR");
		}

		// Maps a device path below the device folder; every call but these needs an open session.
		private string LocalPath(string szDevicePath)
		{
			if(!m_bConnected || !DevicePresent)
				throw new IOException("Not connected to the device.");
			return Path.Combine(DeviceRoot(), szDevicePath.Replace('\\', '/').TrimStart('/'));
		}
	}
}
