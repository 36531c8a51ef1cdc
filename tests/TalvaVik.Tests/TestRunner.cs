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
			Assembly console = Assembly.LoadFrom(Path.Combine(szDir, "xunit.console.exe"));
			MethodInfo main = console.EntryPoint;
			int iResult = (int)main.Invoke(null, new object[] { new[] { typeof(TestRunner).Assembly.Location, "-noshadow", "-appdomains", "denied" } });
			// Mono's finalizer of a form that was shown with an owner fails at shutdown; the results are in.
			Environment.Exit(iResult);
			return iResult;
		}
	}
}
