/*
 * Wraps evcUltra.dll so callers can read and set the keypad shift mode as an enum, and can lock or
 * unlock the configuration menu with a bool that is sent as 1 or 0.
 */
using System.Runtime.InteropServices;

namespace Ultra
{
	public class Keypad
	{
		[DllImport("evcUltra.dll", EntryPoint = "GetKeypadShiftMode")]
		internal static extern int GetKeypadShiftMode();
		[DllImport("evcUltra.dll", EntryPoint = "SetKeypadShiftMode")]
		internal static extern void SetKeypadShiftMode(int nShiftMode);
		[DllImport("evcUltra.dll", EntryPoint = "LockCfgMenu")]
		internal static extern void evcLockCfgMenu(int fLockMenu);

		public enum eKSM_LEVEL : int
		{
			KSM_NORMAL = 1,
			KSM_FUNCTION = 2,
			KSM_LOWERALPHA = 3,
			KSM_UPPERALPHA = 4
		}

		public eKSM_LEVEL ShiftMode
		{
			get
			{
				// The native int is cast without a range check, so a result outside 1 to 4 yields
				// an unnamed enum value.
				return (eKSM_LEVEL)GetKeypadShiftMode();
			}
			set
			{
				SetKeypadShiftMode((int)value);
			}
		}

		public void LockCfgMenu(bool fLock)
		{
			int fLockInt;
			if (fLock)
				fLockInt = 1;
			else
				fLockInt = 0;
			evcLockCfgMenu(fLockInt);
		}
	}
}
