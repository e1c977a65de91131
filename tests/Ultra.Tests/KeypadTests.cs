/*
 * Checks that the keypad shift mode reads back each value set, and that locking then unlocking the
 * configuration menu runs without throwing.
 */
using Xunit;

namespace Ultra.Tests
{
	public class KeypadTests
	{
		[Fact]
		public void ShiftModeIsKeptAndConfigMenuLocks()
		{
			Keypad keypad = new Keypad();

			keypad.ShiftMode = Keypad.eKSM_LEVEL.KSM_UPPERALPHA;
			Assert.Equal(Keypad.eKSM_LEVEL.KSM_UPPERALPHA, keypad.ShiftMode);
			keypad.ShiftMode = Keypad.eKSM_LEVEL.KSM_NORMAL;
			Assert.Equal(Keypad.eKSM_LEVEL.KSM_NORMAL, keypad.ShiftMode);
			keypad.LockCfgMenu(true);
			keypad.LockCfgMenu(false);
		}
	}
}
