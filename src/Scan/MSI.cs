/*
 * Wraps the MSI symbology settings stored by evcultra.dll, including the check-digit options. Each
 * property reads the entire Msi block with GetMSI. A setter changes one field and sends the whole
 * block back with SetMSI, so the read must come first or the untouched fields would be written as
 * zero. Boolean flags are stored as 1 or 0.
 */
using System.Runtime.InteropServices;

namespace Ultra.Scan
{
	public class MSI
	{

		// Structure
		internal struct Msi
		{
			/// <summary>
			/// The seven int fields are laid out sequentially and must keep this order to line up
			/// with the native block.
			/// </summary>
			internal int fEnable;
			internal int fFixedLength;
			internal int nLength1;
			internal int nLength2;
			internal int fUse2CDs;
			internal int fXmitCD;
			internal int fUseMod10Mod11CDAlg;
		}

		// DLL
		[DllImport("evcultra.dll")]
		internal static extern void SetMSI(ref Msi prMSI);

		[DllImport("evcultra.dll")]
		internal static extern void GetMSI(ref Msi prMSI);



		public MSI()
		{

		}



		public bool Enable
		{
			set
			{
				Msi MSI = new Msi();
				GetMSI(ref MSI);
				if (value)
					MSI.fEnable = 1;
				else
					MSI.fEnable = 0;
				SetMSI(ref MSI);
			}
			get
			{
				Msi MSI = new Msi();
				GetMSI(ref MSI);
				// Any value other than exactly 1 reads as false, including other nonzero values.
				if (MSI.fEnable == 1)
					return true;
				else
					return false;
			}
		}



		public bool FixedLength
		{ 
			set
			{
				Msi MSI = new Msi();
				GetMSI(ref MSI);
				if (value)
					MSI.fFixedLength = 1;
				else
					MSI.fFixedLength = 0;
				SetMSI(ref MSI);
			}
			get
			{
				Msi MSI = new Msi();
				GetMSI(ref MSI);
				if (MSI.fFixedLength == 1)
					return true;
				else
					return false;
			}
		}



		public int Length1
		{
			set
			{
				Msi MSI = new Msi();
				GetMSI(ref MSI);
				// The length is stored exactly as given, and the other six fields are carried over
				// from the block just read.
				MSI.nLength1 = value;
				SetMSI(ref MSI);
			}
			get
			{
				Msi MSI = new Msi();
				GetMSI(ref MSI);
				return MSI.nLength1;
			}
		}



		public int Length2
		{
			set
			{
				Msi MSI = new Msi();
				GetMSI(ref MSI);
				MSI.nLength2 = value;
				SetMSI(ref MSI);
			}
			get
			{
				Msi MSI = new Msi();
				GetMSI(ref MSI);
				return MSI.nLength2;
			}
		}



		public bool Use2CDs
		{
            set
            {
                Msi MSI = new Msi();
                GetMSI(ref MSI);
                if (value)
                    MSI.fUse2CDs = 1;
                else
                    MSI.fUse2CDs = 0;
                SetMSI(ref MSI);
            }
			get
			{
				Msi MSI = new Msi();
				GetMSI(ref MSI);
				if (MSI.fUse2CDs == 1)
					return true;
				else
					return false;
			}
		}



		public bool XmitCD
		{
			set
			{
				Msi MSI = new Msi();
				GetMSI(ref MSI);
				if (value)
					MSI.fXmitCD = 1;
				else
					MSI.fXmitCD = 0;
				SetMSI(ref MSI);
			}
			get
			{
				Msi MSI = new Msi();
				GetMSI(ref MSI);
				if (MSI.fXmitCD == 1)
					return true;
				else
					return false;
			}
		}



		public bool UseMod10Mod11CDAlg
		{
			set
			{
				Msi MSI = new Msi();
				GetMSI(ref MSI);
				if (value)
					MSI.fUseMod10Mod11CDAlg = 1;
				else
					MSI.fUseMod10Mod11CDAlg = 0;
				SetMSI(ref MSI);
			}
			get
			{
				Msi MSI = new Msi();
				GetMSI(ref MSI);
				if (MSI.fUseMod10Mod11CDAlg == 1)
					return true;
				else
					return false;
			}
		}
	}
}
