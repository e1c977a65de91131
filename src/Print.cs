/*
 * Exposes printer functions from evcUltra.dll as properties and methods. It turns native int flags
 * into bools and enums, and it turns strings into byte arrays before they reach PrintText. Text
 * sends one byte per character and TextDoubleByte sends two, high byte first. Byte and File pass
 * an array or a path straight through. FileParse reads a whole file, picks out each
 * brace-delimited block and prints it through Text, so the one-byte character limit also applies
 * to file contents.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace Ultra
{
	public class Print
	{
		[DllImport("evcUltra.dll", EntryPoint = "GetStatus")]
		internal static extern int GetStatus();
		[DllImport("evcUltra.dll", EntryPoint = "GetStockType")]
		internal static extern int GetStockType();
		[DllImport("evcUltra.dll", EntryPoint = "SetStockType")]
		internal static extern int SetStockType(int nStock);
		[DllImport("evcUltra.dll", EntryPoint = "Feed")]
		internal static extern void evcFeed();
		[DllImport("evcUltra.dll", EntryPoint = "ClearError")]
		internal static extern void evcClearError();
		[DllImport("evcUltra.dll", EntryPoint = "BlackMark")]
		internal static extern int BlackMark();
		[DllImport("evcUltra.dll", EntryPoint = "OnDemand")]
		internal static extern int OnDemand();
		[DllImport("evcUltra.dll", EntryPoint = "BatteryLevel")]
		internal static extern int BatteryLevel();
		[DllImport("evcUltra.dll", EntryPoint = "Calibrate")]
		internal static extern void evcCalibrate();
		[DllImport("evcUltra.dll", EntryPoint = "PrintText")]
		internal static extern void PrintText(byte[] pszText, int nLen);
		[DllImport("evcUltra.dll", EntryPoint = "PrintFile")]
		internal static extern int PrintFile(string szFileName);
		[DllImport("evcUltra.dll", EntryPoint = "IsBatteryOKToPrint")]
		internal static extern int evcIsBatteryOKToPrint();
		[DllImport("evcUltra.dll", EntryPoint = "LastPrintStatus")]
		internal static extern int evcLastPrintStatus();

		[DllImport("coredll.dll", EntryPoint = "CreateEvent")]
		private static extern IntPtr CreateEvent(IntPtr lpEventAttributes, int bManualReset, int bInitialState, IntPtr lpName);
		[DllImport("coredll.dll", EntryPoint = "CloseHandle")]
		private static extern int CloseHandle(IntPtr hHandle);
		[DllImport("coredll.dll", EntryPoint = "WaitForSingleObject")]
		private static extern uint WaitForSingleObject(IntPtr hHandle, uint dwMilliseconds);

		public int nStatus
		{
			get { return GetStatus(); }
		}

		public enum eSTOCK_TYPE : int
		{
			STOCK_PAPER = 1,
			STOCK_FAX = 2,
			STOCK_SYNTHETIC = 3
		}
		public eSTOCK_TYPE nStockType
		{
			get { return (eSTOCK_TYPE)GetStockType(); }
			set { SetStockType((int)value); }
		}

		public void Feed()
		{
			evcFeed();
		}

		public void ClearError()
		{
			evcClearError();
		}

		/// <summary>
		/// Any nonzero native result counts as true here, while the scan classes accept only
		/// exactly 1.
		/// </summary>
		public bool fBlackMark
		{
			get
			{
				int n = BlackMark();
				if (0 != n) return true;
				return false;
			}
		}

		public bool fOnDemand
		{
			get
			{
				int n = OnDemand();
				if (0 != n) return true;
				return false;
			}
		}

		public int nBatteryLevel
		{
			get { return BatteryLevel(); }
		}

		public void Calibrate()
		{
			evcCalibrate();
		}

		public string Text
		{
			set
			{
				int n;
				// Each char must fit in one byte, because Convert.ToByte throws above 255. So 'A'
				// becomes 0x41, but '€' (0x20AC) fails before PrintText is reached, and the
				// exception is rethrown with a printer-specific message.
				int nTextLength = value.Length;
				char[] TextChar = value.ToCharArray();
				byte[] byteStr = new byte[nTextLength];

				try
				{
					for (n = 0; n < nTextLength; n++)
					{
						byteStr[n] = Convert.ToByte(TextChar[n]);
					}
					PrintText(byteStr, nTextLength);
				}
				// Catch OverflowException & Throw New Message
				catch (OverflowException)
				{
					throw (new OverflowException("Invalid Print Data for Ultra.dll Print Text."));
				}
			}
		}
		public string TextDoubleByte
		{

			set
			{
				int nLen = value.Length;
				char[] TextChar = value.ToCharArray();

				byte[] byteStr = new byte[nLen * 2];
				try
				{
					// Each char is split big-endian: 'A' (0x0041) gives 0x00, 0x41 and 'Ω'
					// (0x03A9) gives 0x03, 0xA9, so the buffer is twice the string length.
					for (int i = 0; i < nLen; ++i)
					{
						byteStr[i * 2] = Convert.ToByte(TextChar[i] >> 8);
						byteStr[(i * 2) + 1] = Convert.ToByte(TextChar[i] & 0x00FF);
					}
				}
				// Catch OverflowException & Throw New Message
				catch (OverflowException)
				{
					throw (new OverflowException("Invalid Print Data for Ultra.dll Print TextDoubleByte."));
				}
				finally
				{
					PrintText(byteStr, byteStr.Length);
				}
			}

		}
		public byte[] Byte
		{

			set
			{
				PrintText(value, value.Length);
			}
		}

		public string File
		{
			set
			{
				PrintFile(value);
			}
		}

		public string FileParse
		{
			set
			{
				string szBlock = "";
				string szAllLines = "";
				int size = 0;
				string stringLine;
				bool fStarted = false;
				int n;

				// FileMode.Open needs an existing file; if it is missing, the FileStream
				// constructor throws before any error is cleared or anything is printed.
				System.IO.StreamReader myFile = new System.IO.StreamReader(new System.IO.FileStream(value, System.IO.FileMode.Open));

				// ReadLine strips line endings and the lines are joined with nothing between them,
				// so a block that spans several lines arrives as one unbroken run.
				while ((stringLine = myFile.ReadLine()) != null)
				{
					szAllLines += stringLine;
				}

				myFile.Close();

				size = szAllLines.Length;
				
				// Printer errors are cleared once, before the first block, and not between blocks.
				ClearError();

				// Only text from a '{' through the next '}' is printed, braces included.
				// Everything outside a block is dropped, and a second '{' inside a block is kept
				// as data. For example, "a{xy}b{z" prints "{xy}" and discards the unclosed "{z".
				for (n = 0; n < size; n++)
				{
					if (fStarted)
					{
						// character
						szBlock += szAllLines[n];

						if (szAllLines[n] == '}')
						{
							// Write Data
							Text = szBlock;
							Thread.Sleep(250);
							int nLastStatus = LastPrintStatus;
							szBlock = "";
							fStarted = false;
						}
					}
					else
					{
						if (szAllLines[n] == '{')
						{

							szBlock += szAllLines[n];
							fStarted = true;
						}
					}

				}

			}

		}

		public bool IsBatteryOKToPrint
		{
			get
			{
				int n = evcIsBatteryOKToPrint();
				if (0 != n) return true;
				return false;
			}
		}

		public int LastPrintStatus
		{
			get { return evcLastPrintStatus(); }
		}
	}
}
