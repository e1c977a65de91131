/*
 * Checks scanner configuration and barcode reading. Symbology and general settings set on one
 * object read back, even through a fresh object, so they are stored outside any instance and carry
 * over between tests; this is why tests reset the preamble and postamble they rely on. Barcodes
 * come from the file named in ULTRA_SCANS, one line per Trigger, and are read through the Scan
 * helper.
 */
using System.Text;
using Ultra.Scan;
using Xunit;

namespace Ultra.Tests
{
	public class ScanTests
	{
		private readonly Control control = new Control();
		private readonly General general = new General();

		/// <summary>
		/// Reads one pending scan, trimmed to the length GetScannerData returns, or an empty string
		/// when nothing is waiting.
		/// </summary>
		private string Scan()
		{
			StringBuilder szData = new StringBuilder(256);
			int nType = -1;
			// The buffer's capacity is passed as its size, and nType is passed by reference but
			// not checked.
			int nLen = control.GetScannerData(szData, szData.Capacity, ref nType, 0);
			return szData.ToString().Substring(0, nLen);
		}

		[Fact]
		public void SymbologySetterKeepsTheOtherFields()
		{
			UPCEAN upcean = new UPCEAN();

			upcean.EnableUPCA = true;
			upcean.Supplemental = UPCEAN.eSUPPLEMENTAL.USM_AUTO;
			upcean.EnableEAN8 = true;
			// Setting a later field must not clear the UPCA, supplemental or EAN8 values set
			// before it.
			upcean.SupRedundancy = 7;

			Assert.True(upcean.EnableUPCA);
			Assert.True(upcean.EnableEAN8);
			Assert.Equal(UPCEAN.eSUPPLEMENTAL.USM_AUTO, upcean.Supplemental);
			Assert.Equal(7, upcean.SupRedundancy);
		}

		[Fact]
		public void EverySymbologyReadsBackItsLastField()
		{
			UPCEAN upcean = new UPCEAN();
			Code39 code39 = new Code39();
			Code128 code128 = new Code128();
			Code93 code93 = new Code93();
			I2of5 i2of5 = new I2of5();
			D2of5 d2of5 = new D2of5();
			Codabar codabar = new Codabar();
			MSI msi = new MSI();
			RSS rss = new RSS();
			PDF417 pdf417 = new PDF417();

			upcean.CouponCode = true;
			code39.FullASCII = true;
			code128.ISBT128 = true;
			code93.Length2 = 11;
			i2of5.XlateToEAN13 = true;
			d2of5.Length2 = 12;
			codabar.NOTISEdit = true;
			msi.UseMod10Mod11CDAlg = true;
			rss.ConvertUPCEAN = true;
			pdf417.Enable = true;

			Assert.True(upcean.CouponCode);
			Assert.True(code39.FullASCII);
			Assert.True(code128.ISBT128);
			Assert.Equal(11, code93.Length2);
			Assert.True(i2of5.XlateToEAN13);
			Assert.Equal(12, d2of5.Length2);
			Assert.True(codabar.NOTISEdit);
			Assert.True(msi.UseMod10Mod11CDAlg);
			Assert.True(rss.ConvertUPCEAN);
			Assert.True(pdf417.Enable);
		}

		[Fact]
		public void GeneralSettingsAreKept()
		{
			general.Preamble = "<";
			general.Postamble = ">";
			general.Timeout = 3000;
			general.AimDuration = 20;
			general.LinearSecurity = 2;
			general.BdirRedundancy = true;
			general.GoodScanWav = @"\Windows\good.wav";
			general.NoReadWav = @"\Windows\noread.wav";
			control.DataMode = Control.eDATAMODE.DRM_GETSCANNERDATA;
			control.SendScanStatus = true;

			// A fresh General reads the values set through the shared field, so they are kept
			// outside the instance.
			General other = new General();
			Assert.Equal("<", other.Preamble);
			Assert.Equal(">", other.Postamble);
			Assert.Equal(3000, other.Timeout);
			Assert.Equal(20, other.AimDuration);
			Assert.Equal(2, other.LinearSecurity);
			Assert.True(other.BdirRedundancy);
			Assert.Equal(@"\Windows\good.wav", other.GoodScanWav);
			Assert.Equal(@"\Windows\noread.wav", other.NoReadWav);
			Assert.Equal(Control.eDATAMODE.DRM_GETSCANNERDATA, control.DataMode);
			Assert.True(control.SendScanStatus);
		}

		[Fact]
		public void GeneralSetterKeepsTheOtherSettings()
		{
			general.Preamble = "PRE";
			general.Timeout = 500;

			general.Postamble = "POST";
			general.AimDuration = 9;
			control.SendScanStatus = false;

			Assert.Equal("PRE", general.Preamble);
			Assert.Equal("POST", general.Postamble);
			Assert.Equal(500, general.Timeout);
			Assert.Equal(9, general.AimDuration);
		}

		[Fact]
		public void ScanningReadsTheTriggeredBarcode()
		{
			Native.SetEnv("ULTRA_SCANS", Native.TempFile("scans.txt", "0123456789\n"));
			Code39 code39 = new Code39();
			UPCEAN upcean = new UPCEAN();
			code39.Enable = true;
			upcean.EnableUPCA = true;
			// Emptied because wrapping set by other tests persists and would surround the barcode.
			general.Preamble = "";
			general.Postamble = "";

			control.ScannerMode = Control.eSCANMODE.SOM_CONTINUOUS;
			control.TriggerMode = Control.eTRIGGERMODE.TM_DROP;
			control.EnableScanning();
			control.Trigger();

			Assert.Equal(Control.eSCANMODE.SOM_CONTINUOUS, control.ScannerMode);
			Assert.Equal(Control.eTRIGGERMODE.TM_DROP, control.TriggerMode);
			Assert.Equal("0123456789", Scan());
			// The scan file holds one line, so a second read finds nothing.
			Assert.Equal("", Scan());

			// Disabling all codes and committing turns off the symbologies enabled above through
			// their own objects.
			control.DisableAllCodes();
			control.CommitChanges();
			Assert.False(code39.Enable);
			Assert.False(upcean.EnableUPCA);
		}

		[Fact]
		public void ScansComeInOrderWrappedAndStopWhenDisabled()
		{
			Native.SetEnv("ULTRA_SCANS", Native.TempFile("scans.txt", "111\n222\n333\n"));
			general.Preamble = "[";
			general.Postamble = "]";
			control.EnableScanning();

			control.Trigger();
			// The preamble and postamble wrap each scan, and lines come in file order.
			Assert.Equal("[111]", Scan());
			control.Trigger();
			Assert.Equal("[222]", Scan());

			control.DisableScanning();
			control.Trigger();
			// With scanning disabled the trigger yields no data, and the third line stays unread.
			Assert.Equal("", Scan());
			control.EnableScanning();
		}
	}
}
