/*
 * Reads and writes string, integer and boolean settings under a fixed subkey of HKEY_CURRENT_USER
 * on Windows CE by calling the registry functions in CoreDLL through P/Invoke. Each public
 * GetValue and SetValue overload runs the same sequence: RegCreateKeyEx opens the base path joined
 * with the caller's key name, one query or set call follows, then RegCloseKey releases the handle.
 * A native return code of zero counts as success and anything else becomes false. The key handle
 * and the last return code live in instance fields that every call overwrites, so calls on one
 * instance share them.
 */
#region Using Directives

using System;
using System.Runtime.InteropServices;
using System.Text;

#endregion

namespace Ultra.Registry
{
    public class WinRegCE
    {
        // Defined in winreg.h

        private enum HKEY : uint
        {
            
            HKEY_CLASSES_ROOT           = 0x80000000,
            HKEY_CURRENT_USER           = 0x80000001,
            HKEY_LOCAL_MACHINE          = 0x80000002,
            HKEY_USERS                  = 0x80000003,
            HKEY_PERFORMANCE_DATA       = 0x80000004,
            HKEY_PERFORMANCE_TEXT       = 0x80000050,
            HKEY_PERFORMANCE_NLSTEXT    = 0x80000060,
            HKEY_CURRENT_CONFIG         = 0x80000005,
        }

        private enum REGDISP : int
        {
            REG_CREATED_NEW_KEY = 1,
            REG_OPENED_EXISTING_KEY = 2,
        }

        /// <summary>
        /// REG_DWORD and REG_DWORD_LITTLE_ENDIAN share the value 4, so they compare equal.
        /// </summary>
        private enum REGTYPE
        {
            REG_NONE = 0,
            REG_SZ = 1,
            REG_EXPAND_SZ = 2,
            REG_BINARY = 3,
            REG_DWORD = 4,
            REG_DWORD_LITTLE_ENDIAN = 4,
            REG_DWORD_BIG_ENDIAN = 5,
            REG_LINK = 6,
            REG_MULTI_SZ = 7,
            REG_RESOURCE_LIST = 8,
        }

        // Registry key access
        [DllImport("CoreDLL.DLL")]
        static extern int RegCreateKeyEx(IntPtr hKey,
            String lpSubKey,
            int /* Reserved */ Reserved,
            String lpClass,
            int /* DWORD */ dwOptions,
            int /* REGSAM */ samDesired,
            IntPtr lpSecurityAttributes,
            ref IntPtr phkResult,
            ref REGDISP lpdwDisposition);
        [DllImport("CoreDLL.DLL")]
        static extern int RegCloseKey(
            IntPtr hKey);
        [DllImport("CoreDLL.DLL")]
        static extern int RegEnumKey(
            IntPtr hKey,
            int dwIndex,
            String lpName,
            int cbName);

        // Value access
        const int cbMAX = 255;
        /// <summary>
        /// The three RegQueryValueEx overloads differ only in how the data buffer is marshalled: a
        /// raw pointer, a StringBuilder for text, or a ref int for a 32-bit number. lpcbData
        /// carries the buffer size in and the written size out.
        /// </summary>
        [DllImport("CoreDLL.DLL")]
        static extern int RegQueryValueEx(
            IntPtr hKey,
            String lpValueName,
            int Res1, // reserved
            ref REGTYPE lpType,
            IntPtr iptrData,
            ref int lpcbData);
        [DllImport("CoreDLL.DLL")]
        static extern int RegQueryValueEx(
            IntPtr hKey,
            String lpValueName,
            int Res1, // reserved
            ref REGTYPE lpType,
            StringBuilder strData,
            ref int lpcbData);
        [DllImport("CoreDLL.DLL")]
        static extern int RegQueryValueEx(
            IntPtr hKey,
            String lpValueName,
            int Res1, // reserved
            ref REGTYPE lpType,
            ref int piData,
            ref int lpcbData);
        /// <summary>
        /// The U4 marshalling passes the enum as a 32-bit unsigned DWORD; as with the queries, the
        /// overloads differ only in the data parameter.
        /// </summary>
        [DllImport("CoreDLL.DLL")]
        static extern int RegSetValueEx(
            IntPtr hKey,
            String lpValueName,
            int Res1, // reserved
            [MarshalAs(UnmanagedType.U4)] REGTYPE dwType,
            ref IntPtr lpData,
            int cbData);
        [DllImport("CoreDLL.DLL")]
        static extern int RegSetValueEx(
            IntPtr hKey,
            String lpValueName,
            int Res1, // reserved
            [MarshalAs(UnmanagedType.U4)] REGTYPE dwType,
            ref int piData,
            int cbData);
        [DllImport("CoreDLL.DLL")]
        static extern int RegSetValueEx(
            IntPtr hKey,
            String lpValueName,
            int Res1, // reserved
            [MarshalAs(UnmanagedType.U4)] REGTYPE dwType,
            String strData,
            int cbData);

        // Members
        int intReturn;
        IntPtr hkeyCurrent;
        /// <summary>
        /// The uint constant 0x80000001 exceeds int.MaxValue, so unchecked reinterprets it as a
        /// negative int that IntPtr accepts; without unchecked this constant conversion would not
        /// compile.
        /// </summary>
        IntPtr hkeyHive = (IntPtr)unchecked((int)HKEY.HKEY_CURRENT_USER);
        REGDISP regdispResult;
        /// <summary>
        /// Every method appends a backslash and the caller's key name to this path, so key name
        /// Scan opens this path followed by \Scan.
        /// </summary>
        String strYDKey = "SOFTWARE\\Valnerix\\UltraScanner";

        public bool GetValue(String strKeyName, String strValueName, ref String strValue)
        {
            // RegCreateKeyEx creates the key if it is absent, so even a read leaves the key in
            // place.
            intReturn = RegCreateKeyEx(
                hkeyHive,
                strYDKey + "\\" + strKeyName,
                0, String.Empty, 0, 0,
                IntPtr.Zero,
                ref hkeyCurrent,
                ref regdispResult);
            if (intReturn != 0)
                return false;
            // The buffer capacity and the size passed in cbData both come from cbMAX (255); a
            // stored value that does not fit makes the query return nonzero, and the method
            // returns false.
            StringBuilder strData = new StringBuilder(cbMAX);
            int cbData = cbMAX;
            REGTYPE pregtype = REGTYPE.REG_NONE;
            intReturn = RegQueryValueEx(hkeyCurrent, strValueName, 0, ref pregtype, strData, ref cbData);
            // The key is still closed when the query fails, but the close result is ignored
            // because the failure is already being reported.
            if (intReturn != 0)
            {
                RegCloseKey(hkeyCurrent);
                return false;
            }
            intReturn = RegCloseKey(hkeyCurrent);
            if (intReturn != 0)
                return false;
            // strValue is assigned only after both the query and the close succeed, so on any
            // false return the caller's variable is unchanged.
            strValue = strData.ToString();
            return true;
        }

        public bool GetValue(String strKeyName, String strValueName, ref Int32 intValue)
        {
            intReturn = RegCreateKeyEx(
                hkeyHive,
                strYDKey + "\\" + strKeyName,
                0, String.Empty, 0, 0,
                IntPtr.Zero,
                ref hkeyCurrent,
                ref regdispResult);
            if (intReturn != 0)
                return false;
            // Marshal.SizeOf of an Int32 is 4, the byte count that the query may write straight
            // into intValue through the ref int overload.
            int cbValue = Marshal.SizeOf(intValue);
            REGTYPE pregtype = REGTYPE.REG_NONE;
            intReturn = RegQueryValueEx(hkeyCurrent, strValueName, 0, ref pregtype, ref intValue, ref cbValue);
            if (intReturn != 0)
            {
                RegCloseKey(hkeyCurrent);
                return false;
            }
            intReturn = RegCloseKey(hkeyCurrent);
            if (intReturn != 0)
                return false;
            return true;
        }

        public bool GetValue(String strKeyName, String strValueName, ref Boolean boolValue)
        {
            Int32 intValue = 0;
            // Convert.ToBoolean maps any nonzero stored number, such as 2 or -1, to true; on
            // failure boolValue keeps its previous value.
            bool boolReturn = GetValue(strKeyName, strValueName, ref intValue);
            if (boolReturn)
                boolValue = Convert.ToBoolean(intValue);
            return boolReturn;
        }

        public bool SetValue(String strKeyName, String strValueName, String strValue)
        {
            intReturn = RegCreateKeyEx(
                hkeyHive,
                strYDKey + "\\" + strKeyName,
                0, String.Empty, 0, 0,
                IntPtr.Zero,
                ref hkeyCurrent,
                ref regdispResult);
            if (intReturn != 0)
                return false;
            // The byte count is two bytes per UTF-16 character plus one; for "abc" it is 3 * 2 + 1
            // = 7.
            intReturn = RegSetValueEx(hkeyCurrent, strValueName, 0, REGTYPE.REG_SZ, strValue, (strValue.Length * 2) + 1);
            if (intReturn != 0)
            {
                RegCloseKey(hkeyCurrent);
                return false;
            }
            intReturn = RegCloseKey(hkeyCurrent);
            if (intReturn != 0)
                return false;
            return true;
        }

        public bool SetValue(String strKeyName, String strValueName, Int32 intValue)
        {
            intReturn = RegCreateKeyEx(
    hkeyHive,
    strYDKey + "\\" + strKeyName,
    0, String.Empty, 0, 0,
    IntPtr.Zero,
    ref hkeyCurrent,
    ref regdispResult);
            if (intReturn != 0)
                return false;
            intReturn = RegSetValueEx(hkeyCurrent, strValueName, 0, REGTYPE.REG_NONE, ref intValue, Marshal.SizeOf(intValue));
            if (intReturn != 0)
            {
                RegCloseKey(hkeyCurrent);
                return false;
            }
            intReturn = RegCloseKey(hkeyCurrent);
            if (intReturn != 0)
                return false;
            return true;
        }

        public bool SetValue(String strKeyName, String strValueName, Boolean boolValue)
        {
            // Convert.ToInt16 gives 1 for true and 0 for false; the short widens implicitly to
            // Int32, so this call binds to the integer SetValue overload.
            return SetValue(strKeyName, strValueName, Convert.ToInt16(boolValue));
        }
    }
}
