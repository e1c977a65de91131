using System.IO;
using System.Runtime.InteropServices;
using Xunit;

// The stand-ins keep one state a process: the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ultra.Tests
{
	// The stand-ins read their settings with native getenv, which only libc's setenv reaches.
	internal static class Native
	{
		[DllImport("libc.so.6", EntryPoint = "setenv")]
		private static extern int setenv(string szName, string szValue, int fOverwrite);
		[DllImport("libc.so.6", EntryPoint = "unsetenv")]
		private static extern int unsetenv(string szName);

		public static void SetEnv(string szName, string szValue)
		{
			// A null value removes the variable. Otherwise the last argument of 1 replaces any
			// value already set.
			if (szValue == null)
				unsetenv(szName);
			else
				setenv(szName, szValue, 1);
		}

		// A new empty file in a new temporary folder.
		public static string TempFile(string szName, string szText = "")
		{
			string szPath = Path.Combine(Directory.CreateTempSubdirectory().FullName, szName);
			File.WriteAllText(szPath, szText);
			return szPath;
		}

		// Points the printer at a new empty paper file and returns its path.
		public static string NewPaper()
		{
			string szPaper = TempFile("paper.txt");
			// Each test gets a fresh paper file, so a read sees only that test's output.
			SetEnv("ULTRA_PRINTER", szPaper);
			return szPaper;
		}
	}
}
