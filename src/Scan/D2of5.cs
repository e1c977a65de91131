/*
 * Wraps the D2of5 symbology settings held by evcultra.dll. Each getter fetches the full D2OF5
 * block and returns one field, and each setter fetches the block, edits one field and writes it
 * back with SetD2of5, so the remaining fields are preserved.
 */
using System.Runtime.InteropServices;

namespace Ultra.Scan
{
	public class D2of5
	{

		// Structure
		internal struct D2OF5
		{
			/// <summary>
			/// These four 32-bit ints, in this order, form the block exchanged with the native
			/// calls; reordering them would misalign what GetD2of5 fills in.
			/// </summary>
			internal int fEnable;
			internal int fFixedLength;
			internal int nLength1;
			internal int nLength2;
		}

		// DLL
		[DllImport("evcultra.dll")]
		internal static extern void SetD2of5(ref D2OF5 prD2of5);

		[DllImport("evcultra.dll")]
		internal static extern void GetD2of5(ref D2OF5 prD2of5);



		public D2of5()
		{

		}



		public bool Enable
		{
			set
			{
				D2OF5 D2of5 = new D2OF5();
				GetD2of5(ref D2of5);
				if (value)
					D2of5.fEnable = 1;
				else
					D2of5.fEnable = 0;
				SetD2of5(ref D2of5);
			}
			get
			{
				D2OF5 D2of5 = new D2OF5();
				GetD2of5(ref D2of5);
				// Only exactly 1 reads as true.
				if (D2of5.fEnable == 1)
					return true;
				else
					return false;
			}
		}



		public bool FixedLength
		{
			set
			{
				D2OF5 D2of5 = new D2OF5();
				GetD2of5(ref D2of5);
				if (value)
					D2of5.fFixedLength = 1;
				else
					D2of5.fFixedLength = 0;
				SetD2of5(ref D2of5);
			}
			get
			{
				D2OF5 D2of5 = new D2OF5();
				GetD2of5(ref D2of5);
				if (D2of5.fFixedLength == 1)
					return true;
				else
					return false;
			}
		}



		public int Length1
		{
			set
			{
				D2OF5 D2of5 = new D2OF5();
				GetD2of5(ref D2of5);
				D2of5.nLength1 = value;
				SetD2of5(ref D2of5);
			}
			get
			{
				D2OF5 D2of5 = new D2OF5();
				GetD2of5(ref D2of5);
				return D2of5.nLength1;
			}
		}



		public int Length2
		{
			set
			{
				D2OF5 D2of5 = new D2OF5();
				GetD2of5(ref D2of5);
				D2of5.nLength2 = value;
				SetD2of5(ref D2of5);
			}
			get
			{
				D2OF5 D2of5 = new D2OF5();
				GetD2of5(ref D2of5);
				return D2of5.nLength2;
			}
		}
	}
}
