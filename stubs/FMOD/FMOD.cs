// Stand-in for the FMOD Ex C# wrapper and its native sound library: there is no sound device here,
// so a "played" sound only gets a channel. Written for this project from its callers (FormMain);
// FMOD/ holds the wrapper's own VERSION and REVERB_FLAGS.

namespace FMOD
{
	public enum RESULT
	{
		OK,
		ERR_FILE_NOTFOUND,
		ERR_INVALID_HANDLE,
		ERR_INVALID_PARAM
	}

	[global::System.Flags]
	public enum MODE : uint
	{
		_2D = 0x00000008,
		SOFTWARE = 0x00000040
	}

	public enum INITFLAG : uint
	{
		NORMAL = 0x00000000
	}

	public enum CHANNELINDEX : int
	{
		FREE = -1
	}

	public class Error
	{
		public static string String(RESULT result)
		{
			switch (result)
			{
				case RESULT.OK: return "No errors.";
				case RESULT.ERR_FILE_NOTFOUND: return "File not found.";
				case RESULT.ERR_INVALID_HANDLE: return "An invalid object handle was used.";
				case RESULT.ERR_INVALID_PARAM: return "An invalid parameter was passed to this function.";
				default: return "Unknown error.";
			}
		}
	}

	public class Factory
	{
		public static RESULT System_Create(ref System system)
		{
			system = new System();
			return RESULT.OK;
		}
	}

	public class System
	{
		public RESULT init(int iMaxChannels, INITFLAG flags, global::System.IntPtr ptrExtraDriverData)
		{
			return RESULT.OK;
		}

		public RESULT close()
		{
			return RESULT.OK;
		}

		public RESULT createStream(string szName, MODE mode, ref Sound sound)
		{
			// A relative name is opened from the current folder; Mono finds "book\a.wav" only as a full path.
			if (szName == null || !global::System.IO.File.Exists(global::System.IO.Path.GetFullPath(szName)))
				return RESULT.ERR_FILE_NOTFOUND;
			sound = new Sound();
			return RESULT.OK;
		}

		public RESULT playSound(CHANNELINDEX channelIndex, Sound sound, bool bPaused, ref Channel channel)
		{
			if (sound == null)
				return RESULT.ERR_INVALID_PARAM;
			if (sound.bReleased)
				return RESULT.ERR_INVALID_HANDLE;
			channel = new Channel();
			return RESULT.OK;
		}
	}

	public class Sound
	{
		internal bool bReleased;

		public RESULT release()
		{
			bReleased = true;
			return RESULT.OK;
		}
	}

	public class Channel
	{
		public RESULT stop()
		{
			return RESULT.OK;
		}
	}
}
