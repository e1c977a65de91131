/*
 * Writes an integer and a string setting to a settings file and reads them back, then checks that
 * a key or section absent from the file yields the default passed in. xUnit builds a new class
 * instance for each test, so each test gets its own empty file.
 */
using System.IO;
using System.Text;
using Xunit;

namespace Ultra.Tests
{
	public class IniTests
	{
		private readonly string szFile = Path.Combine(Directory.CreateTempSubdirectory().FullName, "Ultra.cfg");

		[Fact]
		public void WrittenSettingsComeBack()
		{
			int nValue = 0;
			StringBuilder szValue = new StringBuilder(64);

			Assert.NotEqual(0, Globals.PxrWriteInt("Printer", "Darkness", 12, szFile));
			Assert.NotEqual(0, Globals.PxrWriteStr("Printer", "Port", "COM1", szFile));

			Globals.PxrGetInt("Printer", "Darkness", 0, ref nValue, szFile);
			Assert.Equal(12, nValue);
			// The return value is the copied length, four for COM1, and the buffer capacity is
			// passed as its size.
			Assert.Equal(4, Globals.PxrGetStr("Printer", "Port", "", szValue, szValue.Capacity, szFile));
			Assert.Equal("COM1", szValue.ToString());
		}

		[Fact]
		public void MissingKeyGivesTheDefault()
		{
			int nValue = 0;
			StringBuilder szValue = new StringBuilder(64);
			Globals.PxrWriteInt("Printer", "Darkness", 12, szFile);

			Globals.PxrGetInt("Printer", "Speed", 5, ref nValue, szFile);
			Globals.PxrGetStr("Scanner", "Port", "none", szValue, szValue.Capacity, szFile);

			Assert.Equal(5, nValue);
			Assert.Equal("none", szValue.ToString());
		}
	}
}
