/*
 * Reads and writes four RSS decoder flags held by evcultra.dll in one Rss struct. Each getter
 * fetches the struct with GetRSS and reports a flag as true only when it is exactly 1. Each setter
 * fetches it, sets one flag to 1 or 0 and writes the whole struct back with SetRSS, keeping the
 * other three flags.
 */
using System.Runtime.InteropServices;

namespace Ultra.Scan
{
	public class RSS
	{
		/// <summary>
		/// Marshalled as four consecutive ints in declaration order, so the field order must match
		/// the native struct.
		/// </summary>
		internal struct Rss
		{
			internal int fEnable14;
			internal int fEnableLimited;
			internal int fEnableExpanded;
			internal int fConvertUPCEAN;
		}

		[DllImport("evcultra.dll")]
		internal static extern void SetRSS(ref Rss prRSS);
		[DllImport("evcultra.dll")]
		internal static extern void GetRSS(ref Rss prRSS);

		public bool Enable14
		{
			get
			{
				Rss r = new Rss();
				RSS.GetRSS(ref r);
				if (1 == r.fEnable14)
				{
					return true;
				}
				else return false;
			}
			set
			{
				Rss r = new Rss();
				RSS.GetRSS(ref r);
				if (value)
				{
					r.fEnable14 = 1;
				}
				else
				{
					r.fEnable14 = 0;
				}
				// Writing back the full struct just read is what keeps EnableLimited,
				// EnableExpanded and ConvertUPCEAN unchanged.
				RSS.SetRSS(ref r);
			}
		}

		public bool EnableLimited
		{
			get
			{
				Rss r = new Rss();
				RSS.GetRSS(ref r);
				if (1 == r.fEnableLimited)
				{
					return true;
				}
				else return false;
			}
			set
			{
				Rss r = new Rss();
				RSS.GetRSS(ref r);
				if (value)
				{
					r.fEnableLimited = 1;
				}
				else
				{
					r.fEnableLimited = 0;
				}
				RSS.SetRSS(ref r);
			}
		}

		public bool EnableExpanded
		{
			get
			{
				Rss r = new Rss();
				RSS.GetRSS(ref r);
				if (1 == r.fEnableExpanded)
				{
					return true;
				}
				else return false;
			}
			set
			{
				Rss r = new Rss();
				RSS.GetRSS(ref r);
				if (value)
				{
					r.fEnableExpanded = 1;
				}
				else
				{
					r.fEnableExpanded = 0;
				}
				RSS.SetRSS(ref r);
			}
		}

		public bool ConvertUPCEAN
		{
			get
			{
				Rss r = new Rss();
				RSS.GetRSS(ref r);
				if (1 == r.fConvertUPCEAN)
				{
					return true;
				}
				else return false;
			}
			set
			{
				Rss r = new Rss();
				RSS.GetRSS(ref r);
				if (value)
				{
					r.fConvertUPCEAN = 1;
				}
				else
				{
					r.fConvertUPCEAN = 0;
				}
				RSS.SetRSS(ref r);
			}
		}
	}
}
