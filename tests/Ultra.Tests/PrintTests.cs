/*
 * Checks what each Print property writes to the paper file that Native.NewPaper names in
 * ULTRA_PRINTER, fresh for each test, and the printer state reported back. Errors show in two
 * places: LastPrintStatus for the latest print, and nStatus until ClearError.
 */
using System;
using System.IO;
using Xunit;

namespace Ultra.Tests
{
	public class PrintTests
	{
		private readonly Print print = new Print();

		[Fact]
		public void TextByteAndFileReachThePaper()
		{
			string szPaper = Native.NewPaper();
			string szLabel = Native.TempFile("label.txt", "^XA label ^XZ");

			print.Text = "Hello ";
			print.Byte = new byte[] { (byte)'O', (byte)'K', 0xE9 };
			print.File = szLabel;

			Assert.Equal(0, print.LastPrintStatus);
			Assert.Equal(new byte[] { (byte)'H', (byte)'e', (byte)'l', (byte)'l', (byte)'o', (byte)' ', (byte)'O', (byte)'K', 0xE9 },
				File.ReadAllBytes(szPaper)[..9]);
			Assert.Equal("^XA label ^XZ", File.ReadAllText(szPaper).Substring(9));
		}

		[Fact]
		public void TextAboveOneByteIsRefused()
		{
			string szPaper = Native.NewPaper();

			// U+0100 does not fit in one byte, so the whole string is refused and not even the
			// leading A is written.
			OverflowException e = Assert.Throws<OverflowException>(() => print.Text = "A\u0100");
			Assert.Equal("Invalid Print Data for Ultra.dll Print Text.", e.Message);
			Assert.Equal("", File.ReadAllText(szPaper));
		}

		[Fact]
		public void TextDoubleByteSendsHighByteFirst()
		{
			string szPaper = Native.NewPaper();

			print.TextDoubleByte = "A\u4E2D";

			// Each character goes as two bytes, high byte first: A is 0x0041 and U+4E2D splits
			// into 0x4E then 0x2D.
			Assert.Equal(new byte[] { 0x00, 0x41, 0x4E, 0x2D }, File.ReadAllBytes(szPaper));
		}

		[Fact]
		public void FileParseSendsEachBlockOnly()
		{
			string szPaper = Native.NewPaper();
			string szFile = Native.TempFile("labels.txt", "skip {first\nblock} between {second}\nafter");

			print.FileParse = szFile;

			// Only text inside braces is sent, braces included, and the newline inside the first
			// block is dropped.
			Assert.Equal("{firstblock}{second}", File.ReadAllText(szPaper));
		}

		[Fact]
		public void PrinterStateAnswers()
		{
			string szPaper = Native.NewPaper();
			Native.SetEnv("ULTRA_BATTERY", "50");

			print.ClearError();
			print.nStockType = Print.eSTOCK_TYPE.STOCK_SYNTHETIC;
			print.Feed();
			print.Calibrate();

			Assert.Equal(0, print.nStatus);
			Assert.Equal(Print.eSTOCK_TYPE.STOCK_SYNTHETIC, print.nStockType);
			Assert.False(print.fBlackMark);
			Assert.False(print.fOnDemand);
			Assert.Equal(50, print.nBatteryLevel);
			Assert.True(print.IsBatteryOKToPrint);
			Assert.Equal(0, print.LastPrintStatus);
			Assert.Equal("\n", File.ReadAllText(szPaper));

			Native.SetEnv("ULTRA_BATTERY", "10");
			Assert.False(print.IsBatteryOKToPrint);
			Native.SetEnv("ULTRA_BATTERY", null);
		}

		[Fact]
		public void FailedPrintKeepsTheErrorUntilCleared()
		{
			string szPaper = Native.NewPaper();

			print.File = Path.Combine(Path.GetDirectoryName(szPaper), "missing.txt");
			Assert.NotEqual(0, print.LastPrintStatus);

			Native.SetEnv("ULTRA_PRINTER", Path.GetDirectoryName(szPaper));
			print.Text = "lost";
			Native.NewPaper();
			print.Text = "ok";
			Assert.Equal(0, print.LastPrintStatus);
			// The good print resets LastPrintStatus, but nStatus keeps the earlier failure until
			// ClearError is called.
			Assert.NotEqual(0, print.nStatus);

			print.ClearError();
			Assert.Equal(0, print.nStatus);
		}
	}
}
