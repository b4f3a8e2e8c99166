/*
 * Turns dropped WAV recordings back into tape bytes for viewing and saving. WavAnalyze parses each
 * RIFF file into one unsigned 8-bit sample per frame in BinWav, clears old results and calls
 * WavDecode, which runs WavGetInfo, WavToBin and WavBmpDraw in that order. WavGetInfo cuts BinWav
 * into half-waves and stores classified entries, sorted by start sample, in DatWav. WavToBin reads
 * them to rebuild OutBinData, each byte's start sample in OutBinDataCnt and block starts in
 * OutBinDiv. Both take a sample range widened by WavSnap and keep the results outside it.
 * WavBinWrite saves OutBinData split at OutBinDiv.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace NandemoPiGa2
{
	public partial class P6toWAV
	{
		/// <summary>
		/// RetypeRun turns a run of at least this many pi bits into WDI_HEADER, and a ga bit in the
		/// search state needs such a run before it to count as a start bit.
		/// </summary>
		private const int HeaderBits = 16;		// これ以上続くピーはヘッダー

		//-----------------------バイナリー表示-------------------------
		private void PreviewBin(byte[] data, RichTextBox view, TextBox info)
		{
			// Writes one line per 16 bytes, a four-digit hex offset then the bytes, so byte 0x13
			// lands on the line starting "0010 :"; info is appended to, not cleared, which is why
			// WavToBin clears it first.
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < data.Length; i += 16)
			{
				sb.Append(i.ToString("X4") + " :");
				for (int j = i; j < i + 16 && j < data.Length; j++)
				{
					sb.Append(" " + data[j].ToString("X2"));
				}
				sb.Append("\n");
			}
			view.Text = sb.ToString();
			info.AppendText("サイズ：" + data.Length + "バイト");
			if (data.Length > 0)
			{
				// Indexed by the numeric TapeFormat value that checkHeader returns, so this order
				// must follow that enum; CheckHeadString is read after the call and shown in
				// brackets when not empty.
				string[] names = { "", "RAW DATA", "BASIC", "BLOAD", "MON", "INPUT#-1", "ASCII", "N-BASIC MON" };
				int ofs = 0, end = 0;
				TapeFormat tfm = checkHeader(data, ref ofs, ref end);
				info.AppendText("\r\n形式：" + names[(int)tfm] + (CheckHeadString != "" ? "（" + CheckHeadString + "）" : ""));
			}
		}

		// N-BASICマシン語モニタ形式からデータ部分だけを取り出す（その形式でなければそのまま返す）
		private byte[] NMonInfoCut(byte[] data, bool bMessage, bool bCut)
		{
			// Returns the input as it is when cutting is off, the data is empty or checkHeader
			// does not report TFM_NMON; otherwise the ofs and end that checkHeader sets bound the
			// frame that is unpacked.
			int ofs = 0, end = 0;
			if (!bCut || data.Length == 0)
			{
				return data;
			}
			if (checkHeader(data, ref ofs, ref end) != TapeFormat.TFM_NMON)
			{
				if (bMessage)
				{
					MessageBox.Show("N-BASICマシン語フォーマットではないため、そのまま出力します", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				return data;
			}
			List<byte> cut = new List<byte>();
			// The four bytes at ofs are skipped, then each record is read as a marker byte, a
			// length byte, that many data bytes and one more byte, hence the step of length + 3; a
			// zero length or reaching end stops. For 20 bytes at ofs 0: i = 4, bytes 6..25 are
			// taken, i becomes 27 and data[28] = 0 ends the loop.
			for (int i = ofs + 4; i + 1 < end && data[i + 1] > 0; i += data[i + 1] + 3)
			{
				cut.AddRange(data.Skip(i + 2).Take(data[i + 1]));
			}
			return cut.ToArray();
		}

		//-----------------------WAV読み込み-------------------------
		private void WavAnalyze(List<byte[]> files)
		{
			// wav collects the mixed samples of all files in the order given; fmt, ch, rate and
			// bits hold the last fmt chunk read, and those are what the info boxes show.
			List<byte> wav = new List<byte>();
			int fmt = 0, ch = 0, rate = 0, bits = 0;
			WavReadError = false;
			foreach (byte[] f in files)
			{
				try
				{
					// Chunks start after the 12-byte RIFF/WAVE header. The scan stops at the data
					// chunk, so a fmt chunk placed after it is never read, and a file too short
					// for these reads throws into the catch below.
					int pos = 12, data = -1, len = 0;
					WavReadError = Encoding.ASCII.GetString(f, 0, 4) != "RIFF" || Encoding.ASCII.GetString(f, 8, 4) != "WAVE";
					while (!WavReadError && data < 0 && pos + 8 <= f.Length)
					{
						string id = Encoding.ASCII.GetString(f, pos, 4);
						int size = BitConverter.ToInt32(f, pos + 4);
						if (id == "fmt ")
						{
							fmt = BitConverter.ToUInt16(f, pos + 8);
							ch = BitConverter.ToUInt16(f, pos + 10);
							rate = BitConverter.ToInt32(f, pos + 12);
							bits = BitConverter.ToUInt16(f, pos + 22);
						}
						else if (id == "data")
						{
							data = pos + 8;
							// The length is clipped to the bytes actually present in the file.
							len = Math.Min(size, f.Length - data);
						}
						// Chunks are padded to an even size, so a size of 5 advances by 8 + 5 + 1
						// = 14 bytes.
						pos += 8 + size + (size & 1);
					}
					// Only PCM (1) or extensible (0xFFFE) formats with 8 or 16 bits and at least
					// one channel pass.
					WavReadError |= data < 0 || ch == 0 || (bits != 8 && bits != 16) || (fmt != 1 && fmt != 0xFFFE);
					if (WavReadError)
					{
						break;
					}
					// Bytes per frame, e.g. 4 for 16-bit stereo; the loop bound drops a trailing
					// partial frame.
					int step = ch * bits / 8;
					for (int i = data; i + step <= data + len; i += step)
					{
						int sum = 0;
						for (int c = 0; c < ch; c++)
						{
							// A 16-bit sample keeps its high byte and is shifted by 0x80 into the
							// unsigned range, so -32768 becomes 0 and 32767 becomes 255; the
							// channels are then averaged.
							sum += bits == 8 ? f[i + c] : (BitConverter.ToInt16(f, i + c * 2) >> 8) + 0x80;
						}
						wav.Add((byte)(sum / ch));
					}
				}
				catch
				{
					WavReadError = true;
					break;
				}
			}
			// On failure, BinWav and every result stay as they were.
			if (WavReadError)
			{
				MessageBox.Show("WAVファイルを読み込めませんでした", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			BinWav = wav.ToArray();
			textBoxWavInfoSmpRate.Text = rate.ToString();
			textBoxWavInfoBit.Text = bits.ToString();
			textBoxWavInfoChannel.Text = ch.ToString();
			// The old results are emptied first because WavGetInfo and WavToBin keep the parts of
			// DatWav and OutBinData outside their range, and WavSnap widens the range using
			// DatWav; with everything empty, the whole recording is analysed afresh.
			DatWav = new WavDataInfo[0];
			OutBinData = new byte[0];
			OutBinDataCnt = new int[0];
			OutBinDiv.Clear();
			hScrollBarWavFile.Value = 0;
			WavDecode();
		}

		private byte GetWavData(int cnt)
		{
			return BinWav[cnt];
		}

		private void SetWavData(int cnt, byte data)
		{
			BinWav[cnt] = data;
		}

		// 全体を解析しなおす
		private void WavDecode()
		{
			// WavToBin reads the DatWav that WavGetInfo has just built, so this order must hold;
			// passing true to WavBmpDraw also resets the scroll bar maximum.
			WavGetInfo(0, BinWav.Length);
			WavToBin(0, BinWav.Length);
			WavBmpDraw(true);
		}

		// 解析するセルのボーと、１ビットあたりのセル数
		private int WavBaud(out int rep)
		{
			// The text may end in "(B)", and a value that fails to parse or is not positive falls
			// back to 1200. Below 1200 without "(B)", the cell stays at 1200 and rep counts cells
			// per bit: "600" gives cell 1200 and rep 2, "300(B)" gives cell 300 and rep 1, and
			// integer division makes "900" give rep 1.
			string s = comboBoxWavBinBaud.Text;
			int baud;
			if (!int.TryParse(s.Replace("(B)", ""), out baud) || baud <= 0)
			{
				baud = 1200;
			}
			int cell = (s.EndsWith("(B)") || baud >= 1200) ? baud : 1200;
			rep = cell / baud;
			return cell;
		}

		// 範囲を無音（解析の区切り）の位置まで広げる
		private void WavSnap(ref int start, ref int end)
		{
			// Widens start down to the last silence entry starting at or before it, and end up to
			// the first one starting at or after it, defaulting to 0 and BinWav.Length; this
			// relies on DatWav being sorted by scnt, and an empty DatWav gives the whole
			// recording.
			int s = 0, e = BinWav.Length;
			foreach (WavDataInfo d in DatWav)
			{
				if (d.type != WDIType.WDI_IGNORE) { continue; }
				if (d.scnt <= start) { s = d.scnt; }
				else if (d.scnt >= end) { e = d.scnt; break; }
			}
			start = s;
			end = e;
		}

		// 波形を半波ごとに区切り、ピー／ガーのビットとして分類して DatWav に入れる
		private void WavGetInfo(int start, int end)
		{
			// SEARCH waits for a header, DATA collects eight data bits, STOP expects a stop bit
			// after them, RUN follows stop bits between bytes, and RESYNC follows an error until a
			// pi bit is seen.
			const int SEARCH = 0, DATA = 1, STOP = 2, RUN = 3, RESYNC = 4;
			WavSnap(ref start, ref end);
			// Entries before the widened range are kept, and those from end onward are appended
			// after the new ones.
			WavDataMount = new List<WavDataInfo>(DatWav.Where(d => d.scnt < start));

			int rep;
			int cell = WavBaud(out rep);
			double rate;
			if (!double.TryParse(textBoxWavInfoSmpRate.Text, out rate))
			{
				rate = 44100;
			}
			// Half-wave length limits in samples: at 19200 Hz with the slider at 1800 and a 1200
			// cell, piLen = 19200 / 1800 / 2 ≈ 5.33, minLen ≈ 2.67 and maxLen = 16, so 4-sample
			// half-waves are pi and 8-sample ones are ga.
			double piLen = rate / (trackBarWavBinPiGaHz.Value * cell / 1200.0) / 2;	// これより短い半波はピー
			double minLen = piLen / 2;												// これより短い半波は短すぎ
			double maxLen = piLen * 3;												// これより長い半波や無音は無視
			int thr = trackBarThreshold.Value;

			int state = SEARCH, nbit = 0, last = start, runEnd = 0;
			bool runPi = false;
			List<int> hb = new List<int>();			// 同じ種類の半波の開始位置
			List<int> runIdx = new List<int>();		// 続いているピーのビット

			// Adds one entry per two half-waves, that is per full cycle, over hb[from..to). The
			// first entry gets the given type and the rest get WDI_SECONDWAV, and the last ends at
			// runEnd when no later half-wave start exists. It returns the index of the first entry
			// so that RetypeRun can find it.
			int AddBits(int from, int to, WDIType type)
			{
				int first = WavDataMount.Count;
				for (int j = from; j < to; j += 2)
				{
					int k = Math.Min(j + 2, to);
					WavDataMount.Add(new WavDataInfo { scnt = hb[j], ecnt = k < hb.Count ? hb[k] : runEnd, type = j == from ? type : WDIType.WDI_SECONDWAV });
				}
				return first;
			}
			// Turns the pi bits gathered in runIdx into header entries once there are HeaderBits
			// or more, so a long run of stop bits before a start bit marks a new block; runIdx is
			// emptied either way.
			void RetypeRun()
			{
				if (runIdx.Count >= HeaderBits)
				{
					foreach (int i in runIdx)
					{
						WavDataInfo d = WavDataMount[i];
						d.type = WDIType.WDI_HEADER;
						WavDataMount[i] = d;
					}
				}
				runIdx.Clear();
			}
			// In DATA a bit is a data bit, and the eighth moves to STOP. Otherwise pi is a header
			// bit while searching, or else a stop bit. Ga is a start bit unless it follows eight
			// data bits with no stop bit, follows an error, or comes while searching after fewer
			// than HeaderBits pi bits.
			void Bit(bool pi, int from, int to)
			{
				if (state == DATA)
				{
					AddBits(from, to, pi ? WDIType.WDI_PI : WDIType.WDI_GA);
					state = (++nbit == 8) ? STOP : DATA;
				}
				else if (pi)
				{
					runIdx.Add(AddBits(from, to, state == SEARCH ? WDIType.WDI_HEADER : WDIType.WDI_STOPBIT));
					state = (state == SEARCH) ? SEARCH : RUN;
				}
				else
				{
					WDIType t = WDIType.WDI_STARTBIT;
					if (state == STOP) { t = WDIType.WDI_ERROR_NOSTOPBIT; }
					else if (state == RESYNC) { t = WDIType.WDI_ERROR_NOSTARTBIT; }
					else if (state == SEARCH && runIdx.Count < HeaderBits) { t = WDIType.WDI_ERROR_NOHEADER; }
					RetypeRun();
					AddBits(from, to, t);
					// Any error type leaves the machine in RESYNC, where only a following pi bit
					// (a stop bit) lets the next ga be a start bit.
					state = (t == WDIType.WDI_STARTBIT) ? DATA : RESYNC;
					nbit = 0;
				}
			}
			void FlushRun()
			{
				// A pi bit is 2 cycles (4 half-waves) and a ga bit is 1 cycle (2 half-waves), each
				// times rep; with rep 1, a run of 80 pi half-waves becomes 20 bits.
				int per = (runPi ? 4 : 2) * rep;
				int nb = hb.Count / per;
				for (int b = 0; b < nb; b++)
				{
					Bit(runPi, b * per, (b + 1) * per);
				}
				if (nb * per < hb.Count)
				{
					// Leftover pi half-waves outside a byte extend the preceding pi bit as
					// WDI_SECONDWAV, count as silence while searching, or are otherwise an error.
					// Leftover ga half-waves, or pi ones inside a byte, cannot form a bit and
					// force RESYNC.
					if (runPi && state != DATA && state != STOP)
					{
						AddBits(nb * per, hb.Count, runIdx.Count > 0 ? WDIType.WDI_SECONDWAV : (state == SEARCH ? WDIType.WDI_IGNORE : WDIType.WDI_ERROR_NOSTARTBIT));
					}
					else
					{
						RetypeRun();
						AddBits(nb * per, hb.Count, WDIType.WDI_ERROR_NOSUPPORT);
						state = RESYNC;
					}
				}
				hb.Clear();
			}
			// Closes any pending run, returns to SEARCH and records [s, e) as silence, merging it
			// with a silence entry that ends exactly at s.
			void Ignore(int s, int e)
			{
				FlushRun();
				RetypeRun();
				state = SEARCH;
				int n = WavDataMount.Count;
				if (n > 0 && WavDataMount[n - 1].type == WDIType.WDI_IGNORE && WavDataMount[n - 1].ecnt == s)
				{
					s = WavDataMount[n - 1].scnt;
					WavDataMount.RemoveAt(n - 1);
				}
				WavDataMount.Add(new WavDataInfo { scnt = s, ecnt = e, type = WDIType.WDI_IGNORE });
			}
			// A gap since the previous half-wave becomes silence, and so does an over-long wave. A
			// too-short wave is silence while searching and WDI_ERROR_SHORTWAV otherwise. A normal
			// wave is queued in hb, and a change between pi and ga flushes the queued run first.
			void Half(int s, int e)
			{
				if (s > last) { Ignore(last, s); }
				last = e;
				if (e - s > maxLen) { Ignore(s, e); return; }
				if (e - s < minLen)
				{
					FlushRun();
					if (state == SEARCH) { Ignore(s, e); return; }
					RetypeRun();
					WavDataMount.Add(new WavDataInfo { scnt = s, ecnt = e, type = WDIType.WDI_ERROR_SHORTWAV });
					state = RESYNC;
					return;
				}
				bool pi = e - s < piLen;
				if (hb.Count > 0 && pi != runPi) { FlushRun(); }
				runPi = pi;
				hb.Add(s);
				runEnd = e;
			}

			// 音量閾値を越えた側が変わるところで半波を区切る
			int sign = 0, hs = -1, dead = -1;
			for (int i = start; i < end; i++)
			{
				int v = BinWav[i] - 0x80;
				// A sample counts only beyond ±thr. Samples inside that band keep the current
				// half-wave open, unless the band lasts maxLen samples, which ends the half-wave
				// where the band began.
				int sg = v >= thr ? 1 : (v <= -thr ? -1 : 0);
				if (sg == 0)
				{
					if (dead < 0) { dead = i; }
					if (hs >= 0 && i - dead >= maxLen) { Half(hs, dead); hs = -1; sign = 0; }
					continue;
				}
				dead = -1;
				if (sg != sign)
				{
					if (hs >= 0) { Half(hs, i); }
					hs = i;
					sign = sg;
				}
			}
			// The last open half-wave ends where trailing quiet began, or else at end.
			if (hs >= 0) { Half(hs, dead >= 0 ? dead : end); }
			FlushRun();
			RetypeRun();
			// The stretch after the final half-wave up to end is kept as silence, giving WavSnap a
			// boundary there.
			if (end > last) { Ignore(last, end); }

			WavDataMount.AddRange(DatWav.Where(d => d.scnt >= end));
			DatWav = WavDataMount.ToArray();
		}

		// 分類したビットをバイトにする（スタートビット、下位からの８ビット）
		private void WavToBin(int start, int end)
		{
			WavSnap(ref start, ref end);
			// head and tail count the bytes that start before start and before end; bytes [head,
			// tail) are rebuilt and the rest are kept. Later block starts shift by the change in
			// count, e.g. with old tail 100 and 98 bytes now before it, index 100 moves to 98.
			int head = OutBinDataCnt.Count(c => c < start);
			int tail = OutBinDataCnt.Count(c => c < end);
			List<byte> bin = new List<byte>(OutBinData.Take(head));
			List<int> cnt = new List<int>(OutBinDataCnt.Take(head));
			List<int> div = new List<int>(OutBinDiv.Where(d => d < head));

			int nbit = -1, acc = 0, scnt = 0;
			bool header = false;
			WDIType prev = WDIType.WDI_IGNORE;
			foreach (WavDataInfo d in DatWav)
			{
				// Second cycles carry no value and are skipped, so prev is always the previous
				// typed entry.
				if (d.scnt < start || d.scnt >= end || d.type == WDIType.WDI_SECONDWAV) { continue; }
				if (d.type == WDIType.WDI_STARTBIT)
				{
					nbit = 0;
					acc = 0;
					scnt = d.scnt;
					// A byte whose start bit directly follows header bits begins a block, which is
					// recorded in div once the byte completes.
					header = prev == WDIType.WDI_HEADER;
				}
				else if ((d.type == WDIType.WDI_PI || d.type == WDIType.WDI_GA) && nbit >= 0)
				{
					// Bits arrive least significant first: 1,0,0,0,0,0,1,0 gives 0x41.
					acc |= (d.type == WDIType.WDI_PI ? 1 : 0) << nbit;
					if (++nbit == 8)
					{
						if (header) { div.Add(bin.Count); }
						bin.Add((byte)acc);
						cnt.Add(scnt);
						nbit = -1;
					}
				}
				else
				{
					// Any other entry, such as an error, abandons a byte in progress; stop bits
					// come after the eighth bit, when nbit is already -1.
					nbit = -1;
				}
				prev = d.type;
			}

			div.AddRange(OutBinDiv.Where(d => d >= tail).Select(d => d + bin.Count - tail));
			bin.AddRange(OutBinData.Skip(tail));
			cnt.AddRange(OutBinDataCnt.Skip(tail));
			OutBinData = bin.ToArray();
			OutBinDataCnt = cnt.ToArray();
			OutBinDiv = div;

			textBoxWavBinInfo.Text = "";
			PreviewBin(OutBinData, richTextBoxWavBin, textBoxWavBinInfo);
			// The errors counted are entries whose type is at or past STATUS.READERROR.
			textBoxWavBinInfo.AppendText("\r\nヘッダー数：" + OutBinDiv.Count + "\r\nエラー数：" + DatWav.Count(d => d.type >= STATUS.READERROR) + "\r\n");
		}

		//-----------------------波形表示-------------------------
		private void WavBmpInit()
		{
			// Sets WavDrawRange from the scale slider and draws, through the same handler the
			// slider uses.
			trackBarWavScale_Scroll(this, EventArgs.Empty);
		}

		private void WavBmpDraw(bool bRange)
		{
			if (bRange)
			{
				// The scroll bar maximum follows the sample count only when bRange is true.
				hScrollBarWavFile.Maximum = Math.Max(0, BinWav.Length - 1);
			}
			// Indexed by WDIType value, and any value past the end uses the last colour;
			// WDI_SECONDWAV entries keep the colour of the typed entry before them.
			Color[] colors = { Color.White, Color.White, labelWavColHeader.BackColor, labelWavColStartBit.BackColor, labelWavColPi.BackColor, labelWavColGa.BackColor, labelWavColEndMark.BackColor, labelWavColError.BackColor };
			int w = WavBmp.Width;
			int at = -1;
			using (Graphics g = Graphics.FromImage(WavBmp))
			{
				g.Clear(Color.White);
				Color col = Color.White;
				// Entries are sorted by scnt, so the loop stops at the first one starting past the
				// window; the colour is picked before the left-edge skip so that a cycle
				// straddling the edge still gets its bit's colour.
				for (int i = 0; i < DatWav.Length && DatWav[i].scnt < WavDrawStartOfs + WavDrawRange; i++)
				{
					if (DatWav[i].type != WDIType.WDI_SECONDWAV)
					{
						col = colors[Math.Min((int)DatWav[i].type, colors.Length - 1)];
					}
					if (DatWav[i].ecnt <= WavDrawStartOfs) { continue; }
					if (at < 0) { at = i; }
					// Sample offsets map to pixels as offset * width / WavDrawRange, and each bar
					// is at least 1 pixel wide.
					int x1 = Math.Max(DatWav[i].scnt - WavDrawStartOfs, 0) * w / WavDrawRange;
					int x2 = (DatWav[i].ecnt - WavDrawStartOfs) * w / WavDrawRange;
					using (Brush b = new SolidBrush(col))
					{
						g.FillRectangle(b, x1, 0, Math.Max(x2 - x1, 1), WavBmp.Height);
					}
				}
				// Only the samples after WavDrawStartOfs are drawn; past the end, n is negative
				// and no points are made.
				int n = Math.Min(WavDrawRange, BinWav.Length - WavDrawStartOfs);
				Point[] pts = new Point[Math.Max(n, 0)];
				for (int i = 0; i < pts.Length; i++)
				{
					// Y is 0xFF minus the sample, so higher sample values are drawn higher.
					pts[i] = new Point(i * w / WavDrawRange, 0xFF - GetWavData(WavDrawStartOfs + i));
					if (checkBoxWavPointDraw.Checked)
					{
						g.FillRectangle(Brushes.Blue, pts[i].X - 1, pts[i].Y - 1, 3, 3);
					}
				}
				// DrawLines needs at least two points.
				if (pts.Length > 1)
				{
					g.DrawLines(Pens.Black, pts);
				}
			}
			pictureBoxWav.Refresh();

			// 表示開始位置のバイトとビット
			string ofs = "----:--";
			// Walks back from the first visible entry, counting bit entries until the start bit,
			// then shows the byte index found in OutBinDataCnt and that count, with 0 being the
			// start bit itself. The dashes stay when no entry is visible, a non-bit entry is met,
			// or the start bit produced no byte.
			for (int j = at, bit = 0; j >= 0; j--)
			{
				WDIType t = DatWav[j].type;
				if (t == WDIType.WDI_STARTBIT)
				{
					int idx = Array.IndexOf(OutBinDataCnt, DatWav[j].scnt);
					ofs = idx < 0 ? ofs : idx.ToString("X4") + ":" + bit.ToString("D2");
					break;
				}
				if (t != WDIType.WDI_SECONDWAV && t != WDIType.WDI_PI && t != WDIType.WDI_GA && t != WDIType.WDI_STOPBIT) { break; }
				if (t != WDIType.WDI_SECONDWAV) { bit++; }
			}
			labelOfsHex.Text = ofs;
		}

		//-----------------------WAV→バイナリー 操作-------------------------
		private void hScrollBarWavFile_ValueChanged(object sender, EventArgs e)
		{
			// Any change of the scroll value lands here and redraws without changing the range.
			WavDrawStartOfs = hScrollBarWavFile.Value;
			textBoxWavStartCnt.Text = WavDrawStartOfs.ToString();
			WavBmpDraw(false);
		}

		private void textBoxWavStartCnt_TextChanged(object sender, EventArgs e)
		{
			int v;
			// Out-of-range or unparsable text is ignored; a valid value moves the scroll bar,
			// whose handler redraws.
			if (int.TryParse(textBoxWavStartCnt.Text, out v) && v >= 0 && v <= hScrollBarWavFile.Maximum)
			{
				hScrollBarWavFile.Value = v;
			}
		}

		private void trackBarWavScale_Scroll(object sender, EventArgs e)
		{
			// Each step below the slider maximum doubles the visible sample count, from 16 at the
			// maximum.
			WavDrawRange = 16 << (trackBarWavScale.Maximum - trackBarWavScale.Value);
			WavBmpDraw(true);
		}

		private void checkBoxWavPointDraw_CheckedChanged(object sender, EventArgs e)
		{
			WavBmpDraw(false);
		}

		//WAVチェック画面で次のスタートビットへジャンプ
		private void buttonWavNextStartBit_Click(object sender, EventArgs e)
		{
			// DatWav is sorted by scnt, so the first start bit past the current position is the
			// next one; if there is none, nothing moves.
			foreach (WavDataInfo d in DatWav)
			{
				if (d.scnt > hScrollBarWavFile.Value && d.type == WDIType.WDI_STARTBIT)
				{
					hScrollBarWavFile.Value = d.scnt;
					return;
				}
			}
		}

		//WAVチェック画面で前のスタートビットへジャンプ
		private void buttonWavPrevStartBit_Click(object sender, EventArgs e)
		{
			// Searches from the end for the nearest start bit before the current position.
			for (int i = DatWav.Length - 1; i >= 0; i--)
			{
				if (DatWav[i].scnt < hScrollBarWavFile.Value && DatWav[i].type == WDIType.WDI_STARTBIT)
				{
					hScrollBarWavFile.Value = DatWav[i].scnt;
					return;
				}
			}
		}

		private void comboBoxWavBinBaud_SelectedIndexChanged(object sender, EventArgs e)
		{
			int rep;
			int cell = WavBaud(out rep);
			// Pi is two cycles at twice the cell rate per rep, and ga is one cycle at the cell
			// rate: "600" shows 2400Hz × 4 and 1200Hz × 2.
			labelWavBinBaudText.Text = "ピー " + (cell * 2) + "Hz × " + (rep * 2) + "サイクル\nガー " + cell + "Hz × " + rep + "サイクル";
			WavDecode();
		}

		private void trackBarPiGaHz_Scroll(object sender, EventArgs e)
		{
			textBoxWavBinPiGaHz.Text = trackBarWavBinPiGaHz.Value.ToString("0");
			WavDecode();
		}

		private void textBoxWavBinPiGaHz_Leave(object sender, EventArgs e)
		{
			int v;
			if (int.TryParse(textBoxWavBinPiGaHz.Text, out v))
			{
				// Typed values are clamped to the slider range. Text that does not parse is
				// overwritten with the slider value when the scroll handler rewrites the box and
				// redecodes.
				trackBarWavBinPiGaHz.Value = Math.Min(Math.Max(v, trackBarWavBinPiGaHz.Minimum), trackBarWavBinPiGaHz.Maximum);
			}
			trackBarPiGaHz_Scroll(sender, e);
		}

		private void trackBarThreshold_Scroll(object sender, EventArgs e)
		{
			WavDecode();
		}

		private void buttonWavSetDefault_Click(object sender, EventArgs e)
		{
			// ParamInit restores the settings, after which the whole recording is decoded again.
			ParamInit();
			WavDecode();
		}

		private void buttonWavRevChange_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < BinWav.Length; i++)
			{
				// Mirrors each sample around the middle (0x00 and 0xFF swap, 0x80 becomes 0x7F),
				// which flips the polarity of every half-wave before redecoding.
				BinWav[i] = (byte)(0xFF - BinWav[i]);
			}
			WavDecode();
		}

		private void buttonWavToBin_Click(object sender, EventArgs e)
		{
			if (OutBinData.Length == 0)
			{
				MessageBox.Show("出力するデータがありません", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			string OutputFile_Ext = ".bin";
			SaveFileDialog sfd = new SaveFileDialog();
			// When a WAV path is known, the dialog starts beside that file and suggests its name
			// with .bin.
			if (textBoxWavFile.Text != "")
			{
				sfd.InitialDirectory = Path.GetDirectoryName(textBoxWavFile.Text);
				sfd.FileName = Path.GetFileNameWithoutExtension(textBoxWavFile.Text) + OutputFile_Ext;
			}
			sfd.Title = "出力ファイルの選択";
			sfd.Filter = "すべてのファイル(*.*)|*.*|バイナリーファイル(*" + OutputFile_Ext + ")|*" + OutputFile_Ext;
			if (sfd.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			// Any exception while writing is reported as a failure message.
			try
			{
				WavBinWrite(sfd.FileName);
				MessageBox.Show("ファイルの出力に成功しました", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch
			{
				MessageBox.Show("ファイルの出力に失敗しました", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		// 解析したバイナリーを出力オプションに従って書き出す
		private void WavBinWrite(string fileName)
		{
			byte[] casMark = { 0x1F, 0xA6, 0xDE, 0xBA, 0xCC, 0x13, 0x7D, 0x74 };
			List<byte> outBin = new List<byte>();
			int from = 0, seq = 1;
			// Blocks run between consecutive OutBinDiv indexes and the data end; an empty stretch,
			// such as the one before a block starting at 0, is skipped.
			foreach (int to in OutBinDiv.Concat(new int[] { OutBinData.Length }))
			{
				if (to <= from) { continue; }
				// With the cut option on, NMonInfoCut shows its message for each block that is not
				// in that format.
				byte[] part = NMonInfoCut(OutBinData.Skip(from).Take(to - from).ToArray(), true, checkBoxNMonCut.Checked);
				from = to;
				if (checkBoxMSXCas.Checked)
				{
					// With checkBoxMSXCas set, zero bytes pad the output to a multiple of 8 before
					// each casMark: after a mark and 5 bytes (13 in all), three zeros are added.
					while (outBin.Count % 8 != 0) { outBin.Add(0); }
					outBin.AddRange(casMark);
				}
				outBin.AddRange(part);
				if (checkBoxBinDiv.Checked)
				{
					// Each block goes to its own file named after fileName with _01, _02 and so
					// on; outBin is emptied after each, so every file starts fresh.
					File.WriteAllBytes(Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileNameWithoutExtension(fileName) + "_" + string.Format("{0:d2}", seq++) + Path.GetExtension(fileName)), outBin.ToArray());
					outBin.Clear();
				}
			}
			// Without splitting, all blocks go to the chosen file in one piece.
			if (!checkBoxBinDiv.Checked)
			{
				File.WriteAllBytes(fileName, outBin.ToArray());
			}
		}
	}
}
