/*
 * Declares two paths for a configuration file and P/Invoke imports from PrivateINI.DLL that read
 * and write integer and string values, addressed by tag and key, in a named file.
 */
using System.Runtime.InteropServices;
using System.Text;

public class Globals
{
	public const string ULTRA_CFG_FILE = @"\OnBoard Flash\Ultra.cfg";
	public const string TEMP_CFG_FILE = @"\Temp\Ultra.cfg";
	[DllImport("PrivateINI.DLL")]
	public static extern int PxrGetInt(string szTag, string szKey, int nDefault, ref int pnReturn, string File);

	[DllImport("PrivateINI.DLL")]
	public static extern int PxrGetStr(string szTag, string szKey, string szDefault, StringBuilder szReturn, int nReturnLen, string File);

	[DllImport("PrivateINI.DLL")]
	public static extern int PxrWriteInt(string szTag, string szKey, int nValue, string File);

	[DllImport("PrivateINI.DLL")]
	public static extern int PxrWriteStr(string szTag, string szKey, string szValue, string File);
}
