using System;
using System.Text;
//------------------------------------------------------------------------------
// File: EVCUltra.cs
//
// Desc: C# wrapper classes for Ultra APIs
//------------------------------------------------------------------------------

namespace Ultra.Scan
{

/// <summary>
/// Class     : UPCEAN
/// Description : Provides scanner properties for UPC/EAN
/// </summary>
public class UPCEAN
{    
    // All characters must be re-enabled individually after factory default set
	internal struct UPCEan
	{
		/// <summary>
		/// Fields are read in declaration order as a sequential block of 32-bit ints and passed by
		/// reference to the native UPC/EAN calls. Adding, removing, reordering or widening a field
		/// shifts every later value.
		/// </summary>
		internal int		fEnableUPCA;
		internal int		fEnableUPCE;
		internal int		fEnableUPCE1;
		internal int		fEnableEAN8;
		internal int		fEnableEAN13;
        internal int        fEnableEANBklnd;
		internal int		nSupplement;
		internal int		nSupRedundancy;         // Number of times to decode 378 or 379 before reporting
		internal int		fXmitUPCACD;            // Transmit UPC A Check Digit (default off)
		internal int		fXmitUPCECD;            // Transmit UPC E Check Digit (default off)
		internal int		fXmitUPCE1CD;           // Transmit UPC E1 Check Digit (default off)
		internal int		nXmitUPCAPre;           // Number System character
		internal int		nXmitUPCEPre;           // Number System Character
		internal int		nXmitUPCE1Pre;          // Number System character
		internal int		fXlateEtoA;             // Translate UPC-E to UPC-A
		internal int		fXlateE1toA;            // Translate UPC-E1 to UPC-A
		internal int		fEANZeroExtend;         // Do 0 extension
		internal int		fXlate8to13;            // Translate EAN-8 to EAN-13
 		internal int		nSecurity;              // Level 0 thru 3
 		internal int		fCouponCode;            // Enable Coupon Code on UPC-A/E
    };

	/// <summary>
	/// The struct goes by reference in both directions, so the native side reads and writes the
	/// caller's copy in place.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("evcultra.dll")]
	internal static extern void	SetUPCEAN( ref UPCEan prUPCEAN );

	[System.Runtime.InteropServices.DllImport("evcultra.dll")]
	internal static extern void	GetUPCEAN( ref UPCEan prUPCEAN );

    /// <summary>
    /// Enable UPC-A (non extended coupon)
    /// Default: TRUE.
    /// </summary>
    public bool EnableUPCA
	{
		get
		{
			// A new struct starts with every field zero. It only holds real settings after
			// GetUPCEAN has filled it.
			UPCEan	rUPCEAN = new UPCEan();

			GetUPCEAN( ref rUPCEAN );
			// Only a stored value of exactly 1 reads as true. Any other value, including other
			// nonzero numbers, reads as false.
			return ( rUPCEAN.fEnableUPCA == 1 ? true : false );
		}
		set
		{
			UPCEan	rUPCEAN = new UPCEan();

			// Each setter first reads the whole block and then writes it back with one field
			// changed. If the read were skipped, the zeroed struct would reset every other UPC/EAN
			// setting to 0 on SetUPCEAN. The same read-modify-write pattern is used by every
			// setter in this file.
			GetUPCEAN( ref rUPCEAN );
			if ( value == true)
			{
				rUPCEAN.fEnableUPCA = 1;
			}
			else
			{
				rUPCEAN.fEnableUPCA = 0;
			}
			// Each property access is a separate native round trip. Setting several properties
			// costs one Get/Set pair apiece.
			SetUPCEAN( ref rUPCEAN );
		}
	}

    /// <summary>
    /// Enable UPC-E (zero suppressed UPC-A)
    /// Default: TRUE.
    /// </summary>
    public bool EnableUPCE
	{
		get
		{
			UPCEan	rUPCEAN = new UPCEan();

			GetUPCEAN( ref rUPCEAN );
			return ( rUPCEAN.fEnableUPCE == 1 ? true : false );
		}
		set
		{
			UPCEan	rUPCEAN = new UPCEan();

			GetUPCEAN( ref rUPCEAN );
			if ( value == true )
			{
				rUPCEAN.fEnableUPCE = 1;
			}
			else
			{
				rUPCEAN.fEnableUPCE = 0;
			}
			SetUPCEAN( ref rUPCEAN );
		}
	}

    /// <summary>
    /// Enable UPC-E1 (UPC-A zero suppressed and 1st digit 1), UCC/EAN defined number system
    /// Default: FALS.
    /// </summary>
    public bool EnableUPCE1
	{
		get
		{
			UPCEan	rUPCEAN = new UPCEan();

			GetUPCEAN( ref rUPCEAN );
			return ( rUPCEAN.fEnableUPCE1 == 1 ? true : false );
		}
		set
		{
			UPCEan	rUPCEAN = new UPCEan();

			GetUPCEAN( ref rUPCEAN );
			if ( value == true )
			{
				rUPCEAN.fEnableUPCE1 = 1;
			}
			else
			{
				rUPCEAN.fEnableUPCE1 = 0;
			}
			SetUPCEAN( ref rUPCEAN );
		}
	}

    /// <summary>
    /// Enable EAN-8
    /// Default: FALS
    /// </summary>
    public bool EnableEAN8
	{
		get
		{
			UPCEan	rUPCEAN = new UPCEan();

			GetUPCEAN( ref rUPCEAN );
			return ( rUPCEAN.fEnableEAN8 == 1 ? true : false );
		}
		set
		{
			UPCEan	rUPCEAN = new UPCEan();

			GetUPCEAN( ref rUPCEAN );
			if ( value == true )
			{
				rUPCEAN.fEnableEAN8 = 1;
			}
			else
			{
				rUPCEAN.fEnableEAN8 = 0;
			}
			SetUPCEAN( ref rUPCEAN );
		}
	}

    /// <summary>
    /// Enable EAN-13
    /// Default: TRUE.
    /// </summary>
    public bool EnableEAN13
	{
		get
		{
			UPCEan	rUPCEAN = new UPCEan();

			GetUPCEAN( ref rUPCEAN );
			return ( rUPCEAN.fEnableEAN13 == 1 ? true : false );
		}
		set
		{
			UPCEan	rUPCEAN = new UPCEan();

			GetUPCEAN( ref rUPCEAN );
			if ( value == true )
			{
				rUPCEAN.fEnableEAN13 = 1;
			}
			else
			{
				rUPCEAN.fEnableEAN13 = 0;
			}
			SetUPCEAN( ref rUPCEAN );
		}
	}


    /// <summary>
    /// Enable EAN Base Book Land
    /// Default: FALS.
    /// </summary>
    public bool EnableEANBkld
	{
		get
		{
			UPCEan	rUPCEAN = new UPCEan();

			GetUPCEAN( ref rUPCEAN );
			return ( rUPCEAN.fEnableEANBklnd == 1 ? true : false );
		}
		set
		{
			UPCEan	rUPCEAN = new UPCEan();

			GetUPCEAN( ref rUPCEAN );
			if ( value == true )
			{
				rUPCEAN.fEnableEANBklnd = 1;
			}
			else
			{
				rUPCEAN.fEnableEANBklnd = 0;
			}
			SetUPCEAN( ref rUPCEAN );
		}
	}

    /// <summary>
    /// Values start at 1 and reach the native block as plain ints through a cast, so these numbers
    /// must not be renumbered.
    /// </summary>
    public enum eSUPPLEMENTAL 
	{
		USM_REQUIRED = 1,
		USM_IGNORE = 2,
		USM_AUTO = 3
	};
    /// <summary>
    /// Supplemental only.
    /// Default: USM_IGNORE
    /// </summary>
    public eSUPPLEMENTAL Supplemental
	{
		get
		{
			UPCEan	rUPCEAN = new UPCEan();

			GetUPCEAN( ref rUPCEAN );
			// The cast does not check the value. A stored number outside 1 to 3 comes back as an
			// undefined enum value rather than failing.
			return ( (eSUPPLEMENTAL)rUPCEAN.nSupplement );
		}
		set
		{
			UPCEan	rUPCEAN = new UPCEan();

			GetUPCEAN( ref rUPCEAN );
			// The enum is written unchecked, so a value cast from an arbitrary int is stored as
			// given.
			rUPCEAN.nSupplement = (int)value;
			SetUPCEAN( ref rUPCEAN );
		}
	}

    /// <summary>
    /// Supplemental Redundancy (2-20)
    /// Default : 10
    /// </summary>
    public int SupRedundancy
	{
		get
		{
			UPCEan	rUPCEAN = new UPCEan();

			GetUPCEAN( ref rUPCEAN );
			return ( rUPCEAN.nSupRedundancy );
		}
		set
		{
			UPCEan	rUPCEAN = new UPCEan();

			GetUPCEAN( ref rUPCEAN );
			// The 2 to 20 range in the summary is not enforced here. Any int is passed straight to
			// the native block.
			rUPCEAN.nSupRedundancy = value;
			SetUPCEAN( ref rUPCEAN );
		}
	}

    /// <summary>
    /// Transmit UPC-A Check Digit.
    /// Default : FALS
    /// </summary>
    public bool XmitUPCACD
	{
		get
		{
			UPCEan	rUPCEAN = new UPCEan();

			GetUPCEAN( ref rUPCEAN );
			return ( rUPCEAN.fXmitUPCACD == 1 ? true : false );
		}
		set
		{
			UPCEan	rUPCEAN = new UPCEan();

			GetUPCEAN( ref rUPCEAN );
			if ( value == true )
			{
				rUPCEAN.fXmitUPCACD = 1;
			}
			else
			{
				rUPCEAN.fXmitUPCACD = 0;
			}
			SetUPCEAN( ref rUPCEAN );
		}
	}

    /// <summary>
    /// Transmit UPC-E Check Digit.
    /// Default : FALS
    /// </summary>
    public bool XmitUPCECD
	{
		get
		{
			UPCEan	rUPCEAN = new UPCEan();

			GetUPCEAN( ref rUPCEAN );
			return ( rUPCEAN.fXmitUPCECD == 1 ? true : false );
		}
		set
		{
			UPCEan	rUPCEAN = new UPCEan();

			GetUPCEAN( ref rUPCEAN );
			if ( value == true )
			{
				rUPCEAN.fXmitUPCECD = 1;
			}
			else
			{
				rUPCEAN.fXmitUPCECD = 0;
			}
			SetUPCEAN( ref rUPCEAN );
		}
	}

    /// <summary>
    /// Transmit UPC-E1 Check Digit.
    /// Default : FALS
    /// </summary>
    public bool XmitUPCE1CD
	{
		get
		{
			UPCEan	rUPCEAN = new UPCEan();

			GetUPCEAN( ref rUPCEAN );
			return ( rUPCEAN.fXmitUPCE1CD == 1 ? true : false );
		}
		set
		{
			UPCEan	rUPCEAN = new UPCEan();

			GetUPCEAN( ref rUPCEAN );
			if ( value == true )
			{
				rUPCEAN.fXmitUPCE1CD = 1;
			}
			else
			{
				rUPCEAN.fXmitUPCE1CD = 0;
			}
			SetUPCEAN( ref rUPCEAN );
		}
	}

	/// <summary>
	/// Like eSUPPLEMENTAL, these start at 1 and are stored as raw ints, so the numbering is part of
	/// the native contract.
	/// </summary>
	public enum eXMITUPCPREAMBLE 
	{
		XUP_NONE = 1,
		XUP_SYSCHAR = 2,
		XUP_SYSCOUNT = 3
	};
    /// <summary>
    /// Transmit Number System.
    /// Default : XUP_SYSCHAR
    /// </summary>
    public eXMITUPCPREAMBLE XmitUPCAPre
	{
		get
		{
			UPCEan	rUPCEAN = new UPCEan();

			GetUPCEAN( ref rUPCEAN );
			// The cast is unchecked, so an out-of-range stored value comes back as an undefined
			// enum member.
			return ( (eXMITUPCPREAMBLE)rUPCEAN.nXmitUPCAPre );
		}
		set
		{
			UPCEan	rUPCEAN = new UPCEan();

			GetUPCEAN( ref rUPCEAN );
			rUPCEAN.nXmitUPCAPre = (int) value;
			SetUPCEAN( ref rUPCEAN );
		}
	}

    /// <summary>
    /// Transmit Number System.
    /// Default : XUP_SYSCOUNT
    /// </summary>
    public eXMITUPCPREAMBLE XmitUPCEPre
	{
		get
		{
			UPCEan	rUPCEAN = new UPCEan();

			GetUPCEAN( ref rUPCEAN );
			return ( (eXMITUPCPREAMBLE)rUPCEAN.nXmitUPCEPre );
		}
		set
		{
			UPCEan	rUPCEAN = new UPCEan();

			GetUPCEAN( ref rUPCEAN );
			rUPCEAN.nXmitUPCEPre = (int) value;
			SetUPCEAN( ref rUPCEAN );
		}
	}

    /// <summary>
    /// Transmit Number System.
    /// Default : XUP_SYSCOUNT
    /// </summary>
    public eXMITUPCPREAMBLE XmitUPCE1Pre
	{
		get
		{
			UPCEan	rUPCEAN = new UPCEan();

			GetUPCEAN( ref rUPCEAN );
			return ( (eXMITUPCPREAMBLE)rUPCEAN.nXmitUPCE1Pre );
		}
		set
		{
			UPCEan	rUPCEAN = new UPCEan();

			GetUPCEAN( ref rUPCEAN );
			rUPCEAN.nXmitUPCE1Pre = (int) value;
			SetUPCEAN( ref rUPCEAN );
		}
	}

    /// <summary>
    /// Translate UPC-E to UPC-A.
    /// Default : FALS.
    /// </summary>
    public bool XlateEToA
	{
		get
		{
			UPCEan	rUPCEAN = new UPCEan();

			GetUPCEAN( ref rUPCEAN );
			return ( rUPCEAN.fXlateEtoA == 1 ? true : false );
		}
		set
		{
			UPCEan	rUPCEAN = new UPCEan();

			GetUPCEAN( ref rUPCEAN );
			if ( value == true )
			{
				rUPCEAN.fXlateEtoA = 1;
			}
			else
			{
				rUPCEAN.fXlateEtoA = 0;
			}
			SetUPCEAN( ref rUPCEAN );
		}
	}

    /// <summary>
    /// Translate UPC-E1 to UPC-A.
    /// Default : FALS.
    /// </summary>
    public bool XlateE1ToA
	{
		get
		{
			UPCEan	rUPCEAN = new UPCEan();

			GetUPCEAN( ref rUPCEAN );
			return ( rUPCEAN.fXlateE1toA == 1 ? true : false );
		}
		set
		{
			UPCEan	rUPCEAN = new UPCEan();

			GetUPCEAN( ref rUPCEAN );
			if ( value == true )
			{
				rUPCEAN.fXlateE1toA = 1;
			}
			else
			{
				rUPCEAN.fXlateE1toA = 0;
			}
			SetUPCEAN( ref rUPCEAN );
		}
	}

    /// <summary>
    /// Translate EAN-8 to EAN-13.
    /// Default : FALS.
    /// </summary>
    public bool Xlate8To13
	{
		get
		{
			UPCEan	rUPCEAN = new UPCEan();

			GetUPCEAN( ref rUPCEAN );
			return ( rUPCEAN.fXlate8to13 == 1 ? true : false );
		}
		set
		{
			UPCEan	rUPCEAN = new UPCEan();

			GetUPCEAN( ref rUPCEAN );
			if ( value == true )
			{
				rUPCEAN.fXlate8to13 = 1;
			}
			else
			{
				rUPCEAN.fXlate8to13 = 0;
			}
			SetUPCEAN( ref rUPCEAN );
		}
	}

    /// <summary>
    /// Do 0 Extension (12 digit output).
    /// Default : FALS.
    /// </summary>
    public bool EANZeroExtend
	{
		get
		{
			UPCEan	rUPCEAN = new UPCEan();

			GetUPCEAN( ref rUPCEAN );
			return ( rUPCEAN.fEANZeroExtend == 1 ? true : false );
		}
		set
		{
			UPCEan	rUPCEAN = new UPCEan();

			GetUPCEAN( ref rUPCEAN );
			if ( value == true )
			{
				rUPCEAN.fEANZeroExtend = 1;
			}
			else
			{
				rUPCEAN.fEANZeroExtend = 0;
			}
			SetUPCEAN( ref rUPCEAN );
		}
	}

    /// <summary>
    /// UCC Coupon Code security level.
    /// Default : 1
    /// </summary>
    public int Security
	{
		get
		{
			UPCEan	rUPCEAN = new UPCEan();

			GetUPCEAN( ref rUPCEAN );
			return ( rUPCEAN.nSecurity );
		}
		set
		{
			UPCEan	rUPCEAN = new UPCEan();

			GetUPCEAN( ref rUPCEAN );
			// The field comment gives 0 thru 3 as the range, but nothing here checks it. Any int
			// is stored.
			rUPCEAN.nSecurity = value;
			SetUPCEAN( ref rUPCEAN );
		}
	}

    /// <summary>
    /// Enable UCC Coupon Code.
    /// Default : FALS.
    /// </summary>
    public bool CouponCode
	{
		get
		{
			UPCEan	rUPCEAN = new UPCEan();

			GetUPCEAN( ref rUPCEAN );
			return ( rUPCEAN.fCouponCode == 1 ? true : false );
		}
		set
		{
			UPCEan	rUPCEAN = new UPCEan();

			GetUPCEAN( ref rUPCEAN );
			if ( value == true )
			{
				rUPCEAN.fCouponCode = 1;
			}
			else
			{
				rUPCEAN.fCouponCode = 0;
			}
			SetUPCEAN( ref rUPCEAN );
		}
	}
	


};

/// <summary>
/// Class     : Control
/// Description   : Provides most common scanning methods
/// </summary>

public class Control
{
	public Control()
	{
		// GetGeneralEx writes preamble and postamble text into these builders. Their capacity is
		// the room the native side gets, so it must stay at least as large as what it writes.
		szPreamble = new StringBuilder( 21 );
		szPostamble = new StringBuilder( 21 );
		// These buffers receive the two sound file paths from GetGeneralEx and are passed back
		// unchanged by SetGeneralEx. They are sized at 256 characters each.
		szGoodScanWAVFile = new StringBuilder( 256 );
		szNoReadWAVFile = new StringBuilder( 256 );
	}

	/// <summary>
	/// These fields are scratch copies of the whole general block. Each property refills them from
	/// GetGeneralEx before use, so they hold whatever the last call returned and are shared by
	/// DataMode and SendScanStatus.
	/// </summary>
	internal int			nDataMode;
	internal int			nTriggerMode;
	internal int			nScanMode;
	internal int			fSendScanStatus;
    internal System.Text.StringBuilder	szPreamble;
    internal System.Text.StringBuilder	szPostamble;
	internal int			nTimeout;
	internal int			nAimDuration;
	internal int			nLinearSecurity;
	internal int			nBDirRedundancy;
    internal System.Text.StringBuilder	szGoodScanWAVFile;
    internal System.Text.StringBuilder	szNoReadWAVFile;

	/// <summary>
	/// Argument order and types mirror the native export. The StringBuilder arguments are
	/// marshalled as character buffers, not as ref parameters.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("evcultra.dll")]
	internal static extern void	SetGeneralEx(
		int		nDataMode,
		int		nTriggerMode,
		int		nScanMode,
		int		fSendScanStatus,
        StringBuilder szPreamble,
        StringBuilder szPostamble,
		int		nTimeout,
		int		nAimDuration,
		int		nLinearSecurity,
		int		nBDirRedundancy,
        StringBuilder szGoodScanWAVFile,
        StringBuilder szNoReadWAVFile );

	/// <summary>
	/// The ints come back through ref. The native side fills the four StringBuilder buffers in
	/// place, up to their capacity.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("evcultra.dll")]
	internal static extern void	GetGeneralEx(
		ref int		nDataMode,
		ref int		nTriggerMode,
		ref int		nScanMode,
		ref int		fSendScanStatus,
        StringBuilder szPreamble,
        StringBuilder szPostamble,
		ref int		nTimeout,
		ref int		nAimDuration,
		ref int		nLinearSecurity,
		ref int		nBDirRedundancy,
        StringBuilder szGoodScanWAVFile,
        StringBuilder szNoReadWAVFile );

	/// <summary>
	/// Scanner and trigger modes have their own entry points, so ScannerMode and TriggerMode do not
	/// go through the general block.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("evcultra.dll")]
	internal static extern void	SetScannerMode( int nScannerMode );
	[System.Runtime.InteropServices.DllImport("evcultra.dll")]
	internal static extern int GetScannerMode();

	[System.Runtime.InteropServices.DllImport("evcultra.dll")]
	internal static extern void	SetTriggerMode( int nTriggerMode );
	[System.Runtime.InteropServices.DllImport("evcultra.dll")]
	internal static extern int GetTriggerMode();

	/// <summary>
	/// The EntryPoint names keep the real export names. The evc prefix on the managed side keeps
	/// them from clashing with the public wrapper methods of the same names and signatures below.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("evcultra.dll", EntryPoint = "CommitChanges")]
	internal static extern void	evcCommitChanges();
	[System.Runtime.InteropServices.DllImport("evcultra.dll", EntryPoint = "Trigger")]
	internal static extern void	evcTrigger();
	[System.Runtime.InteropServices.DllImport("evcultra.dll", EntryPoint = "EnableScanning")]
	internal static extern void	evcEnableScanning();
	[System.Runtime.InteropServices.DllImport("evcultra.dll", EntryPoint = "DisableScanning")]
	internal static extern void	evcDisableScanning();
	[System.Runtime.InteropServices.DllImport("evcultra.dll", EntryPoint = "DisableAllCodes")]
	internal static extern void	evcDisableAllCodes();
	/// <summary>
	/// nSize is passed separately from the buffer and is not derived from the buffer's capacity.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("evcultra.dll", EntryPoint = "GetScannerData")]
	internal static extern int	evcGetScannerData(
        StringBuilder szData,
		int		nSize,
		ref int	nType,
		uint	nTimeout);

    /// <summary>
    /// Scan Mode.
    /// Default : SOM_MOMENTARY.
    /// </summary>
    public enum eSCANMODE 
	{
		SOM_MOMENTARY = 1,
		SOM_CONTINUOUS = 2,
		SOM_COMPATIBLE = 3
	};

    /// <summary>
    /// Trigger Mode.
    /// Default : TM_SCAN.
    /// </summary>
    public enum eTRIGGERMODE 
	{
		TM_SCAN = 1,
		TM_DROP = 2,
		TM_FORWARD = 3
	};

    /// <summary>
    /// Data Mode.
    /// Default : DRM_WMCHAR
    /// </summary>
    public enum eDATAMODE 
	{
		DRM_WMCHAR = 1,
		DRM_SMSCANCHAR = 2,
		DRM_GETSCANNERDATA = 3
	};

	public void CommitChanges()
	{
		evcCommitChanges();
	}

	public void Trigger()
	{
		evcTrigger();
	}

	public void EnableScanning()
	{
		evcEnableScanning();
	}

	public void DisableScanning()
	{
		evcDisableScanning();
	}

    /// <summary>
    /// Set Scan Mode
    /// </summary>
    public eSCANMODE ScannerMode
	{
		get
		{
			// The returned int is cast unchecked, so a mode outside 1 to 3 shows up as an
			// undefined enum value.
			return ( (eSCANMODE)GetScannerMode() );
		}
		set
		{
			// The enum is passed as its raw int, so eSCANMODE numbering must match what
			// SetScannerMode expects.
			SetScannerMode( (int) value );
		}
	}

    /// <summary>
    /// Set Trigger Mode
    /// </summary>
    public eTRIGGERMODE TriggerMode
	{
		get
		{
			return ( (eTRIGGERMODE)GetTriggerMode() );
		}
		set
		{
			SetTriggerMode( (int) value );
		}
	}

    /// <summary>
    /// Set Data Mode
    /// </summary>
    public eDATAMODE DataMode
	{
		get
		{
			// The whole general block is fetched just to read one field. The other values are
			// refreshed into the instance fields as a side effect.
			GetGeneralEx( ref nDataMode, ref nTriggerMode, ref nScanMode, ref fSendScanStatus, szPreamble, szPostamble, ref nTimeout, ref nAimDuration, ref nLinearSecurity, ref nBDirRedundancy, szGoodScanWAVFile, szNoReadWAVFile );
			return ( (eDATAMODE)nDataMode );
		}
		set
		{
			// The block is read before it is written so SetGeneralEx sends back the current values
			// of every other setting, including the four string buffers. Without this read, the
			// fields would carry stale values or the constructor's empty buffers.
			GetGeneralEx( ref nDataMode, ref nTriggerMode, ref nScanMode, ref fSendScanStatus, szPreamble, szPostamble, ref nTimeout, ref nAimDuration, ref nLinearSecurity, ref nBDirRedundancy, szGoodScanWAVFile, szNoReadWAVFile );
			nDataMode = (int)value;
			SetGeneralEx( nDataMode, nTriggerMode, nScanMode, fSendScanStatus, szPreamble, szPostamble, nTimeout, nAimDuration, nLinearSecurity, nBDirRedundancy, szGoodScanWAVFile, szNoReadWAVFile );
		}
	}

    /// <summary>
    /// Send WM_SCANSTATUS to app
    /// Default : FALS.
    /// </summary>
    public bool SendScanStatus
	{
		get
		{
			GetGeneralEx( ref nDataMode, ref nTriggerMode, ref nScanMode, ref fSendScanStatus, szPreamble, szPostamble, ref nTimeout, ref nAimDuration, ref nLinearSecurity, ref nBDirRedundancy, szGoodScanWAVFile, szNoReadWAVFile );
			// Only 1 reads as true, matching the flag handling in the other classes.
			return ( (fSendScanStatus == 1) ? true : false );
		}
		set
		{
			GetGeneralEx( ref nDataMode, ref nTriggerMode, ref nScanMode, ref fSendScanStatus, szPreamble, szPostamble, ref nTimeout, ref nAimDuration, ref nLinearSecurity, ref nBDirRedundancy, szGoodScanWAVFile, szNoReadWAVFile );
			if ( value == true )
			{
				fSendScanStatus = 1;
			}
			else
			{
				fSendScanStatus = 0;
			}
			// All twelve values are written back together, so changing one flag rewrites the whole
			// general block.
			SetGeneralEx( nDataMode, nTriggerMode, nScanMode, fSendScanStatus, szPreamble, szPostamble, nTimeout, nAimDuration, nLinearSecurity, nBDirRedundancy, szGoodScanWAVFile, szNoReadWAVFile );
		}
	}

    /// <summary>
    /// Disable wedge scanner codes (the SCBS)
    /// </summary>
    public void DisableAllCodes()
	{
		evcDisableAllCodes();
	}

	public int GetScannerData( StringBuilder Data, int DataSize, ref int DataType, uint Timeout )
	{
		// DataSize is passed as given and is not checked against Data's capacity. The caller must
		// keep DataSize no larger than the buffer it supplies. The native return value is passed
		// through unchanged.
		return( evcGetScannerData( Data, DataSize, ref DataType, Timeout ) );
	}
};

/// <summary>
/// Class     : PDF417
/// Description   : Provides scanner properties for PDF-417
/// </summary>    
public class PDF417
{
	internal struct Pdf417  // Note: default factory settings PDF417 enabled
	{
		/// <summary>
		/// A single int whose layout must match the native PDF417 struct. The type comment's
		/// factory default of enabled differs from the property summary's FALS.
		/// </summary>
		internal int	fEnable;
	};

	[System.Runtime.InteropServices.DllImport("evcultra.dll")]
	internal static extern void	SetPDF417( ref Pdf417 prPDF417 );

	[System.Runtime.InteropServices.DllImport("evcultra.dll")]
	internal static extern void	GetPDF417( ref Pdf417 prPDF417 );

    /// <summary>
    /// Enable PDF.
    /// Default : FALS.
    /// </summary>
    public bool Enable
	{
		get
		{
			Pdf417	rPDF417 = new Pdf417();

			GetPDF417( ref rPDF417 );
			// Only 1 counts as enabled.
			return ( rPDF417.fEnable == 1 ? true : false );
		}
		set
		{
			Pdf417	rPDF417 = new Pdf417();

			// The read before write keeps this wrapper in the same pattern as the others, in case
			// the block grows.
			GetPDF417( ref rPDF417 );
			if ( value == true )
			{
				rPDF417.fEnable = 1;
			}
			else
			{
				rPDF417.fEnable = 0;
			}
			SetPDF417( ref rPDF417 );
		}
	}

};


/// <summary>
/// Class     : Code128
/// Description   : Provides scanner properties for 128
/// </summary>
public class Code128
{
    // EAN128 is Code128, LinearCode Identifier=C
	internal struct CODE128 
	{
		/// <summary>
		/// Field order and int size must match the native Code128 struct exactly. The three flags
		/// are read and written as one block.
		/// </summary>
		internal int	fEnable;
		internal int	fUCCEAN128;
		internal int	fISBT128;
	}

	[System.Runtime.InteropServices.DllImport("evcultra.dll")]
	internal static extern void	SetCode128( ref CODE128 prCode128 );

	[System.Runtime.InteropServices.DllImport("evcultra.dll")]
	internal static extern void	GetCode128( ref CODE128 prCode128 );
    /// <summary>
    /// Enable Code128.
    /// Default : FALS.
    /// </summary>
    public bool Enable
	{
		get
		{
			CODE128	rCODE128 = new CODE128();

			GetCode128( ref rCODE128 );
			return ( rCODE128.fEnable == 1 ? true : false );
		}
		set
		{
			CODE128	rCODE128 = new CODE128();

			// Reading first preserves the UCC/EAN and ISBT flags when only Enable changes.
			GetCode128( ref rCODE128 );
			if ( value == true )
			{
				rCODE128.fEnable = 1;
			}
			else
			{
				rCODE128.fEnable = 0;
			}
			SetCode128( ref rCODE128 );
		}
	}

    /// <summary>
    /// Enable UCC/EAN 128 Application ID interpretation.
    /// Default : TRUE.
    /// </summary>
    public bool UCCEAN128
	{
		get
		{
			CODE128	rCODE128 = new CODE128();

			GetCode128( ref rCODE128 );
			return ( rCODE128.fUCCEAN128 == 1 ? true : false );
		}
		set
		{
			CODE128	rCODE128 = new CODE128();

			GetCode128( ref rCODE128 );
			if ( value == true )
			{
				rCODE128.fUCCEAN128 = 1;
			}
			else
			{
				rCODE128.fUCCEAN128 = 0;
			}
			SetCode128( ref rCODE128 );
		}

	}
    /// <summary>
    /// Enable ISBT 128 parsing.
    /// Default : FALS.
    /// </summary>
    public bool ISBT128
	{
		get
		{
			CODE128	rCODE128 = new CODE128();

			GetCode128( ref rCODE128 );
			return ( rCODE128.fISBT128 == 1 ? true : false );
		}
		set
		{
			CODE128	rCODE128 = new CODE128();

			GetCode128( ref rCODE128 );
			if ( value == true )
			{
				rCODE128.fISBT128 = 1;
			}
			else
			{
				rCODE128.fISBT128 = 0;
			}
			SetCode128( ref rCODE128 );
		}

	}

};

/// <summary>
/// Class     : I2of5
/// Description   : Provides scanner properties for Interleaved 2 of 5
/// </summary>

public class I2of5
{
	internal struct I2OF5	// Note: default factory settings I2of5 disabled
	{
		/// <summary>
		/// Seven sequential ints that must mirror the native I2of5 struct in order and width.
		/// </summary>
		internal int	fEnable;
		internal int	fFixedLength;
		internal int	nLength1;
		internal int	nLength2;
		internal int	fVerifyCD;
		internal int	fXmitCD;
		internal int	fXlateToEAN13;
	}

	[System.Runtime.InteropServices.DllImport("evcultra.dll")]
	internal static extern void	SetI2of5( ref I2OF5 prI2of5 );

	[System.Runtime.InteropServices.DllImport("evcultra.dll")]
	internal static extern void	GetI2of5( ref I2OF5 prI2of5 );
    /// <summary>
    /// Enable I2of5.
    /// Default : FALS.
    /// </summary>
    public bool Enable
	{
		get
		{
			I2OF5	rI2of5 = new I2OF5();

			GetI2of5( ref rI2of5 );
			return ( rI2of5.fEnable == 1 ? true : false );
		}
		set
		{
			I2OF5	rI2of5 = new I2OF5();

			// The read-modify-write keeps the lengths and check-digit flags intact when one flag
			// changes.
			GetI2of5( ref rI2of5 );
			if ( value == true )
			{
				rI2of5.fEnable = 1;
			}
			else
			{
				rI2of5.fEnable = 0;
			}
			SetI2of5( ref rI2of5 );
		}
	}

    /// <summary>
    /// Fixed length mode is more secure.
    /// Default : FALS.
    /// </summary>
    public bool FixedLength
	{
		get
		{
			I2OF5	rI2of5 = new I2OF5();

			GetI2of5( ref rI2of5 );
			return ( rI2of5.fFixedLength == 1 ? true : false );
		}
		set
		{
			I2OF5	rI2of5 = new I2OF5();

			GetI2of5( ref rI2of5 );
			if ( value == true )
			{
				rI2of5.fFixedLength = 1;
			}
			else
			{
				rI2of5.fFixedLength = 0;
			}
			SetI2of5( ref rI2of5 );
		}
	}

    /// <summary>
    /// Length 1 for Interleaved 2 of 5 (when FixedLength is enabled).
    /// Default : VLCS_DEFAULTLENGTH1 (FE).
    /// </summary>
    public int Length1
	{
		get
		{
			I2OF5	rI2of5 = new I2OF5();

			GetI2of5( ref rI2of5 );
			return ( rI2of5.nLength1 );
		}
		set
		{
			I2OF5	rI2of5 = new I2OF5();

			GetI2of5( ref rI2of5 );
			// Lengths are stored unchecked. They only matter when FixedLength is set, per the
			// summary.
			rI2of5.nLength1 = value;
			SetI2of5( ref rI2of5 );
		}
	}

    /// <summary>
    /// Length 2 for Interleaved 2 of 5 (when FixedLength is enabled).
    /// Default : VLCS_DEFAULTLENGTH2 (FE)
    /// </summary>
    public int Length2
	{
		get
		{
			I2OF5	rI2of5 = new I2OF5();

			GetI2of5( ref rI2of5 );
			return ( rI2of5.nLength2 );
		}
		set
		{
			I2OF5	rI2of5 = new I2OF5();

			GetI2of5( ref rI2of5 );
			rI2of5.nLength2 = value;
			SetI2of5( ref rI2of5 );
		}
	}

    /// <summary>
    /// Verify Check Digit.
    /// Default : FALS.
    /// </summary>
    public bool VerifyCD
	{
		get
		{
			I2OF5	rI2of5 = new I2OF5();

			GetI2of5( ref rI2of5 );
			return ( rI2of5.fVerifyCD == 1 ? true : false );
		}
		set
		{
			I2OF5	rI2of5 = new I2OF5();

			GetI2of5( ref rI2of5 );
			if ( value == true )
			{
				rI2of5.fVerifyCD = 1;
			}
			else
			{
				rI2of5.fVerifyCD = 0;
			}
			SetI2of5( ref rI2of5 );
		}

	}

    /// <summary>
    /// Transmit Check Digit.
    /// Default : FALS.
    /// </summary>
    public bool XmitCD
	{
		get
		{
			I2OF5	rI2of5 = new I2OF5();

			GetI2of5( ref rI2of5 );
			return ( rI2of5.fXmitCD == 1 ? true : false );
		}
		set
		{
			I2OF5	rI2of5 = new I2OF5();

			GetI2of5( ref rI2of5 );
			if ( value == true )
			{
				rI2of5.fXmitCD = 1;
			}
			else
			{
				rI2of5.fXmitCD = 0;
			}
			SetI2of5( ref rI2of5 );
		}

	}

    /// <summary>
    /// Convert to EAN-13.
    /// Default : FALS.
    /// </summary>
    public bool XlateToEAN13
	{
		get
		{
			I2OF5	rI2of5 = new I2OF5();

			GetI2of5( ref rI2of5 );
			return ( rI2of5.fXlateToEAN13 == 1 ? true : false );
		}
		set
		{
			I2OF5	rI2of5 = new I2OF5();

			GetI2of5( ref rI2of5 );
			if ( value == true )
			{
				rI2of5.fXlateToEAN13 = 1;
			}
			else
			{
				rI2of5.fXlateToEAN13 = 0;
			}
			SetI2of5( ref rI2of5 );
		}

	}

};


/// <summary>
/// Class     : Code93
/// Description   : Provides scanner properties for Code93
/// </summary>
public class Code93
{
	internal struct CODE93	// Note: default factory settings Code93 disabled
	{
		/// <summary>
		/// Four sequential ints matching the native Code93 struct. Reordering them swaps the
		/// meaning of the values.
		/// </summary>
		internal int	fEnable;
		internal int	fFixedLength;
		internal int	nLength1;
		internal int	nLength2;
	}

	[System.Runtime.InteropServices.DllImport("evcultra.dll")]
	internal static extern void	SetCode93( ref CODE93 prCode93 );

	[System.Runtime.InteropServices.DllImport("evcultra.dll")]
	internal static extern void	GetCode93( ref CODE93 prCode93 );

    /// <summary>
    /// Enable Code93.
    /// Default : FALS.
    /// </summary>
    public bool Enable
	{
		get
		{
			CODE93	rCODE93 = new CODE93();

			GetCode93( ref rCODE93 );
			return ( rCODE93.fEnable == 1 ? true : false );
		}
		set
		{
			CODE93	rCODE93 = new CODE93();

			GetCode93( ref rCODE93 );
			if ( value == true )
			{
				rCODE93.fEnable = 1;
			}
			else
			{
				rCODE93.fEnable = 0;
			}
			SetCode93( ref rCODE93 );
		}
	}

    /// <summary>
    /// Fixed length mode is more secure.
    /// Default : FALS.
    /// </summary>
    public bool FixedLength
	{
		get
		{
			CODE93	rCODE93 = new CODE93();

			GetCode93( ref rCODE93 );
			return ( rCODE93.fFixedLength == 1 ? true : false );
		}
		set
		{
			CODE93	rCODE93 = new CODE93();

			GetCode93( ref rCODE93 );
			if ( value == true )
			{
				rCODE93.fFixedLength = 1;
			}
			else
			{
				rCODE93.fFixedLength = 0;
			}
			SetCode93( ref rCODE93 );
		}

	}

    /// <summary>
    /// Length 1 for Code93 (when FixedLength is enabled).
    /// Default : VLCS_DEFAULTLENGTH1 (FE).
    /// </summary>
    public int Length1
	{
		get
		{
			CODE93	rCODE93 = new CODE93();

			GetCode93( ref rCODE93 );
			return ( rCODE93.nLength1 );
		}
		set
		{
			CODE93	rCODE93 = new CODE93();

			GetCode93( ref rCODE93 );
			// No range check is made, and the value is stored whether or not FixedLength is on.
			rCODE93.nLength1 = value;
			SetCode93( ref rCODE93 );
		}

	}

    /// <summary>
    /// Length 2 for Code93 (when FixedLength is enabled).
    /// Default : VLCS_DEFAULTLENGTH2 (FE)
    /// </summary>
    public int Length2
	{
		get
		{
			CODE93	rCODE93 = new CODE93();

			GetCode93( ref rCODE93 );
			return ( rCODE93.nLength2 );
		}
		set
		{
			CODE93	rCODE93 = new CODE93();

			GetCode93( ref rCODE93 );
			rCODE93.nLength2 = value;
			SetCode93( ref rCODE93 );
		}
	}

};


}

//------------------------------ END OF FILE -----------------------------------
