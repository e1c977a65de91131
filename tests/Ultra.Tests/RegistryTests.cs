/*
 * Checks that the application name and version set on Version read back, and that setting the name
 * UltraClass leaves the earlier name. It also checks that string, integer and boolean values
 * stored with WinRegCE read back, while a missing value returns false and leaves the caller's
 * variable untouched.
 */
using Ultra.Registry;
using Xunit;

namespace Ultra.Tests
{
	public class RegistryTests
	{
		[Fact]
		public void AppNameAndVersionAreRegistered()
		{
			Version version = new Version();

			version.AppName = "Inventory";
			version.AppVersion = "2.1";

			Assert.Equal("Inventory", version.AppName);
			Assert.Equal("2.1", version.AppVersion);
		}

		[Fact]
		public void UltraClassLeavesAppNameAsItWas()
		{
			Version version = new Version();
			version.AppName = "Before";

			version.AppName = "UltraClass";

			Assert.Equal("Before", version.AppName);
		}

		[Fact]
		public void ValuesComeBackAsSet()
		{
			WinRegCE reg = new WinRegCE();
			string szValue = "";
			int nValue = 0;
			bool fValue = false;

			Assert.True(reg.SetValue("Settings", "Port", "COM3"));
			Assert.True(reg.SetValue("Settings", "Baud", 19200));
			Assert.True(reg.SetValue("Settings", "Beep", true));

			// The lower-case section name still finds the value stored under Settings, so section
			// lookup ignores case.
			Assert.True(reg.GetValue("settings", "Port", ref szValue));
			Assert.True(reg.GetValue("Settings", "Baud", ref nValue));
			Assert.True(reg.GetValue("Settings", "Beep", ref fValue));
			Assert.Equal("COM3", szValue);
			Assert.Equal(19200, nValue);
			Assert.True(fValue);
		}

		[Fact]
		public void MissingValueLeavesTheVariable()
		{
			WinRegCE reg = new WinRegCE();
			string szValue = "kept";
			int nValue = 7;
			bool fValue = true;

			// Each overload returns false for the absent section.
			Assert.False(reg.GetValue("Missing", "Value", ref szValue));
			Assert.False(reg.GetValue("Missing", "Value", ref nValue));
			Assert.False(reg.GetValue("Missing", "Value", ref fValue));
			Assert.Equal("kept", szValue);
			Assert.Equal(7, nValue);
			Assert.True(fValue);
		}
	}
}
