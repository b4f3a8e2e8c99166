/*
 * Provides a Windows form that turns tape image bytes into WAV files, plays WAV files, and loads
 * WAV files for analysis. Source files picked in a dialog, typed as a path or dropped on the form
 * are read into BINtoWAVList. The Convert button then builds the static DefaultOpt from the text
 * boxes, checks it, and hands a copy of that buffer to wavmakemain. wavmakemain chooses a writer
 * from the mode radio buttons, and message_show reports the result code. Dropped or opened WAV
 * files are read whole into WAVtoBINList and passed to WavAnalyze while groupBoxWav is disabled.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.Globalization;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Media;
using System.Resources;

namespace NandemoPiGa2
{
	public partial class P6toWAV : Form
	{
		/// <summary>
		/// Rebuilt from the form fields by the Convert and phase-check handlers before any WAV is
		/// written. Because it is static, every instance of the form shares the values set last.
		/// </summary>
		public static CustomOpt DefaultOpt;			//作成用
		private SoundPlayer player;
		/// <summary>
		/// Sized to pictureBoxWav in the constructor and set as its Image, so drawing on it changes
		/// what the picture box shows.
		/// </summary>
		private static Bitmap WavBmp;
		private byte[] BinWav;
		private byte[] OutBinData;
		private byte[] OutBinDataPreview;
		private int[] OutBinDataCnt;
		private List<int> OutBinDiv;
		private List<WavDataInfo> WavDataMount;
		/// <summary>
		/// The error-jump buttons read these entries, comparing scnt with the scroll bar value and
		/// type against STATUS.READERROR.
		/// </summary>
		private WavDataInfo[] DatWav;
		/// <summary>
		/// Holds the designer values of the trackbars, captured once in the constructor, so
		/// ParamInit can restore them later.
		/// </summary>
		int Default_trackBarPiGaHz;
		int Default_trackBarThreshold;
		private static int WavDrawStartOfs;						// 波形表示の開始offset
		private static int WavDrawRange;						// 波形表示の幅
		private static int MouseSelectPoint;
		private static int MouseSelectButton;

		/// <summary>
		/// Holds the bytes of every selected source file, joined in sorted path order. Each drop,
		/// and each change to an existing path in textBoxBinFile, refills it from scratch.
		/// </summary>
		private List<byte> BINtoWAVList;
		/// <summary>
		/// Holds one array per WAV file, each with the whole file's bytes including the header. It
		/// is cleared before each open or drop, so only the latest selection is analysed.
		/// </summary>
		private List<byte[]> WAVtoBINList;

		private int CheckHeadParam1, CheckHeadParam2;
		private String CheckHeadString;

		private static bool WavReadError;

		private void DEBUGLOG(string st)
		{
		}
		private void DEBUGLOG2(string st)
		{
		}

		/// <summary>
		/// Callers add their own "\r\n", so several calls in a row build up one line.
		/// </summary>
		private void OutInfoText(string st)
		{
			textBoxBinBinInfo.AppendText(st);
		}

		/// <summary>
		/// InitializeComponent must run first, because every later step touches designer controls.
		/// </summary>
		public P6toWAV()
		{
			InitializeComponent();

			WavBmp = new Bitmap(pictureBoxWav.Size.Width, pictureBoxWav.Size.Height);
			pictureBoxWav.Image = WavBmp;

			richTextBoxWavBin.LanguageOption = RichTextBoxLanguageOptions.UIFonts;
			richTextBoxBinBin.LanguageOption = RichTextBoxLanguageOptions.UIFonts;

			BinWav = new byte[0];
			OutBinData = new byte[0];
			OutBinDataCnt = new int[0];
			OutBinDiv = new List<int>();
			DatWav = new WavDataInfo[0];

			BINtoWAVList = new List<byte>();
			WAVtoBINList = new List<byte[]>();

			WavBmpInit();

			MouseSelectPoint = -1;
			// The trackbar defaults are read here, before ParamInit, so ParamInit writes back the
			// same designer values and the Hz text box starts in sync.
			Default_trackBarPiGaHz = trackBarWavBinPiGaHz.Value;
			Default_trackBarThreshold = trackBarThreshold.Value;

			ParamInit();
		}

		private void ParamInit()
		{
			// The Hz value is shown with format "0", i.e. as a whole number in the text box.
			trackBarWavBinPiGaHz.Value = Default_trackBarPiGaHz;
			textBoxWavBinPiGaHz.Text = trackBarWavBinPiGaHz.Value.ToString("0");
			trackBarThreshold.Value = Default_trackBarThreshold;
		}

		/// <summary>
		/// Returns 1 when the chosen writer succeeds and -1 when it fails, which message_show turns
		/// into a message box. The mode checks run in order: N-BASIC monitor, then auto, then
		/// custom division; any other selection falls back to a raw write.
		/// </summary>
		public int wavmakemain(byte[] datafile_bin)
		{
			// Lets pending UI messages, such as the cleared info box, be processed before the
			// conversion runs on the UI thread.
			Application.DoEvents();

			int ret = 0;
			// Strips the extension from the source path, e.g. "C:\tape\game.p6" becomes
			// "C:\tape\game", and each writer appends ".wav" itself.
			string wavfile_base = Path.GetDirectoryName(textBoxBinFile.Text) + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(textBoxBinFile.Text);
			string strOption = textBoxCustomDiv.Text;


			if (radioButtonModeNMon.Checked)
			{
				ret = nmonwavwrite(ref datafile_bin, wavfile_base) ? 1 : -1;
			}
			else if (radioButtonAuto.Checked)
			{
				// The auto writer gets an empty option list that it takes by ref.
				List<CustomOpt> addopt = new List<CustomOpt>();
				ret = basicwavwrite(ref datafile_bin, wavfile_base, ref addopt) ? 1 : -1;
			}
			else if (radioButtonCustomDiv.Checked)
			{
				ret = customdivwavwrite(ref datafile_bin, wavfile_base, strOption) ? 1 : -1;
			}
			//以下、アドバンス
			else
			{
				ret = rawwavwrite(ref datafile_bin, wavfile_base) ? 1 : -1;
			}
			return ret;
		}

		/// <summary>
		/// Passes the input bytes to makewav unchanged, with no header or checksum records added,
		/// and logs the outcome to the info box.
		/// </summary>
		public bool rawwavwrite(ref byte[] datafileBin, String wavfile)
		{
			string nwavfile = wavfile + ".wav";
			OutInfoText("■変換中：" + Path.GetFileName(nwavfile) + "（RAW DATA）\r\n");
			if (makewav(new List<byte>(datafileBin), nwavfile, false) == false)
			{
				OutInfoText("×保存できませんでした\r\n");
				return false;
			}
			OutInfoText("◎保存しました\r\n");
			return true;
		}

		//手動でN-BASICパルスに変換
		public List<byte> nmonbinconv(byte[] datafileIn, uint startAdr)
		{
			/* データをきれいにする */
			byte[] datafileBin = NMonInfoCut(datafileIn, false, true);

			/* スタートアドレス */
			List<byte> wavBin = new List<byte>(new byte[] { 0x3a, (byte)(startAdr >> 8), (byte)(startAdr & 0xff) });
			// The address checksum is the two's complement of the byte sum, so the address bytes
			// plus the checksum add up to 0 mod 256. For 0xC000: 0xC0 + 0x00 = 0xC0, (0 - 0xC0) &
			// 0xff = 0x40, and 0xC0 + 0x40 = 0x100, which is 0 mod 256.
			int chk = (int)(startAdr >> 8) + (int)(startAdr & 0xff);
			chk = (0 - chk) & 0xff;
			/* スタートアドレスのチェックサムを挿入 */
			wavBin.Add((byte)chk);

			// Splits the cleaned data into records of at most 255 bytes, each written as 0x3A,
			// length, data, checksum. For example, 600 bytes give records of 255, 255 and 90.
			// Empty data gives only the address record and the terminator.
			for (int i = 0; i < datafileBin.Length; i += 255)
			{
				int thisLen = datafileBin.Length - i;
				if (thisLen > 255) thisLen = 255;
				wavBin.Add((byte)0x3a);
				wavBin.Add((byte)thisLen);
				/* ヘッダチェックはデータ長を入れておく */
				chk = thisLen;
				for (int j = 0; j < thisLen; j++)
				{
					chk += datafileBin[i + j];
					wavBin.Add(datafileBin[i + j]);
				}
				chk = (0 - chk) & 0xff;
				wavBin.Add((byte)chk);
			}
			/* ファイル終端記号 */
			wavBin.Add((byte)0x3a);
			// The terminator is a record of length 0. Its checksum is (0 - 0) & 0xff = 0, which
			// gives the two zero bytes.
			wavBin.Add((byte)0x00);
			wavBin.Add((byte)0x00);

			return wavBin;
		}

		public bool nmonwavwrite(ref byte[] datafileBin, String wavfile)
		{
			string nwavfile = wavfile + ".wav";
			OutInfoText("■変換中：" + Path.GetFileName(nwavfile) + "（N -BASIC MON）\r\n");
			uint startAdr;
			// Parses hex digits without a "0x" prefix, e.g. "C000" becomes 0xC000. If parsing
			// fails, startAdr is 0 and conversion still goes ahead.
			uint.TryParse(textBoxBinWavNMonAdr.Text, NumberStyles.HexNumber, null, out startAdr);
			if (makewav(nmonbinconv(datafileBin, startAdr), nwavfile, false) == false)
			{
				OutInfoText("×保存できませんでした\r\n");
				return false;
			}
			OutInfoText("◎保存しました\r\n");
			return true;
		}

		private void buttonSrcOpen_Click(object sender, EventArgs e)
		{
			OpenFileDialog ofd = new OpenFileDialog();
			if (textBoxBinFile.Text != "")
			{
				// Opens the dialog at the current source file, if one is set.
				ofd.InitialDirectory = Path.GetDirectoryName(textBoxBinFile.Text);
				ofd.FileName = Path.GetFileName(textBoxBinFile.Text);
			}
			ofd.Multiselect = false;
			ofd.Title = "ソースファイルの選択";
			ofd.Filter = "テープイメージファイル(*.bin;*.p6;*.cas)|*.bin;*.p6;*.cas|すべてのファイル(*.*)|*.*";
			if (ofd.ShowDialog() == DialogResult.OK)
			{
				// Setting the text fires textBoxBinFile_TextChanged, which loads the chosen file
				// into BINtoWAVList.
				textBoxBinFile.Text = ofd.FileName;
			}
		}

		private void buttonWavOpen_Click(object sender, EventArgs e)
		{
			OpenFileDialog ofd = new OpenFileDialog();
			if (textBoxWavFile.Text != "")
			{
				ofd.InitialDirectory = Path.GetDirectoryName(textBoxWavFile.Text);
				ofd.FileName = Path.GetFileName(textBoxWavFile.Text);
			}
			ofd.Multiselect = false;
			ofd.Title = "WAVファイルの選択";
			ofd.Filter = "WAVファイル(*.wav)|*.wav|すべてのファイル(*.*)|*.*";
			if (ofd.ShowDialog() == DialogResult.OK)
			{
				textBoxWavFile.Text = ofd.FileName;
				WAVtoBINList.Clear();
				{
					byte[] data = System.IO.File.ReadAllBytes(textBoxWavFile.Text);
					WAVtoBINList.Add(data);

					// The group box stays disabled while WavAnalyze runs, so its controls cannot
					// be used on half-analysed data.
					groupBoxWav.Enabled = false;
					WavAnalyze(WAVtoBINList);
					groupBoxWav.Enabled = true;
				}
			}
		}

		private void P6toWAV_DragDrop(object sender, DragEventArgs e)
		{
			string[] pathArry = (string[])e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop, false);
			List<string> sWavArry = new List<string>();
			List<string> sBinArry = new List<string>();

			// ドロップされたファイル一つ一つについて処理する
			foreach (string path in pathArry)
			{
				// パス名（ディレクトリ名＋ファイル名）から拡張子の部分だけを取り出す
				string ex = Path.GetExtension(path);
				// The extension check ignores case. Every file that is not a .wav is treated as a
				// tape image.
				if (ex.ToLower() == ".wav")
				{
					sWavArry.Add(path);
				}
				else
				{
					sBinArry.Add(path);
				}
			}

			if (sBinArry.Count > 0)
			{
				BINtoWAVList.Clear();
				// Files are sorted so their bytes are joined in path order, e.g. part1.p6 before
				// part2.p6.
				sBinArry.Sort();
				string sFileBase = "";

				foreach (string s in sBinArry)
				{
					// All the dropped images go into one buffer, and that buffer is converted as a
					// single stream.
					BINtoWAVList.AddRange(File.ReadAllBytes(s));
					if (sFileBase != "")
					{
						sFileBase += "_";
					}
					sFileBase += Path.GetFileNameWithoutExtension(s);
				}

				textBoxBinBinInfo.Text = "";
				PreviewBin(BINtoWAVList.ToArray(), richTextBoxBinBin, textBoxBinBinInfo);
				OutInfoText("\r\n");

				if (sBinArry.Count == 1)
				{
					// For a single file, the TextChanged handler reads the file again and replaces
					// the buffer with the same bytes.
					textBoxBinFile.Text = sBinArry[0];
				}
				else
				{
					// For several files, the name is built from their names, e.g. a.p6 and b.p6 in
					// D become D\a_b.bin. This file usually does not exist, so TextChanged leaves
					// the joined buffer as it is.
					textBoxBinFile.Text = Path.GetDirectoryName(sBinArry[0]) + Path.DirectorySeparatorChar + sFileBase + ".bin";
				}
			}

			if (sWavArry.Count > 0)
			{
				WAVtoBINList.Clear();
				sWavArry.Sort();
				string sFileBase = "";

				foreach (string s in sWavArry)
				{
					WAVtoBINList.Add(File.ReadAllBytes(s));
					// Names are added only while the base is under 32 characters, so the name can
					// end up longer than that. Every file is still read, but later names are
					// dropped.
					if (sFileBase.Length < 32)
					{
						if (sFileBase != "")
						{
							sFileBase += "_";
						}
						sFileBase += Path.GetFileNameWithoutExtension(s);
					}
				}


				groupBoxWav.Enabled = false;
				WavAnalyze(WAVtoBINList);
				groupBoxWav.Enabled = true;

				if (sWavArry.Count == 1)
				{
					textBoxWavFile.Text = sWavArry[0];
				}
				else
				{
					textBoxWavFile.Text = Path.GetDirectoryName(sWavArry[0]) + Path.DirectorySeparatorChar + sFileBase + ".wav";
				}
			}
		}

		/* ドラッグドロップ：ドラッグドロップされたデータに対して呼ばれる */
		private void P6toWAV_DragEnter(object sender, DragEventArgs e)
		{
			/* D&Dされたデータがファイルかどうか */
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				/* OKにする */
				e.Effect = DragDropEffects.All;
			}
			else
			{
				/* NGにする */
				e.Effect = DragDropEffects.None;
			}
		}


		private void buttonPlay_Click(object sender, EventArgs e)
		{
			OpenFileDialog ofd = new OpenFileDialog();
			if (textBoxBinFile.Text != "")
			{
				ofd.InitialDirectory = Path.GetDirectoryName(textBoxBinFile.Text);
				ofd.FileName = Path.GetFileName(textBoxBinFile.Text);
			}
			ofd.Multiselect = false;
			ofd.Title = "WAVファイルの選択";
			// Lists all files first because the dialog starts from the source image's folder and
			// file name.
			ofd.Filter = "すべてのファイル(*.*)|*.*|WAVファイル(*.wav)|*.wav";

			if (ofd.ShowDialog() == DialogResult.OK)
			{
				play_wav(ofd.FileName);
			}
		}

		private void buttonStop_Click(object sender, EventArgs e)
		{
			stop_wav();
			OutInfoText("再生を終了します\r\n");
		}

		private void buttonConvert_Click(object sender, EventArgs e)
		{
			// Clears the placeholder example text so it is not passed to the custom division
			// writer as an option.
			if (textBoxCustomDiv.Text.StartsWith("例）"))
			{
				textBoxCustomDiv.ForeColor = Color.Black;
				textBoxCustomDiv.Text = "";
			}
			textBoxBinBinInfo.Text = "";

			DefaultOpt = new CustomOpt();
			DefaultOpt.tfm = TapeFormat.TFM_CHECK;
			DefaultOpt.ofs = 0;

			// If any field fails to parse (empty, not a number, or negative for uint fields), an
			// error box appears and nothing is written. float.Parse uses the current culture's
			// decimal separator.
			try
			{
				DefaultOpt.bps = uint.Parse(comboBoxBaud.Text);
				DefaultOpt.rate = uint.Parse(comboBoxHz.Text);

				DefaultOpt.blank = float.Parse(textBoxBlank.Text);
				DefaultOpt.hmark = float.Parse(textBoxHeader.Text);
				DefaultOpt.smark = float.Parse(textBoxShortHead.Text);
				DefaultOpt.smarkblank = float.Parse(textBoxShortHeadBlank.Text);
				DefaultOpt.lastpi = float.Parse(textBoxLastPiTime.Text);
				DefaultOpt.sbit = uint.Parse(textBoxStopBit.Text);
			}
			catch
			{
				System.Windows.Forms.MessageBox.Show("正しいパラメータを設定してください", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// The baud rate may be at most a quarter of the sample rate, using integer division.
			// At 44100 Hz the limit is 11025, so 1200 passes; at 4000 Hz the limit is 1000, so
			// 1200 is refused.
			if (DefaultOpt.bps > (DefaultOpt.rate / 4))
			{
				System.Windows.Forms.MessageBox.Show("サンプリングレートを上げる必要があります", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			message_show( convert_data() );
		}
		private int convert_data()
		{
			return wavmakemain(BINtoWAVList.ToArray());
		}


		//WAV再生
		private void play_wav(string file_name)
		{
			// Stops and disposes any earlier player first, so only one player is alive at a time.
			stop_wav();
			try
			{
				this.player = new SoundPlayer(file_name);
			}
			catch
			{
				System.Windows.Forms.MessageBox.Show("再生できません", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			OutInfoText("WAVファイルを再生します\r\n");
			// Lets the info text paint before playback starts. Play returns at once and plays in
			// the background.
			Application.DoEvents();
			this.player.Play();
		}
		private void stop_wav()
		{
			// The null check and the reset to null make repeated calls do nothing once playback is
			// stopped.
			if (player != null)
			{
				player.Stop();
				player.Dispose();
				player = null;
			}
		}

		private void message_show(int errcode)
		{
			// -2 and -1 show an error box. Any other code, including the 1 for success returned by
			// wavmakemain, shows nothing.
			if (errcode == -2)
			{
				System.Windows.Forms.MessageBox.Show("ファイルが開けませんでした",
													"エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else if (errcode == -1)
			{
				System.Windows.Forms.MessageBox.Show("一部のwavファイルを保存できませんでした",
													"エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void textBoxCustomDiv_Click(object sender, EventArgs e)
		{
			// Clears the example text on the first click and switches to black text for what the
			// user types.
			if (textBoxCustomDiv.Text.StartsWith("例）"))
			{
				textBoxCustomDiv.Text = "";
				textBoxCustomDiv.ForeColor = Color.Black;
			}
		}

		/* バイナリーファイル名テキストボックス内容変化 */
		private void textBoxBinFile_TextChanged(object sender, EventArgs e)
		{
			String fileName = textBoxBinFile.Text;
			// Reloads only when the path exists, so typing part of a path keeps the current
			// buffer. A reload replaces any joined drop buffer.
			if (System.IO.File.Exists(fileName) == true)
			{
				BINtoWAVList.Clear();
				BINtoWAVList.AddRange(File.ReadAllBytes(textBoxBinFile.Text));

				textBoxBinBinInfo.Text = "";
				PreviewBin(BINtoWAVList.ToArray(), richTextBoxBinBin, textBoxBinBinInfo);
				OutInfoText("\r\n");
			}
		}



		private void buttonMessenger_Click(object sender, EventArgs e)
		{
			// Disables the controls and pumps messages so the "sending" state paints before
			// msg_send blocks the UI thread.
			buttonMessenger.Text = "送信中";
			buttonMessenger.Enabled = false;
			textBoxMessenger.Enabled = false;
			buttonMessenger.BackColor = Color.Magenta;
			Application.DoEvents();

			msg_send(textBoxMessenger.Text);
			textBoxMessenger.Text = "";
			buttonMessenger.Text = "送信";
			buttonMessenger.Enabled = true;
			textBoxMessenger.Enabled = true;
			buttonMessenger.BackColor = Color.LightGreen;
			textBoxMessenger.Focus();
			Application.DoEvents();
		}

		private void textBoxMessenger_TextChanged(object sender, EventArgs e)
		{
			// Sends the message when Enter adds a carriage return. Clearing the text after sending
			// fires this handler again, but empty text has no "\r", so it does not loop.
			if (textBoxMessenger.Text.Contains("\r"))
			{
				buttonMessenger_Click(sender, e);
			}
		}

		private void radioButtonHILO_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton rb = (RadioButton)sender;
			// CheckedChanged fires for the button being unchecked as well. This filter makes the
			// presets load once per switch.
			if (rb.Checked)
			{
				MacParamSet();
			}
		}

		private void radioButtonModeMAC_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton rb = (RadioButton)sender;
			if (rb.Checked)
			{
				MacParamSet();
			}
		}

		/// <summary>
		/// Fills the timing fields and baud rate with presets for the checked machine mode. HI
		/// selects the faster baud rate of each pair. If no mode button is checked, nothing
		/// changes.
		/// </summary>
		private void MacParamSet()
		{
			if (radioButtonModeP6.Checked)
			{
				textBoxStopBit.Text = "3";
				textBoxBlank.Text = "2.00";
				textBoxHeader.Text = "3.40";
				textBoxShortHead.Text = "1.00";
				textBoxShortHeadBlank.Text = "0.00";
				textBoxLastPiTime.Text = "0.08";

				if (radioButtonHI.Checked)
				{
					comboBoxBaud.Text = "1200";
				}
				else
				{
					comboBoxBaud.Text = "600";
				}
				radioButtonCustomDiv.Enabled = true;
			}
			else if (radioButtonModeMSX.Checked)
			{
				textBoxStopBit.Text = "2";
				textBoxBlank.Text = "2.00";
				textBoxHeader.Text = "6.70";
				textBoxShortHead.Text = "1.70";
				textBoxShortHeadBlank.Text = "0.50";
				textBoxLastPiTime.Text = "0.00";

				if (radioButtonHI.Checked)
				{
					comboBoxBaud.Text = "2400";
				}
				else
				{
					comboBoxBaud.Text = "1200";
				}
				radioButtonCustomDiv.Enabled = true;
			}
			else if (radioButtonModeNMon.Checked)
			{
				textBoxStopBit.Text = "2";
				textBoxBlank.Text = "2.00";
				textBoxHeader.Text = "3.40";
				textBoxShortHead.Text = "0.00";
				textBoxShortHeadBlank.Text = "0.00";
				textBoxLastPiTime.Text = "0.08";

				if (radioButtonHI.Checked)
				{
					comboBoxBaud.Text = "600";
				}
				else
				{
					comboBoxBaud.Text = "300";
				}
				// N-BASIC monitor mode does not allow custom division, so a checked custom option
				// is moved to radioButtonAll before that option is disabled.
				if (radioButtonCustomDiv.Checked)
				{
					radioButtonAll.Checked = true;
				}
				radioButtonCustomDiv.Enabled = false;
			}
		}

		private void timerPlayWav_Tick(object sender, EventArgs e)
		{
		}

		private void checkBoxRev_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void buttonMsgHelp_Click(object sender, EventArgs e)
		{
			System.Windows.Forms.MessageBox.Show("このPCとPC-6001本体をデータレコーダーケーブルで接続し\r\n" +
												"BASICで以下のプログラムを実行してからメッセージを送信してください\r\n\r\n" +
												"1 INPUT#-1,A$:PRINT A$:GOTO 1\r\n\r\n" +
												"受信されない場合は「位相反転」を試してみてください", "ヘルプ", MessageBoxButtons.OK);
		}

		private void buttonRevCheck_Click(object sender, EventArgs e)
		{
			// The temporary files use relative names, so they are created in the current working
			// directory.
			string sTempFileBase = "tmprevchk";
			string sFileN = sTempFileBase + "_n.wav";
			string sFileR = sTempFileBase + "_r.wav";

			if (System.Windows.Forms.MessageBox.Show("このPCとPC-6001本体をデータレコーダーケーブルで接続し\r\n" +
												"BASICで CLOAD を実行してから OK を押してください\r\n\r\n"
												, "位相チェック", MessageBoxButtons.OKCancel) != DialogResult.OK)
			{
				return;
			}

			// Uses short fixed blank and header times, so the test tones are brief. The stop bits
			// and short header still come from the form.
			DefaultOpt = new CustomOpt();
			DefaultOpt.tfm = TapeFormat.TFM_CHECK;
			DefaultOpt.ofs = 0;

			try
			{
				DefaultOpt.bps = uint.Parse(comboBoxBaud.Text);
				DefaultOpt.rate = uint.Parse(comboBoxHz.Text);

				DefaultOpt.blank = 0.00f;
				DefaultOpt.hmark = 0.50f;
				float fDummy = float.Parse(textBoxHeader.Text);
				DefaultOpt.smark = float.Parse(textBoxShortHead.Text);
				DefaultOpt.smarkblank = 0.50f;
				DefaultOpt.sbit = uint.Parse(textBoxStopBit.Text);
			}
			catch
			{
				System.Windows.Forms.MessageBox.Show("正しいパラメータを設定してください", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// Each test payload is ten 0xD3 bytes, a six-letter name and twelve zero bytes. The
			// two files differ only in that name and in the checkBoxRev state when makewav runs.
			// checkBoxRev stays checked afterwards.
			List<byte> CheckBin = new List<byte>();
			checkBoxRev.Checked = false;
			for (int i = 0; i < 10; i++)
			{
				CheckBin.Add(0xd3);
			}
			CheckBin.Add((byte)'N');
			CheckBin.Add((byte)'O');
			CheckBin.Add((byte)'R');
			CheckBin.Add((byte)'M');
			CheckBin.Add((byte)'A');
			CheckBin.Add((byte)'L');

			for (int i = 0; i < 12; i++)
			{
				CheckBin.Add((byte)0);
			}
			bool bResultN = makewav(CheckBin, sFileN, false);

			CheckBin.Clear();
			checkBoxRev.Checked = true;
			for (int i = 0; i < 10; i++)
			{
				CheckBin.Add((byte)0xd3);
			}
			CheckBin.Add((byte)'R');
			CheckBin.Add((byte)'E');
			CheckBin.Add((byte)'V');
			CheckBin.Add((byte)'E');
			CheckBin.Add((byte)'R');
			CheckBin.Add((byte)'S');

			for (int i = 0; i < 12; i++)
			{
				CheckBin.Add((byte)0);
			}
			bool bResultR = makewav(CheckBin, sFileR, false);

			// The normal file plays before the reversed one. If a file could not be made, its
			// playback is skipped, but the closing instructions still appear.
			if (bResultN)
			{
				stop_wav();
				try
				{
					this.player = new SoundPlayer(sFileN);
				}
				catch
				{
					System.Windows.Forms.MessageBox.Show("再生できません", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				// The wait window is shown and refreshed before PlaySync, because PlaySync blocks
				// the UI thread until the sound ends.
				PleaseWait PW = new PleaseWait("再生中です", player);
				PW.StartPosition = this.StartPosition;
				PW.Show();
				PW.Refresh();
				player.PlaySync();
				PW.Close();
			}

			if (bResultR)
			{
				stop_wav();
				try
				{
					this.player = new SoundPlayer(sFileR);
				}
				catch
				{
					System.Windows.Forms.MessageBox.Show("再生できません", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				PleaseWait PW = new PleaseWait("再生中です", player);
				PW.StartPosition = this.StartPosition;
				PW.Show();
				PW.Refresh();
				player.PlaySync();
				PW.Close();
			}

			// Deletes both temporary files after playback, including a file that was written but
			// failed to play.
			if (System.IO.File.Exists(sFileN) == true)
			{
				System.IO.File.Delete(sFileN);
			}
			if (System.IO.File.Exists(sFileR) == true)
			{
				System.IO.File.Delete(sFileR);
			}

			System.Windows.Forms.MessageBox.Show(
										"'Found:NORMAL' と表示されれば「位相反転」は OFF に\r\n" +
										"'Found:REVERS' と表示されれば「位相反転」は ON にしてください\r\n",
										"位相チェック", MessageBoxButtons.OK);
		}

		//WAVチェック画面で次のエラー位置へジャンプ
		private void buttonWavNextError_Click(object sender, EventArgs e)
		{
			// 1バイト目を飛ばして、2バイト目以降がエラーかどうかをチェック
			if (DatWav != null && DatWav.Length > 1)
			{
				int nAimP;
				// Scans forward from index 1 for the first error entry past the scroll position.
				// If none is found, the loop stops at the last index, so the view jumps to the
				// end.
				for (nAimP = 1; nAimP < (DatWav.Length - 1); nAimP++)
				{
					if (DatWav[nAimP].scnt > hScrollBarWavFile.Value && DatWav[nAimP].type >= STATUS.READERROR)
					{
						break;
					}
				}
				hScrollBarWavFile.Value = DatWav[nAimP].scnt;
			}
		}

		//WAVチェック画面で前のエラー位置へジャンプ
		private void buttonWavPrevError_Click(object sender, EventArgs e)
		{
			if (DatWav != null && DatWav.Length > 0)
			{
				int nAimP;
				// Scans backward for the nearest error entry before the scroll position, stopping
				// at index 2. If none is found, it lands on index 1, or on index 0 when there is
				// only one entry.
				for (nAimP = (DatWav.Length - 1); nAimP > 1; nAimP--)
				{
					if (DatWav[nAimP].scnt < hScrollBarWavFile.Value && DatWav[nAimP].type >= STATUS.READERROR)
					{
						break;
					}
				}
				hScrollBarWavFile.Value = DatWav[nAimP].scnt;
			}
		}

		private void pictureBoxWav_MouseClick(object sender, MouseEventArgs e)
		{
			Point pos = Cursor.Position;
			int sx = pictureBoxWav.PointToClient(pos).X;
		}
	}
}
