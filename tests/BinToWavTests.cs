/*
 * Checks the binary-to-WAV side end to end through FormDriver. Each test writes input files to a
 * temporary folder and drives the form's controls and handlers as a user would. Most then decode
 * the produced WAV files through the WAV side and compare the bytes. The last two cover
 * tape-format detection by checkHeader, and the framing that nmonbinconv builds and NMonInfoCut
 * undoes.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace NandemoPiGa2.Tests
{
	public class BinToWavTests
	{
		/// <summary>
		/// checkHeader reports these eight bytes as TFM_END, so they form a block of no known
		/// format.
		/// </summary>
		static readonly byte[] Raw = { 0x55, 0xAA, 0x12, 0x34, 0x56, 0x78, 0x9A, 0xBC };

		// BLOAD のテープイメージ（D0×10、名前、開始・終了・実行アドレス、データ、00）
		static byte[] Bload(int size)
		{
			// The image is 26 + size bytes long, e.g. 90 for 64, and the third header byte holds
			// size.
			byte[] head = { 0x00, 0xC0, (byte)size, 0xC0, 0x00, 0xC0 };
			return Enumerable.Repeat((byte)0xD0, 10).Concat(Encoding.ASCII.GetBytes("BINARY")).Concat(head)
				.Concat(Enumerable.Range(0, size).Select(i => (byte)(i + 1))).Concat(new byte[4]).ToArray();
		}

		static byte[] Joined()
		{
			// 78 bytes of BASIC, 90 of BLOAD and 8 raw ones: 176 in all.
			return FormDriver.Basic("PROG01", 50).Concat(Bload(64)).Concat(Raw).ToArray();
		}

		// 分割して書かれた WAV を WAV 側で読み込んだバイト列
		static List<byte[]> DecodeAll(FormDriver d, string baseName)
		{
			List<byte[]> list = new List<byte[]>();
			// Each split WAV is dropped on its own in name order; OutBinData is a new array after
			// each decode, so the stored arrays stay separate.
			foreach (string wav in Directory.GetFiles(d.Dir, baseName + "_*.wav").OrderBy(s => s))
			{
				d.Drop(wav);
				list.Add(d.Decoded);
			}
			return list;
		}

		[Fact]
		public void TypedPathShowsPreviewAndInfo()
		{
			using (FormDriver d = new FormDriver())
			{
				// Typing the path loads the file; its 48 bytes are 10 + 6 + 20 + 12.
				d.Type("textBoxBinFile", d.Write("p.p6", FormDriver.Basic("HELLO1", 20)));
				Assert.StartsWith("0000 : D3 D3 D3", d.Text("richTextBoxBinBin"));
				Assert.Contains("サイズ：48バイト", d.Text("textBoxBinBinInfo"));
				Assert.Contains("BASIC（HELLO1）", d.Text("textBoxBinBinInfo"));
			}
		}

		[Fact]
		public void DroppedFilesAreJoinedInNameOrder()
		{
			using (FormDriver d = new FormDriver())
			{
				string b = d.Write("b.bin", Raw);
				string a = d.Write("a.p6", FormDriver.Basic("PARTA1", 4));
				// Though dropped out of order, the files are joined by name, a before b, giving 32
				// + 8 = 40 bytes and a name built from both.
				d.Drop(b, a);
				Assert.Equal(Path.Combine(d.Dir, "a_b.bin"), d.Text("textBoxBinFile"));
				Assert.Contains("サイズ：40バイト", d.Text("textBoxBinBinInfo"));
				Assert.Equal(FormDriver.Basic("PARTA1", 4).Concat(Raw), d.Get<List<byte>>("BINtoWAVList"));
			}
		}

		[Fact]
		public void AutoSplitWritesOneWavPerBlockBesideTheSource()
		{
			using (FormDriver d = new FormDriver())
			{
				d.Type("textBoxBinFile", d.Write("j.bin", Joined()));
				d.Click("buttonConvert_Click");
				// The log line for the third file shows it was classed as raw data.
				Assert.Contains("■変換中：j_03.wav（RAW DATA）", d.Text("textBoxBinBinInfo"));
				List<byte[]> blocks = DecodeAll(d, "j");
				Assert.Equal(3, blocks.Count);
				// The decoded BASIC block is expected to carry two extra zero bytes.
				Assert.Equal(FormDriver.Basic("PROG01", 50).Concat(new byte[2]), blocks[0]);
				Assert.Equal(Bload(64), blocks[1]);
				Assert.Equal(Raw, blocks[2]);
				// Channels, bits and rate of the last dropped WAV: mono, 8-bit, 19200 Hz.
				Assert.Equal(new[] { "1", "8", "19200" }, new[] { d.Text("textBoxWavInfoChannel"), d.Text("textBoxWavInfoBit"), d.Text("textBoxWavInfoSmpRate") });
			}
		}

		[Fact]
		public void CustomSplitUsesTheTypedOffsetsAndFormat()
		{
			using (FormDriver d = new FormDriver())
			{
				int bloadEnd = FormDriver.Basic("PROG01", 50).Length + Bload(64).Length;
				d.Type("textBoxBinFile", d.Write("c.bin", Joined()));
				d.Check("radioButtonCustomDiv");
				// Clicking the box clears it.
				d.Click("textBoxCustomDiv_Click");
				Assert.Equal("", d.Text("textBoxCustomDiv"));
				// Offsets may be decimal or 0x-prefixed hex: 0, 78 (end of BASIC) and 0xA8 (168,
				// end of BLOAD), with format= entries mixed in.
				d.Type("textBoxCustomDiv", "format=TFM_BASIC,0,format=TFM_CHECK,78,0x" + bloadEnd.ToString("X"));
				d.Click("buttonConvert_Click");
				List<byte[]> blocks = DecodeAll(d, "c");
				Assert.Equal(3, blocks.Count);
				Assert.Equal(Joined().Take(78).Concat(new byte[2]), blocks[0]);
				Assert.Equal(Bload(64), blocks[1]);
				Assert.Equal(Raw, blocks[2]);

				// ファイルより先の位置までは、ファイルの最後までとする
				d.Type("textBoxBinFile", d.Write("e.bin", Raw));
				// An offset past the end of the 8-byte file is taken as its end, so one block
				// results.
				d.Type("textBoxCustomDiv", "0,100");
				d.Click("buttonConvert_Click");
				Assert.Equal(Raw, Assert.Single(DecodeAll(d, "e")));
			}
		}

		[Fact]
		public void NBasicMonitorModeWritesTheFramedData()
		{
			using (FormDriver d = new FormDriver())
			{
				byte[] data = Enumerable.Range(0, 20).Select(i => (byte)(i * 3)).ToArray();
				d.Type("textBoxBinFile", d.Write("m.bin", data));
				d.Check("radioButtonModeNMon");
				d.Type("textBoxBinWavNMonAdr", "C000");
				d.Click("buttonConvert_Click");
				// This mode switches the baud box to 600, so the WAV side is set to 600 as well.
				Assert.Equal("600", d.Text("comboBoxBaud"));
				d.Drop(Path.Combine(d.Dir, "m.wav"));
				d.Type("comboBoxWavBinBaud", "600");
				d.Click("comboBoxWavBinBaud_SelectedIndexChanged");
				// The address checksum makes 0xC0 + 0x00 + sum[0] a multiple of 256, and sum[1]
				// does the same for length plus data plus itself: 20 + 570 = 590, and -590 as a
				// byte is 178.
				byte[] sum = { 0x40, (byte)(0 - 20 - data.Sum(b => b)) };
				Assert.Equal(new byte[] { 0x3A, 0xC0, 0x00, sum[0], 0x3A, 20 }.Concat(data).Concat(new byte[] { sum[1], 0x3A, 0, 0 }), d.Decoded);
			}
		}

		[Fact]
		public void EasySettingsFillTheDetailsAndReverseInvertsTheWave()
		{
			using (FormDriver d = new FormDriver())
			{
				d.Check("radioButtonModeMSX");
				d.Check("radioButtonLOW");
				// Choosing these two modes fills in baud, stop bits and both header lengths.
				Assert.Equal(new[] { "1200", "2", "6.70", "1.70" }, new[] { "comboBoxBaud", "textBoxStopBit", "textBoxHeader", "textBoxShortHead" }.Select(d.Text));
				d.Type("comboBoxBaud", "2400");
				d.Click("comboBoxBaud_SelectedIndexChanged");
				Assert.Equal("ピー 4800Hz × 2サイクル\nガー 2400Hz × 1サイクル", d.Text("labelBinWavBaudText"));

				byte[] normal = File.ReadAllBytes(d.MakeWav(FormDriver.Basic("PHASE1", 8), "n"));
				d.Get<CheckBox>("checkBoxRev").Checked = true;
				byte[] reverse = File.ReadAllBytes(d.MakeWav(FormDriver.Basic("PHASE1", 8), "r"));
				Assert.Equal(normal.Length, reverse.Length);
				// Past the 44-byte WAV header, every sample of the reversed file is 0xFF minus the
				// normal one.
				Assert.All(Enumerable.Range(44, normal.Length - 44), i => Assert.Equal(0xFF - normal[i], reverse[i]));
			}
		}

		[Fact]
		public void PlayAndStop()
		{
			using (FormDriver d = new FormDriver())
			{
				string wav = d.MakeWav(FormDriver.Basic("PLAY01", 400), "p");
				// The sound stub writes played samples to this file; deleting it first makes
				// Played wait for new output.
				File.Delete("/tmp/nandemopiga2-sound.raw");
				d.Call("play_wav", wav);
				byte[] played = FormDriver.Played();
				Assert.True(played.Length > 9600);
				// The played bytes are the WAV's data from byte 44 on.
				Assert.Equal(File.ReadAllBytes(wav).Skip(44).Take(played.Length), played);
				d.Click("buttonStop_Click");
				// Stopping drops the player and logs the end message.
				Assert.Null(d.Get<object>("player"));
				Assert.EndsWith("再生を終了します\r\n", d.Text("textBoxBinBinInfo"));
			}
		}

		[Fact]
		public void MessengerPlaysTheTypedTextInPc6001Codes()
		{
			using (FormDriver d = new FormDriver())
			{
				File.Delete("/tmp/nandemopiga2-sound.raw");
				d.Type("textBoxMessenger", "アがパ月大Ａｂ　。A" + new string('x', 80) + "\r");
				// Enter sends the text and empties the box without leaving a temporary WAV behind.
				Assert.Equal("", d.Text("textBoxMessenger"));
				Assert.False(File.Exists("tmpmsg.wav"));
				// The played samples are wrapped as a 19200 Hz 8-bit mono WAV and decoded, and
				// only the leading bytes are compared with the expected codes.
				d.Drop(d.Write("played.wav", FormDriver.Wav(FormDriver.Played(), 19200, 8, 1)));
				byte[] expect = { 0x9C, 0x9C, 0x9C, 0x9C, 0x9C, 0x9C, 0xB1, 0x96, 0xDE, 0xCA, 0xDF, 0x14, 0x30, 0x14, 0x4D, 0x41, 0x62, 0x20, 0xA1, 0x41, 0x78 };
				Assert.Equal(expect, d.Decoded.Take(expect.Length));
			}
		}

		[Fact]
		public void CheckHeaderFindsEachTapeFormat()
		{
			using (FormDriver d = new FormDriver())
			{
				byte[] mon = Enumerable.Repeat((byte)0x9C, 6).Concat(Encoding.ASCII.GetBytes("\r\n:10" + new string('1', 40) + "\r\n:" + new string('0', 16) + "\x1a")).ToArray();
				byte[] input = Enumerable.Repeat((byte)0x9C, 6).Concat(Encoding.ASCII.GetBytes("HELLO\r\nREST")).ToArray();
				byte[] ascii = Enumerable.Repeat((byte)0xEA, 10).Concat(new byte[6 + 0x100]).Concat(new byte[] { 0x1A }).Concat(new byte[0x100]).ToArray();
				var cases = new Dictionary<TapeFormat, byte[]>
				{
					{ TapeFormat.TFM_BASIC, FormDriver.Basic("ABCDEF", 5) },
					{ TapeFormat.TFM_BLOAD, Bload(8) },
					{ TapeFormat.TFM_MON, mon },
					{ TapeFormat.TFM_INPUT, input },
					{ TapeFormat.TFM_ASCII, ascii },
					{ TapeFormat.TFM_NMON, d.Form.nmonbinconv(Raw, 0x9000u).ToArray() },
					{ TapeFormat.TFM_END, Raw },
				};
				foreach (var c in cases)
				{
					// The two ints fill checkHeader's ref parameters, and after the call the array
					// holds their new values.
					Assert.Equal(c.Key, d.Call("checkHeader", c.Value, 0, 0, false));
				}
				object[] basic = { FormDriver.Basic("ABCDEF", 5).Concat(Raw).ToArray(), 0, 0, false };
				d.Call("checkHeader", basic);
				// The end offset stops at the first block, 33 bytes, even with raw data after it.
				Assert.Equal(FormDriver.Basic("ABCDEF", 5).Length, basic[2]);
				Assert.Equal("ABCDEF", d.Get<string>("CheckHeadString"));

				// 途中で切れたイメージは最後までをそのブロックとする
				var cut = new Dictionary<byte[], TapeFormat>
				{
					{ ascii.Take(40).ToArray(), TapeFormat.TFM_ASCII },
					{ mon.Take(30).ToArray(), TapeFormat.TFM_MON },
					{ new byte[] { 0x3A, 0x90, 0x00, 0x70, 0x3A, 0x20, 1, 2 }, TapeFormat.TFM_END },
					{ new byte[] { 0x3A, 0x00 }, TapeFormat.TFM_END },
				};
				// A block cut short ends at the data length; a frame whose record claims more
				// bytes than remain, or that has no record, is reported as TFM_END.
				foreach (var c in cut)
				{
					object[] args = { c.Key, 0, 0, false };
					Assert.Equal(c.Value, d.Call("checkHeader", args));
					Assert.Equal(c.Key.Length, args[2]);
				}
			}
		}

		[Fact]
		public void NBasicMonitorFramingRoundTripsAndNeverFramesTwice()
		{
			using (FormDriver d = new FormDriver())
			{
				byte[] data = Enumerable.Range(0, 300).Select(i => (byte)(i * 13 + 5)).ToArray();
				// 300 bytes framed at 0x8000: a 4-byte address header with its checksum, then a
				// 255-byte record and a 45-byte one.
				byte[] framed = ((List<byte>)d.Call("nmonbinconv", data, 0x8000u)).ToArray();
				Assert.Equal(new byte[] { 0x3A, 0x80, 0x00, 0x80, 0x3A, 0xFF }, framed.Take(6));
				// Length byte, 255 data bytes and checksum add up to 0 modulo 256.
				Assert.Equal(0, (framed.Skip(5).Take(257).Sum(b => b)) & 0xFF);
				Assert.Equal(new byte[] { 0x3A, 45 }, framed.Skip(4 + 258).Take(2));
				Assert.Equal(new byte[] { 0x3A, 0, 0 }, framed.Skip(framed.Length - 3));
				Assert.Equal(data, d.Call("NMonInfoCut", framed, false, true));
				// Data that already is a frame comes back unchanged instead of being framed again.
				Assert.Equal(framed, ((List<byte>)d.Call("nmonbinconv", framed, 0x8000u)).ToArray());

				// One flipped data bit breaks the record checksum, so NMonInfoCut returns the
				// bytes as they are.
				framed[10] ^= 1;
				Assert.Equal(framed, d.Call("NMonInfoCut", framed, false, true));
			}
		}
	}
}
