/*
 * Checks the WAV-to-binary side through FormDriver. WAVs made by the binary side at several baud
 * rates, sample rates and polarities must decode back to the same image. Hand-built sample
 * patterns check how bits are framed and errors marked, and further tests cover the decode
 * settings and save options.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace NandemoPiGa2.Tests
{
	public class WavToBinTests
	{
		[Theory]
		[InlineData("300", "4800", false)]
		[InlineData("600", "19200", true)]
		[InlineData("1200", "44100", false)]
		[InlineData("2400", "14400", true)]
		[InlineData("4800", "19200", false)]
		[InlineData("9600", "57600", true)]
		public void RoundTrip(string baud, string rate, bool rev)
		{
			using (FormDriver d = new FormDriver())
			{
				byte[] image = FormDriver.Basic("ROUND1", 300);
				d.Type("comboBoxBaud", baud);
				d.Type("comboBoxHz", rate);
				d.Get<CheckBox>("checkBoxRev").Checked = rev;
				d.Type("comboBoxWavBinBaud", baud);
				d.MakeWav(image, "rt");
				// No entry may have a type at or past STATUS.READERROR.
				Assert.Equal(image, d.Decoded);
				Assert.DoesNotContain(d.Info, i => i.type >= STATUS.READERROR);
			}
		}

		[Fact]
		public void SixteenBitStereoGivesTheSameBytes()
		{
			using (FormDriver d = new FormDriver())
			{
				byte[] image = FormDriver.Basic("STEREO", 40);
				// The samples after the 44-byte header go to both channels of a 16-bit file, which
				// must decode to the same bytes.
				byte[] samples = File.ReadAllBytes(d.MakeWav(image, "mono")).Skip(44).ToArray();
				d.Drop(d.Write("st.wav", FormDriver.Wav(samples, 19200, 16, 2)));
				Assert.Equal(new[] { "2", "16", "19200" }, new[] { d.Text("textBoxWavInfoChannel"), d.Text("textBoxWavInfoBit"), d.Text("textBoxWavInfoSmpRate") });
				Assert.Equal(image, d.Decoded);
			}
		}

		[Fact]
		public void DroppedWavsAreJoinedInNameOrder()
		{
			using (FormDriver d = new FormDriver())
			{
				string a = d.MakeWav(FormDriver.Basic("FIRST1", 5), "a");
				string b = d.MakeWav(FormDriver.Basic("SECND2", 6), "b");
				d.Drop(b, a);
				Assert.Equal(Path.Combine(d.Dir, "a_b.wav"), d.Text("textBoxWavFile"));
				Assert.Equal(FormDriver.Basic("FIRST1", 5).Concat(FormDriver.Basic("SECND2", 6)), d.Decoded);
				// Each block start follows a header, so the second image begins a block at 33, the
				// first image's length.
				Assert.Equal(new[] { 0, FormDriver.Basic("FIRST1", 5).Length }, d.Get<List<int>>("OutBinDiv"));
			}
		}

		// 19200Hz、1200ボーのセル（ピーは２サイクル、ガーは１サイクル）
		static IEnumerable<byte> Cells(string bits)
		{
			// Each cell is 16 samples, 1200 cells per second at 19200 Hz: "1" is two 8-sample
			// cycles, "0" is one 16-sample cycle, and any other character is 16 samples at the
			// midpoint 0x80.
			return bits.SelectMany(c => c == '1' ? new byte[] { 0, 0, 0, 0, 255, 255, 255, 255, 0, 0, 0, 0, 255, 255, 255, 255 }
				: c == '0' ? new byte[] { 0, 0, 0, 0, 0, 0, 0, 0, 255, 255, 255, 255, 255, 255, 255, 255 } : Enumerable.Repeat((byte)0x80, 16));
		}

		[Fact]
		public void FramingRulesMarkHeadersStopBitsAndErrors()
		{
			using (FormDriver d = new FormDriver())
			{
				string header = new string('1', 20);
				// ヘッダー、0x41、ストップビット２つ、0x42、ストップビットなしでガー
				d.Drop(d.Write("f.wav", FormDriver.Wav(Cells("--" + header + "0" + "10000010" + "11" + "0" + "01000010" + "0" + "11" + "--").ToArray(), 19200, 8, 1)));
				Assert.Equal(new byte[] { 0x41, 0x42 }, d.Decoded);
				WDIType[] bits = d.Info.Where(i => i.type != WDIType.WDI_SECONDWAV && i.type != WDIType.WDI_IGNORE).Select(i => i.type).ToArray();
				Assert.Equal(Enumerable.Repeat(WDIType.WDI_HEADER, 20), bits.Take(20));
				Assert.Equal(new[] { WDIType.WDI_STARTBIT, WDIType.WDI_PI, WDIType.WDI_GA }, bits.Skip(20).Take(3).ToArray());
				// Index 20 is the start bit, 21 to 28 are data, 29 and 30 are stop bits and 31 is
				// the next start bit; 32 to 39 are data, and the ga at 40 follows them with no
				// stop bit.
				Assert.Equal(new[] { WDIType.WDI_STOPBIT, WDIType.WDI_STOPBIT, WDIType.WDI_STARTBIT }, bits.Skip(29).Take(3).ToArray());
				Assert.Equal(WDIType.WDI_ERROR_NOSTOPBIT, bits[40]);

				// ヘッダーなしのデータ、短すぎる波
				d.Drop(d.Write("g.wav", FormDriver.Wav(Cells("--1110").Concat(new byte[] { 0, 0, 0, 0, 255, 0, 0, 0, 255, 255, 255, 255 }).Concat(Cells("--")).ToArray(), 19200, 8, 1)));
				Assert.Empty(d.Decoded);
				Assert.Contains(d.Info, i => i.type == WDIType.WDI_ERROR_NOHEADER);
			}
		}

		[Fact]
		public void DecodeSettingsRedecodeAtOnce()
		{
			using (FormDriver d = new FormDriver())
			{
				byte[] image = FormDriver.Basic("SETTNG", 30);
				d.MakeWav(image, "s");
				byte first = d.Get<byte[]>("BinWav")[0];
				d.Click("buttonWavRevChange_Click");
				// Inverting flips the polarity, yet the same bytes decode.
				Assert.Equal(0xFF - first, d.Get<byte[]>("BinWav")[0]);
				Assert.Equal(image, d.Decoded);

				d.Type("comboBoxWavBinBaud", "300(B)");
				d.Click("comboBoxWavBinBaud_SelectedIndexChanged");
				Assert.Equal("ピー 600Hz × 2サイクル\nガー 300Hz × 1サイクル", d.Text("labelWavBinBaudText"));
				// "300(B)" sets cell 300 with rep 1, which makes every length threshold four times
				// longer, so this WAV no longer decodes to the image.
				Assert.NotEqual(image, d.Decoded);
				d.Type("comboBoxWavBinBaud", "1200");
				d.Click("comboBoxWavBinBaud_SelectedIndexChanged");

				d.Type("textBoxWavBinPiGaHz", "5000");
				d.Click("textBoxWavBinPiGaHz_Leave");
				// 5000 is clamped to the slider maximum, 2400.
				Assert.Equal(2400, d.Get<TrackBar>("trackBarWavBinPiGaHz").Value);
				Assert.Equal("2400", d.Text("textBoxWavBinPiGaHz"));
				Assert.NotEqual(image, d.Decoded);
				d.Click("buttonWavSetDefault_Click");
				Assert.Equal("1800", d.Text("textBoxWavBinPiGaHz"));
				Assert.Equal(image, d.Decoded);
			}
		}

		[Fact]
		public void SaveOptions()
		{
			using (FormDriver d = new FormDriver())
			{
				byte[] image = FormDriver.Basic("SAVE01", 30);
				d.Check("radioButtonAuto");
				d.Type("textBoxBinFile", d.Write("sv.p6", image));
				d.Click("buttonConvert_Click");
				d.Drop(Path.Combine(d.Dir, "sv_01.wav"));
				// The decoded BASIC block carries two extra zero bytes, 60 in all.
				byte[] all = image.Concat(new byte[2]).ToArray();
				string bin = Path.Combine(d.Dir, "sv.bin");

				d.Call("WavBinWrite", bin);
				Assert.Equal(all, File.ReadAllBytes(bin));

				d.Check("checkBoxMSXCas");
				d.Call("WavBinWrite", bin);
				byte[] mark = { 0x1F, 0xA6, 0xDE, 0xBA, 0xCC, 0x13, 0x7D, 0x74 };
				// A block start at byte 16 puts a mark before each block; 8 + 16 bytes is already
				// a multiple of 8, so no padding appears.
				Assert.Equal(mark.Concat(all.Take(16)).Concat(mark).Concat(all.Skip(16)), File.ReadAllBytes(bin));

				d.Get<CheckBox>("checkBoxMSXCas").Checked = false;
				d.Check("checkBoxBinDiv");
				d.Call("WavBinWrite", bin);
				// Splitting writes sv_01.bin and sv_02.bin beside the chosen name.
				Assert.Equal(all.Take(16), File.ReadAllBytes(Path.Combine(d.Dir, "sv_01.bin")));
				Assert.Equal(all.Skip(16), File.ReadAllBytes(Path.Combine(d.Dir, "sv_02.bin")));

				byte[] data = { 1, 2, 3, 4, 5 };
				d.Get<CheckBox>("checkBoxBinDiv").Checked = false;
				d.MakeWav(d.Form.nmonbinconv(data, 0xD000u).ToArray(), "nm");
				d.Check("checkBoxNMonCut");
				d.Call("WavBinWrite", bin);
				// Cutting keeps only the data bytes of the framed image.
				Assert.Equal(data, File.ReadAllBytes(bin));
			}
		}
	}
}
