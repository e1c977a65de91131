/*
 * Reads and writes Code 39 decoder settings held by evcultra.dll, with one property per field of
 * the CODE39 struct. Every getter fetches the whole struct with GetCode39 and returns one field.
 * Every setter fetches it, changes one field and writes it all back with SetCode39, so the other
 * fields keep their current values. Flags read as true only when the native value is exactly 1,
 * and they are written as 1 or 0.
 */
using System.Runtime.InteropServices;

namespace Ultra.Scan
{
	public class Code39
	{
		/// <summary>
		/// Fields are marshalled in declaration order as consecutive ints, so reordering, adding or
		/// removing one misaligns every later field against the native layout.
		/// </summary>
		internal struct CODE39
		{
			internal int fEnable;
			internal int fTrioptic;
			internal int fXlateToCode32;
			internal int fCode32Prefix;
			internal int fFixedLength;
			internal int nLength1;
			internal int nLength2;
			internal int fVerifyCD;
			internal int fXmitCD;
			internal int fFullASCII;
		}

		[DllImport("evcultra.dll")]
		internal static extern void SetCode39(ref CODE39 prCode39);
		[DllImport("evcultra.dll")]
		internal static extern void GetCode39(ref CODE39 prCode39);

		public bool Enable
		{
			get
			{
				// Nothing is cached between calls, so each read reflects the native settings at
				// that moment.
				CODE39 c = new CODE39();
				Code39.GetCode39(ref c);
				// A native value such as 2 or -1 reads as false here, not only 0.
				if (1 == c.fEnable)
				{
					return true;
				}
				else return false;
			}
			set
			{
				CODE39 c = new CODE39();
				Code39.GetCode39(ref c);
				if (value)
				{
					c.fEnable = 1;
				}
				else
				{
					c.fEnable = 0;
				}
				Code39.SetCode39(ref c);
			}
		}

		public bool Trioptic
		{
			get
			{
				CODE39 c = new CODE39();
				Code39.GetCode39(ref c);
				if (1 == c.fTrioptic)
				{
					return true;
				}
				else return false;
			}
			set
			{
				CODE39 c = new CODE39();
				Code39.GetCode39(ref c);
				if (value)
				{
					c.fTrioptic = 1;
				}
				else
				{
					c.fTrioptic = 0;
				}
				Code39.SetCode39(ref c);
			}
		}

		public bool XlateToCode32
		{
			get
			{
				CODE39 c = new CODE39();
				Code39.GetCode39(ref c);
				if (1 == c.fXlateToCode32)
				{
					return true;
				}
				else return false;
			}
			set
			{
				CODE39 c = new CODE39();
				Code39.GetCode39(ref c);
				if (value)
				{
					c.fXlateToCode32 = 1;
				}
				else
				{
					c.fXlateToCode32 = 0;
				}
				Code39.SetCode39(ref c);
			}
		}

		public bool Code32Prefix
		{
			get
			{
				CODE39 c = new CODE39();
				Code39.GetCode39(ref c);
				if (1 == c.fCode32Prefix)
				{
					return true;
				}
				else return false;
			}
			set
			{
				CODE39 c = new CODE39();
				Code39.GetCode39(ref c);
				if (value)
				{
					c.fCode32Prefix = 1;
				}
				else
				{
					c.fCode32Prefix = 0;
				}
				Code39.SetCode39(ref c);
			}
		}

		public bool FixedLength
		{
			get
			{
				CODE39 c = new CODE39();
				Code39.GetCode39(ref c);
				if (1 == c.fFixedLength)
				{
					return true;
				}
				else return false;
			}
			set
			{
				CODE39 c = new CODE39();
				Code39.GetCode39(ref c);
				if (value)
				{
					c.fFixedLength = 1;
				}
				else
				{
					c.fFixedLength = 0;
				}
				Code39.SetCode39(ref c);
			}
		}

		/// <summary>
		/// Length1 and Length2 pass raw ints both ways, with no range check and no ordering check
		/// between them.
		/// </summary>
		public int Length1
		{
			get
			{
				CODE39 c = new CODE39();
				Code39.GetCode39(ref c);
				return (c.nLength1);
			}
			set
			{
				CODE39 c = new CODE39();
				Code39.GetCode39(ref c);
				// Writing a length also rewrites every flag with the values GetCode39 just
				// returned, so each setter costs one get and one set.
				c.nLength1 = value;

				Code39.SetCode39(ref c);
			}
		}

		public int Length2
		{
			get
			{
				CODE39 c = new CODE39();
				Code39.GetCode39(ref c);
				return (c.nLength2);
			}
			set
			{
				CODE39 c = new CODE39();
				Code39.GetCode39(ref c);
				c.nLength2 = value;

				Code39.SetCode39(ref c);
			}
		}

		public bool VerifyCD
		{
			get
			{
				CODE39 c = new CODE39();
				Code39.GetCode39(ref c);
				if (1 == c.fVerifyCD)
				{
					return true;
				}
				else return false;
			}
			set
			{
				CODE39 c = new CODE39();
				Code39.GetCode39(ref c);
				if (value)
				{
					c.fVerifyCD = 1;
				}
				else
				{
					c.fVerifyCD = 0;
				}
				Code39.SetCode39(ref c);
			}
		}

		public bool XmitCD
		{
			get
			{
				CODE39 c = new CODE39();
				Code39.GetCode39(ref c);
				if (1 == c.fXmitCD)
				{
					return true;
				}
				else return false;
			}
			set
			{
				CODE39 c = new CODE39();
				Code39.GetCode39(ref c);
				if (value)
				{
					c.fXmitCD = 1;
				}
				else
				{
					c.fXmitCD = 0;
				}
				Code39.SetCode39(ref c);
			}
		}

		public bool FullASCII
		{
			get
			{
				CODE39 c = new CODE39();
				Code39.GetCode39(ref c);
				if (1 == c.fFullASCII)
				{
					return true;
				}
				else return false;
			}
			set
			{
				CODE39 c = new CODE39();
				Code39.GetCode39(ref c);
				if (value)
				{
					c.fFullASCII = 1;
				}
				else
				{
					c.fFullASCII = 0;
				}
				Code39.SetCode39(ref c);
			}
		}
	}
}
