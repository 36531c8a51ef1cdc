using System;
using System.IO;
using System.Reflection;

namespace TalvaVik.Tests
{
	/// <summary>
	/// Runs this assembly's tests with the xunit console runner inside this process. The runner's
	/// arguments are passed in code, so the process has no command-line arguments of its own: FormMain
	/// reads them as a book to open, as the program does when it is started with one.
	/// </summary>
	public static class TestRunner
	{
		[STAThread]
		public static int Main()
		{
			string szDir = Path.GetDirectoryName(typeof(TestRunner).Assembly.Location);
			// Mono keeps HKLM and HKCR in a folder; the tests get a new one of their own, so that no
			// key of this machine, or of an earlier run, changes what the program does.
			string szRegistry = Path.Combine(Path.GetTempPath(), "TalvaVikTestRegistry" + Guid.NewGuid().ToString("N"));
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", szRegistry);
			Assembly console = Assembly.LoadFrom(Path.Combine(szDir, "xunit.console.exe"));
			MethodInfo main = console.EntryPoint;
			int iResult = (int)main.Invoke(null, new object[] { new[] { typeof(TestRunner).Assembly.Location, "-noshadow", "-appdomains", "denied" } });
			if (Directory.Exists(szRegistry)) Directory.Delete(szRegistry, true);
			// Mono's finalizer of a form that was shown with an owner fails at shutdown; the results are in.
			Environment.Exit(iResult);
			return iResult;
		}
	}
}
