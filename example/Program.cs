/*
 * Reads one scan into a buffer, echoes it to the console and builds a label text from it, then
 * sets an app name and version. Finally it writes a setting to a file in the temp folder and reads
 * it back.
 */
using System;
using System.IO;
using System.Text;
using Ultra;
using Ultra.Scan;

// What a program on the handheld does: read a Code 39 scan, print a label, register itself, save a setting.
class Program
{
	static void Main()
	{
		Code39 code39 = new Code39();
		code39.Enable = true;
		General general = new General();
		general.Preamble = "SCAN:";

		Control control = new Control();
		control.DataMode = Control.eDATAMODE.DRM_GETSCANNERDATA;
		control.EnableScanning();
		control.Trigger();
		StringBuilder szData = new StringBuilder(256);
		int nType = 0;
		// The buffer's capacity is passed as the size limit, and nType is filled in by reference.
		control.GetScannerData(szData, szData.Capacity, ref nType, 1000);
		Console.WriteLine("Scanned: " + szData);

		Print print = new Print();
		print.Text = "Label: " + szData + "\n";

		Ultra.Version version = new Ultra.Version();
		version.AppName = "Example";
		version.AppVersion = "1.0";
		Console.WriteLine("Registered: " + version.AppName + " " + version.AppVersion);

		string szCfgFile = Path.Combine(Path.GetTempPath(), "Ultra.cfg");
		Globals.PxrWriteStr("Example", "Printer", "LabelPrinter", szCfgFile);
		StringBuilder szSetting = new StringBuilder(64);
		// Uses the same section, key and file as the write above, so it must run after it.
		Globals.PxrGetStr("Example", "Printer", "", szSetting, szSetting.Capacity, szCfgFile);
		Console.WriteLine("Saved setting: " + szSetting);
	}
}
