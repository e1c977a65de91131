/*
 * Reads and writes general scanner settings through GetGeneralEx and SetGeneralEx in evcultra.dll,
 * which move all twelve values in a single call. The instance fields serve as a shared cache for
 * that call. Each getter refreshes every field with GetGeneralEx and returns one of them. Each
 * setter refreshes them, replaces one, and sends the whole set back with SetGeneralEx. Four values
 * have no property here and are only carried from the read to the write, so changing one setting
 * leaves the others as the native side last reported them.
 */
using System.Text;
using System.Runtime.InteropServices;

namespace Ultra.Scan
{
	public class General
	{
		/// <summary>
		/// These four are filled through ref arguments by GetGeneralEx and passed back unchanged by
		/// every setter; no public property exposes them.
		/// </summary>
		internal int nDataMode;
		internal int nTriggerMode;
		internal int nScanMode;
		internal int fSendScanStatus;
		/// <summary>
		/// The StringBuilders are reused as in/out buffers for the native calls, and the capacity
		/// set in the constructor is the buffer size the marshaler hands over.
		/// </summary>
		internal StringBuilder szPreamble;
		internal StringBuilder szPostamble;
		internal int nTimeout;
		internal int nAimDuration;
		internal int nLinearSecurity;
		internal int nBDirRedundancy;
		internal StringBuilder szGoodScanWAVFile;
		internal StringBuilder szNoReadWAVFile;

		/// <summary>
		/// Capacities must exist before any accessor runs, because GetGeneralEx receives these
		/// buffers: 21 characters for each amble string and 256 for each WAV file path.
		/// </summary>
		public General()
		{
			szPreamble = new StringBuilder(21);
			szPostamble = new StringBuilder(21);
			szGoodScanWAVFile = new StringBuilder(256);
			szNoReadWAVFile = new StringBuilder(256);
		}

		[DllImport("evcultra.dll")]
		internal static extern void SetGeneralEx(int nDataMode, int nTriggerMode, int nScanMode,
			int fSendScanStatus, StringBuilder szPreamble, StringBuilder szPostamble, int nTimeout,
			int nAimDuration, int nLinearSecurity, int nBDirRedundancy, StringBuilder szGoodScanWAVFile,
		   StringBuilder szNoReadWAVFile);

		[DllImport("evcultra.dll")]
		internal static extern void GetGeneralEx(ref int nDataMode, ref int nTriggerMode, ref int nScanMode,
			ref int fSendScanStatus, StringBuilder szPreamble, StringBuilder szPostamble, ref int nTimeout,
			ref int nAimDuration, ref int nLinearSecurity, ref int nBDirRedundancy, StringBuilder szGoodScanWAVFile,
			StringBuilder szNoReadWAVFile);

		public string Preamble
		{
			get
			{
				// Every other field is refreshed too, so reading Preamble also overwrites the
				// cached timeout, WAV paths and the rest.
				GetGeneralEx(ref nDataMode, ref nTriggerMode, ref nScanMode, ref fSendScanStatus,
					szPreamble, szPostamble, ref nTimeout, ref nAimDuration, ref nLinearSecurity,
					ref nBDirRedundancy, szGoodScanWAVFile, szNoReadWAVFile);
				return (szPreamble.ToString());
			}
			set
			{
				GetGeneralEx(ref nDataMode, ref nTriggerMode, ref nScanMode, ref fSendScanStatus,
					szPreamble, szPostamble, ref nTimeout, ref nAimDuration, ref nLinearSecurity,
					ref nBDirRedundancy, szGoodScanWAVFile, szNoReadWAVFile);
				// Clearing and then appending replaces the text inside the same buffer instead of
				// creating a new StringBuilder; a value longer than the capacity makes
				// StringBuilder grow it.
				szPreamble.Length = 0;
				szPreamble.Append(value);
				// The whole set goes back, including the values just read, so the order get,
				// modify, set matters. Skipping the get would send whatever the last accessor left
				// in the fields.
				SetGeneralEx(nDataMode, nTriggerMode, nScanMode, fSendScanStatus, szPreamble, szPostamble,
					nTimeout, nAimDuration, nLinearSecurity, nBDirRedundancy, szGoodScanWAVFile, szNoReadWAVFile);
			}
		}

		public string Postamble
		{
			get
			{
				GetGeneralEx(ref nDataMode, ref nTriggerMode, ref nScanMode, ref fSendScanStatus, szPreamble,
					szPostamble, ref nTimeout, ref nAimDuration, ref nLinearSecurity, ref nBDirRedundancy,
					szGoodScanWAVFile, szNoReadWAVFile);
				return (szPostamble.ToString());
			}
			set
			{
				GetGeneralEx(ref nDataMode, ref nTriggerMode, ref nScanMode, ref fSendScanStatus,
					szPreamble, szPostamble, ref nTimeout, ref nAimDuration, ref nLinearSecurity,
					ref nBDirRedundancy, szGoodScanWAVFile, szNoReadWAVFile);
				szPostamble.Length = 0;
				szPostamble.Append(value);
				SetGeneralEx(nDataMode, nTriggerMode, nScanMode, fSendScanStatus, szPreamble, szPostamble,
					nTimeout, nAimDuration, nLinearSecurity, nBDirRedundancy, szGoodScanWAVFile, szNoReadWAVFile);
			}
		}
		public int Timeout
		{
			get
			{
				GetGeneralEx(ref nDataMode, ref nTriggerMode, ref nScanMode, ref fSendScanStatus, szPreamble,
					szPostamble, ref nTimeout, ref nAimDuration, ref nLinearSecurity, ref nBDirRedundancy,
					szGoodScanWAVFile, szNoReadWAVFile);
				return (nTimeout);
			}
			set
			{
				GetGeneralEx(ref nDataMode, ref nTriggerMode, ref nScanMode, ref fSendScanStatus,
					szPreamble, szPostamble, ref nTimeout, ref nAimDuration, ref nLinearSecurity,
					ref nBDirRedundancy, szGoodScanWAVFile, szNoReadWAVFile);
				// No range check is applied; the int is sent exactly as given, as with AimDuration
				// and LinearSecurity.
				nTimeout = value;
				SetGeneralEx(nDataMode, nTriggerMode, nScanMode, fSendScanStatus, szPreamble, szPostamble,
					nTimeout, nAimDuration, nLinearSecurity, nBDirRedundancy, szGoodScanWAVFile, szNoReadWAVFile);
			}
		}

		public int AimDuration
		{
			get
			{
				GetGeneralEx(ref nDataMode, ref nTriggerMode, ref nScanMode, ref fSendScanStatus, szPreamble,
					szPostamble, ref nTimeout, ref nAimDuration, ref nLinearSecurity, ref nBDirRedundancy,
					szGoodScanWAVFile, szNoReadWAVFile);
				return (nAimDuration);
			}
			set
			{
				GetGeneralEx(ref nDataMode, ref nTriggerMode, ref nScanMode, ref fSendScanStatus,
					szPreamble, szPostamble, ref nTimeout, ref nAimDuration, ref nLinearSecurity,
					ref nBDirRedundancy, szGoodScanWAVFile, szNoReadWAVFile);
				nAimDuration = value;
				SetGeneralEx(nDataMode, nTriggerMode, nScanMode, fSendScanStatus, szPreamble, szPostamble,
					nTimeout, nAimDuration, nLinearSecurity, nBDirRedundancy, szGoodScanWAVFile, szNoReadWAVFile);
			}
		}
		public int LinearSecurity
		{
			get
			{
				GetGeneralEx(ref nDataMode, ref nTriggerMode, ref nScanMode, ref fSendScanStatus, szPreamble,
					szPostamble, ref nTimeout, ref nAimDuration, ref nLinearSecurity, ref nBDirRedundancy,
					szGoodScanWAVFile, szNoReadWAVFile);
				return (nLinearSecurity);
			}
			set
			{
				GetGeneralEx(ref nDataMode, ref nTriggerMode, ref nScanMode, ref fSendScanStatus,
					szPreamble, szPostamble, ref nTimeout, ref nAimDuration, ref nLinearSecurity,
					ref nBDirRedundancy, szGoodScanWAVFile, szNoReadWAVFile);
				nLinearSecurity = value;
				SetGeneralEx(nDataMode, nTriggerMode, nScanMode, fSendScanStatus, szPreamble, szPostamble,
					nTimeout, nAimDuration, nLinearSecurity, nBDirRedundancy, szGoodScanWAVFile, szNoReadWAVFile);
			}
		}

		public bool BdirRedundancy
		{
			get
			{
				GetGeneralEx(ref nDataMode, ref nTriggerMode, ref nScanMode, ref fSendScanStatus, szPreamble,
					szPostamble, ref nTimeout, ref nAimDuration, ref nLinearSecurity, ref nBDirRedundancy,
					szGoodScanWAVFile, szNoReadWAVFile);
				// Only exactly 1 reads as true; any other native value reads as false.
				if (1 == nBDirRedundancy) return (true);
				else return (false);
			}
			set
			{
				GetGeneralEx(ref nDataMode, ref nTriggerMode, ref nScanMode, ref fSendScanStatus,
					szPreamble, szPostamble, ref nTimeout, ref nAimDuration, ref nLinearSecurity,
					ref nBDirRedundancy, szGoodScanWAVFile, szNoReadWAVFile);
				// Written back as 1 or 0, so setting true always stores 1.
				if (value)
				{
					nBDirRedundancy = 1;
				}
				else
				{
					nBDirRedundancy = 0;
				}
				SetGeneralEx(nDataMode, nTriggerMode, nScanMode, fSendScanStatus, szPreamble, szPostamble,
					nTimeout, nAimDuration, nLinearSecurity, nBDirRedundancy, szGoodScanWAVFile, szNoReadWAVFile);
			}
		}

		public string GoodScanWav
		{
			get
			{
				GetGeneralEx(ref nDataMode, ref nTriggerMode, ref nScanMode, ref fSendScanStatus, szPreamble,
					szPostamble, ref nTimeout, ref nAimDuration, ref nLinearSecurity, ref nBDirRedundancy,
					szGoodScanWAVFile, szNoReadWAVFile);
				return (szGoodScanWAVFile.ToString());
			}
			set
			{
				GetGeneralEx(ref nDataMode, ref nTriggerMode, ref nScanMode, ref fSendScanStatus,
					szPreamble, szPostamble, ref nTimeout, ref nAimDuration, ref nLinearSecurity,
					ref nBDirRedundancy, szGoodScanWAVFile, szNoReadWAVFile);
				// Same clear-and-append as Preamble; the path is sent as text and is not checked
				// for existence here.
				szGoodScanWAVFile.Length = 0;
				szGoodScanWAVFile.Append(value);
				SetGeneralEx(nDataMode, nTriggerMode, nScanMode, fSendScanStatus, szPreamble, szPostamble,
					nTimeout, nAimDuration, nLinearSecurity, nBDirRedundancy, szGoodScanWAVFile, szNoReadWAVFile);
			}
		}

		public string NoReadWav
		{
			get
			{
				GetGeneralEx(ref nDataMode, ref nTriggerMode, ref nScanMode, ref fSendScanStatus, szPreamble,
					szPostamble, ref nTimeout, ref nAimDuration, ref nLinearSecurity, ref nBDirRedundancy,
					szGoodScanWAVFile, szNoReadWAVFile);
				return (szNoReadWAVFile.ToString());
			}
			set
			{
				GetGeneralEx(ref nDataMode, ref nTriggerMode, ref nScanMode, ref fSendScanStatus,
					szPreamble, szPostamble, ref nTimeout, ref nAimDuration, ref nLinearSecurity,
					ref nBDirRedundancy, szGoodScanWAVFile, szNoReadWAVFile);
				// As with GoodScanWav, every other setting is re-sent along with this path.
				szNoReadWAVFile.Length = 0;
				szNoReadWAVFile.Append(value);
				SetGeneralEx(nDataMode, nTriggerMode, nScanMode, fSendScanStatus, szPreamble, szPostamble, nTimeout, 
					nAimDuration, nLinearSecurity, nBDirRedundancy, szGoodScanWAVFile, szNoReadWAVFile);
			}
		}
	}
}
