/*
 * Exposes the scanner's Codabar symbology settings as properties, each backed by calls into
 * evcultra.dll. Every getter fetches the whole CODABAR block with GetCodabar and returns one
 * field. Every setter fetches the block, changes one field and writes the whole block back with
 * SetCodabar, so the other settings keep their current values. The object itself holds no state
 * between calls.
 */
using System.Runtime.InteropServices;

namespace Ultra.Scan
{
	public class Codabar
	{

		// Structure
		internal struct CODABAR
		{
			/// <summary>
			/// The fields are marshalled in declaration order as 32-bit ints, so their order and
			/// count must match the block that GetCodabar fills and SetCodabar reads; flags use 1
			/// for on and 0 for off.
			/// </summary>
			internal int fEnable;
			internal int fFixedLength;
			internal int nLength1;
			internal int nLength2;
			internal int fCLSIEdit;
			internal int fNOTISEdit;
		}

		// DLL
		[DllImport("evcultra.dll")]
		internal static extern void SetCodabar(ref CODABAR prCodabar);

		[DllImport("evcultra.dll")]
		internal static extern void GetCodabar(ref CODABAR prCodabar);



		public Codabar()
		{

		}



		public bool Enable
		{
			set
			{
				CODABAR Codabar = new CODABAR();
				// Reading first stops the fresh struct's zeroed fields from overwriting the other
				// five settings.
				GetCodabar(ref Codabar);
				if (value)
					Codabar.fEnable = 1;
				else
					Codabar.fEnable = 0;
				SetCodabar(ref Codabar);
			}
			get
			{
                CODABAR Codabar = new CODABAR();
				GetCodabar(ref Codabar);
                // Only the exact value 1 reads as true; any other nonzero flag, such as 2, reads
                // as false.
                if (Codabar.fEnable == 1)
					return true;
				else
					return false;
			}
		}



		public bool FixedLength
		{
			set
			{
				CODABAR Codabar = new CODABAR();
				GetCodabar(ref Codabar);
				if (value)
					Codabar.fFixedLength = 1;
				else
					Codabar.fFixedLength = 0;
				SetCodabar(ref Codabar);
			}
			get
			{
				CODABAR Codabar = new CODABAR();
				GetCodabar(ref Codabar);
				if (Codabar.fFixedLength == 1)
					return true;
				else
					return false;
			}
		}



		public int Length1
		{
			get
			{
				CODABAR Codabar = new CODABAR();
				GetCodabar(ref Codabar);
				return Codabar.nLength1;
			}
			set
			{
				CODABAR Codabar = new CODABAR();
				GetCodabar(ref Codabar);
				Codabar.nLength1 = value;
				SetCodabar(ref Codabar);
			}
		}



		public int Length2
		{
			get
			{
				CODABAR Codabar = new CODABAR();
				GetCodabar(ref Codabar);
				return Codabar.nLength2;
			}
			set
			{
				CODABAR Codabar = new CODABAR();
				GetCodabar(ref Codabar);
				Codabar.nLength2 = value;
				SetCodabar(ref Codabar);
			}
		}



		public bool CLSIEdit
		{
			set
			{
				CODABAR Codabar = new CODABAR();
				GetCodabar(ref Codabar);
				if (value)
					Codabar.fCLSIEdit = 1;
				else
					Codabar.fCLSIEdit = 0;
				SetCodabar(ref Codabar);
			}
			get
			{
				CODABAR Codabar = new CODABAR();
				GetCodabar(ref Codabar);
				if (Codabar.fCLSIEdit == 1)
					return true;
				else
					return false;
			}
		}



		public bool NOTISEdit
		{
			set
			{
				CODABAR Codabar = new CODABAR();
				GetCodabar(ref Codabar);
				if (value)
					Codabar.fNOTISEdit = 1;
				else
					Codabar.fNOTISEdit = 0;
				SetCodabar(ref Codabar);
			}
			get
			{
				CODABAR Codabar = new CODABAR();
				GetCodabar(ref Codabar);
				if (Codabar.fNOTISEdit == 1)
					return true;
				else
					return false;
			}
		}

	}
}
