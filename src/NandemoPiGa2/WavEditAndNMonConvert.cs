/*
 * Lets the user edit the loaded waveform by mouse, export it as a WAV file, and convert the loaded
 * binary to or from N-BASIC machine-language monitor format. Mouse editing runs in order:
 * MouseDown stores the nearest visible sample index in MouseSelectPoint (or reports the status of
 * the DatWav segment under the cursor); MouseMove rewrites BinWav samples while that index is >=
 * 0; MouseUp re-analyses the visible window and resets the index to -1. The shared view window is
 * WavDrawStartOfs plus WavDrawRange samples, mapped onto WavBmp.Width pixels. The two conversion
 * buttons use checkHeader on BINtoWAVList to decide which direction is allowed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace NandemoPiGa2
{
    public partial class P6toWAV : Form
    {
        private void pictureBoxWav_MouseDown(object sender, MouseEventArgs e)
        {
            // Both the sample buffer and the segment info must be loaded, since the hit test and
            // the fallback lookup below read both.
            if (DatWav == null || BinWav == null) { return; }
            // MouseSelectButton records 1 for left and 2 for right; MouseMove reads it to choose
            // between smoothed and single-sample editing.
            MouseSelectButton = -1;
            if (e.Button == MouseButtons.Left) { MouseSelectButton = 1; }
            else if (e.Button == MouseButtons.Right) { MouseSelectButton = 2; }
            else { return; }
            // Cursor.Position is in screen coordinates, so it is converted to picture box pixels
            // to match GraphX and GraphY.
            Point MousePos = Cursor.Position;
            Point ButtonPos = pictureBoxWav.PointToClient(MousePos);
            int MousePosX = ButtonPos.X, MousePosY = ButtonPos.Y;
            MouseSelectPoint = -1;

            // A sample is hit when the cursor lies within a box of plus or minus 3 pixels around
            // it, and the nearest hit wins. The box corner is about 4.24 pixels away, so any hit
            // beats the starting distance of 10.
            double MouseSelectDistance = 10;
            int MouseSelectPointRange = 3;
            // The loop skips the first and last visible columns and stops before the last sample
            // of BinWav, so neither edge sample can be grabbed.
            for (int i = 1 ; i < WavDrawRange - 1 ; i++)
            {
                int WavIndex = i + WavDrawStartOfs;
                if (WavIndex >= BinWav.Length - 1) { break; }
                // Example: Width 800 and WavDrawRange 400 put sample i at x = 2i, so i = 150 is
                // drawn at x = 300. Y is flipped, so value 0xFF is drawn at row 0 and value 0 at
                // row 255.
                int GraphX = i * WavBmp.Width / WavDrawRange;
                int GraphY = 0xFF - GetWavData(WavIndex);
                if (GraphX - MouseSelectPointRange <= MousePosX && GraphX + MouseSelectPointRange >= MousePosX && GraphY - MouseSelectPointRange <= MousePosY && GraphY + MouseSelectPointRange >= MousePosY)
                {
                    //当たり判定あり
                    double MouseDis = Math.Sqrt((GraphX - MousePosX) * (GraphX - MousePosX) + (GraphY - MousePosY) * (GraphY - MousePosY));
                    if (MouseDis < MouseSelectDistance)
                    {
                        //数値が小さいほうに更新
                    	MouseSelectDistance = MouseDis;
                    	MouseSelectPoint = WavIndex;
                    }
                }
            }
            // No sample was near the cursor, so the DatWav segment whose visible span covers the
            // cursor X is found instead. Segments ending at or before the view start are skipped,
            // and the break on scnt assumes DatWav is in ascending scnt order.
            if (MouseSelectPoint == -1)
            {
                //ドラッグしてもクリックポイントが見つからない場合は
                //クリックした場所のWAVインフォ情報を返す
                for (int i = 0 ; i < DatWav.Length ; i++)
                {
                    if (DatWav[i].ecnt > WavDrawStartOfs)
                    {
                        if (DatWav[i].scnt >= WavDrawStartOfs + WavDrawRange) { break; }
                        int tmpgrps = DatWav[i].scnt - WavDrawStartOfs;
                        int tmpgrpe = DatWav[i].ecnt - WavDrawStartOfs;
                        // The segment is clipped to the view. Example: start 1000, range 400,
                        // segment 950 to 1100 gives tmpgrps -50 clipped to 0 and tmpgrpe 100, so
                        // pixels 0 to 200 at width 800.
                        if (tmpgrps < 0) { tmpgrps = 0; }
                        if (tmpgrpe > WavDrawRange) { tmpgrpe = WavDrawRange; }
                        int MouseAdr = tmpgrps * WavBmp.Width / WavDrawRange;
                        int MouseAde = tmpgrpe * WavBmp.Width / WavDrawRange;
                        if (MousePosX >= MouseAdr && MousePosX <= MouseAde)
                        {
                            WDIType WavDataType = DatWav[i].type;
                            // A WDI_SECONDWAV entry takes the type of the nearest earlier entry
                            // that is not WDI_SECONDWAV. If every earlier entry is also secondary,
                            // or i is 0, the type stays WDI_SECONDWAV.
                            for (int j = i - 1 ; j >= 0 && WavDataType == WDIType.WDI_SECONDWAV ; j--)
                            {
                                //2次WAVデータであったら検出されるまでさかのぼる。
                                WavDataType = DatWav[j].type;
                            }
                            // Only the listed types show a dialog; any other type, including
                            // WDI_SECONDWAV, shows nothing.
                            switch (WavDataType)
                            {
                                case WDIType.WDI_IGNORE: MessageBox.Show("無視されるビットです", "正常", MessageBoxButtons.OK); break;
                                case WDIType.WDI_ERROR_NOSTOPBIT: MessageBox.Show("ストップビットが必要です", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                                case WDIType.WDI_ERROR_NOHEADER: MessageBox.Show("ヘッダーマークが必要です", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                                case WDIType.WDI_ERROR_SHORTWAV: MessageBox.Show("波長が短すぎます", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                                case WDIType.WDI_ERROR_NOSTARTBIT: MessageBox.Show("スタートビットが必要です", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                                case WDIType.WDI_ERROR_NOSUPPORT: MessageBox.Show("不明なエラーです", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                            }
                        }
                    }
                }
            }

        }
        private void pictureBoxWav_MouseMove(object sender, MouseEventArgs e)
        {
            // The index is >= 0 only between a MouseDown that hit a sample and the next MouseUp.
            if (MouseSelectPoint >= 0 )
            {
                Point MousePos = Cursor.Position;       //コントロールのマウスキャプチャの関係上こちらのほうが座標がずれないかもしれない。
                Point ButtonPos = pictureBoxWav.PointToClient(MousePos);
                int MousePosY = ButtonPos.Y;
                // The row is turned back into a value: 255 - Y, clamped to 0..255. Dragging above
                // the box gives 255, and dragging below row 255 gives 0.
                int NextPos = 0xFF-MousePosY;
                if (NextPos < 0) { NextPos = 0; } else if (NextPos > 0xFF) { NextPos = 0xFF; }
                SetWavData(MouseSelectPoint, (byte)NextPos);

                // On a left drag, a parabola is fitted through the dragged sample and the samples
                // 4 before and after it. The 7 samples from center-3 to center+3 are then
                // rewritten so the edit blends into its neighbours. A right drag changes only the
                // one sample.
                if (MouseSelectButton == 1)
                {
                    //ドラッグ中は、周辺の補正をしてみる
                    int CenterPos = MouseSelectPoint;
                    // LeftPos holds the index 4 after the center and RightPos the index 4 before
                    // it; both are clamped into the buffer.
                    int LeftPos = MouseSelectPoint + 4;
                    int RightPos = MouseSelectPoint - 4;
                    if (LeftPos >= BinWav.Length) { LeftPos = BinWav.Length - 1; }
                    if (RightPos <= 0) { RightPos = 0; }
                    double x1 = GetWavData(CenterPos);
                    double x2 = GetWavData(LeftPos);
                    double x3 = GetWavData(RightPos);
                    double a, b, c;
                    // Example: center 100 at value 200, with values 100 at indices 104 and 96,
                    // gives a = -6.25, b = 1250 and c = -62300. Index 101 then evaluates to
                    // 193.75, which is stored as 193, and index 103 to 143.75, stored as 143.
                    a = ((x1 - x2) * (CenterPos - RightPos) - (x1 - x3) * (CenterPos - LeftPos)) / ((CenterPos - LeftPos) * (CenterPos - RightPos) * (LeftPos - RightPos));
                    b = (x1 - x2) / (CenterPos - LeftPos) - a * (CenterPos + LeftPos);
                    c = x1 - a * CenterPos * CenterPos - b * CenterPos;
                    for (int i = -3 ; i <= 3 ; i++)
                    {
                        int adr = MouseSelectPoint + i;
                        if (adr >= BinWav.Length) { adr = BinWav.Length - 1; }
                        if (adr <= 0) { adr = 0; }
                        // The double result is truncated toward zero, then clamped to the byte
                        // range before storing.
                        int data = (int)(a * adr * adr + b * adr + c);
                        if (data < 0) { data = 0; }else if(data > 0xFF) { data = 0xFF; }
                        SetWavData(adr, (byte)data);
                    }
                }

                // Only the picture is redrawn during the drag; segment info and binary decoding
                // are refreshed on MouseUp.
                WavBmpDraw(false);
            }

        }
        private void pictureBoxWav_MouseUp(object sender, MouseEventArgs e)
        {
            if (MouseSelectPoint >= 0)
            {
                //マウスアップしたら、全体を更新して終了。
                WavGetInfo(WavDrawStartOfs, WavDrawStartOfs + WavDrawRange);
                WavToBin(WavDrawStartOfs, WavDrawStartOfs + WavDrawRange);
                WavBmpDraw(false);
                // Resetting to -1 stops MouseMove from editing until the next MouseDown finds a
                // sample.
                MouseSelectPoint = -1;
            }
        }

        private void buttonWavToWav_Click(object sender, EventArgs e)
        {
            // A null or empty buffer would produce a header with no data, so export is refused.
            if (BinWav == null || BinWav.Length == 0)
            {
                MessageBox.Show("出力するデータがありません", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string OutputFile_Ext = ".wav";
            SaveFileDialog sfd = new SaveFileDialog();
            // The suggested name is the source file name with "_edit" appended; with no source
            // path, the dialog opens with its defaults.
            if (textBoxWavFile.Text != "")
            {
                sfd.InitialDirectory = Path.GetDirectoryName(textBoxWavFile.Text);
                sfd.FileName = Path.GetFileNameWithoutExtension(textBoxWavFile.Text) + "_edit" + OutputFile_Ext;
            }
            sfd.Title = "出力ファイルの選択";
            
            sfd.Filter = "すべてのファイル(*.*)|*.*|サウンドファイル(*" + OutputFile_Ext + ")|*" + OutputFile_Ext;
            DialogResult result = sfd.ShowDialog();
            if (result == DialogResult.OK)
            {
                // A standard 44-byte RIFF/WAVE header is built in little-endian order, followed by
                // BinWav as 8-bit mono PCM.
                List<byte> WaveList = new List<byte>() { 0x52, 0x49, 0x46, 0x46 };
                uint WavLength = (uint)BinWav.Length;
                // The RIFF size counts everything after its own field, so it is the 36 remaining
                // header bytes plus the data. Example: 1000 samples give 1036, for a 1044-byte
                // file.
                uint WavHeader = WavLength + 36;
                WaveList.Add((byte)((WavHeader >> 0) & 0xFF));
                WaveList.Add((byte)((WavHeader >> 8) & 0xFF));
                WaveList.Add((byte)((WavHeader >> 16) & 0xFF));
                WaveList.Add((byte)((WavHeader >> 24) & 0xFF));
                WaveList.Add((byte)0x57);
                WaveList.Add((byte)0x41);
                WaveList.Add((byte)0x56);
                WaveList.Add((byte)0x45);
                WaveList.Add((byte)0x66);
                WaveList.Add((byte)0x6D);
                WaveList.Add((byte)0x74);
                WaveList.Add((byte)0x20);
                // fmt chunk size 16, format 1 (PCM), 1 channel.
                WaveList.Add((byte)0x10);
                WaveList.Add((byte)0x00);
                WaveList.Add((byte)0x00);
                WaveList.Add((byte)0x00);
                WaveList.Add((byte)0x01);
                WaveList.Add((byte)0x00);
                WaveList.Add((byte)0x01);
                WaveList.Add((byte)0x00);
                uint Rate;
                // Any text that does not parse as an unsigned integer falls back to 44100.
                if(!uint.TryParse(textBoxWavInfoSmpRate.Text, out Rate))
                {
                    Rate = 44100;
                }
                WaveList.Add((byte)((Rate >> 0) & 0xFF));
                WaveList.Add((byte)((Rate >> 8) & 0xFF));
                WaveList.Add((byte)((Rate >> 16) & 0xFF));
                WaveList.Add((byte)((Rate >> 24) & 0xFF));
                // The byte rate equals the sample rate because each sample is one byte in one
                // channel.
                WavHeader = Rate;
                WaveList.Add((byte)((WavHeader >> 0) & 0xFF));
                WaveList.Add((byte)((WavHeader >> 8) & 0xFF));
                WaveList.Add((byte)((WavHeader >> 16) & 0xFF));
                WaveList.Add((byte)((WavHeader >> 24) & 0xFF));
                // Block align 1 and 8 bits per sample; 8-bit PCM samples are unsigned, so BinWav
                // bytes are written unchanged.
                ushort WavData = 1;
                WaveList.Add((byte)((WavData >> 0) & 0xFF));
                WaveList.Add((byte)((WavData >> 8) & 0xFF));
                WavData = 8;
                WaveList.Add((byte)((WavData >> 0) & 0xFF));
                WaveList.Add((byte)((WavData >> 8) & 0xFF));
                WaveList.Add((byte)0x64);
                WaveList.Add((byte)0x61);
                WaveList.Add((byte)0x74);
                WaveList.Add((byte)0x61);
                // The data chunk size is the raw sample count.
                WaveList.Add((byte)((WavLength >> 0) & 0xFF));
                WaveList.Add((byte)((WavLength >> 8) & 0xFF));
                WaveList.Add((byte)((WavLength >> 16) & 0xFF));
                WaveList.Add((byte)((WavLength >> 24) & 0xFF));
                WaveList.AddRange(BinWav);
                try
                {
                    File.WriteAllBytes(sfd.FileName, WaveList.ToArray());
                    MessageBox.Show("ファイルの出力に成功しました", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch
                {
                    // Any write exception is caught and reported with a generic failure dialog.
                    MessageBox.Show("ファイルの出力に失敗しました", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void comboBoxBaud_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The label shows the two tone frequencies and cycle counts for the selected rate. At
            // 600 and 300 the frequencies stay at 2400/1200 Hz and the cycle counts grow instead.
            // Other text leaves the label unchanged.
            if (comboBoxBaud.Text == "9600") { labelBinWavBaudText.Text = "ピー 19200Hz × 2サイクル\nガー 9600Hz × 1サイクル"; }
            else if (comboBoxBaud.Text == "4800") { labelBinWavBaudText.Text = "ピー 9600Hz × 2サイクル\nガー 4800Hz × 1サイクル"; }
            else if (comboBoxBaud.Text == "2400") { labelBinWavBaudText.Text = "ピー 4800Hz × 2サイクル\nガー 2400Hz × 1サイクル"; }
            else if (comboBoxBaud.Text == "1200") { labelBinWavBaudText.Text = "ピー 2400Hz × 2サイクル\nガー 1200Hz × 1サイクル"; }
            else if (comboBoxBaud.Text == "600") { labelBinWavBaudText.Text = "ピー 2400Hz × 4サイクル\nガー 1200Hz × 2サイクル"; }
            else if (comboBoxBaud.Text == "300") { labelBinWavBaudText.Text = "ピー 2400Hz × 8サイクル\nガー 1200Hz × 4サイクル"; }
        }
        private void buttonPureBin_Click(object sender, EventArgs e)
        {
            string OutputFile_Ext = ".bin";
            SaveFileDialog sfd = new SaveFileDialog();
            if (BINtoWAVList.Count > 0)
            {
                int TapeBank = new int();
                int TapeStart = new int();
                // checkHeader needs the two ref arguments, but only the returned format is used
                // here.
                TapeFormat TapeType = checkHeader(BINtoWAVList.ToArray(), ref TapeBank, ref TapeStart, false);
                // Only data already in TFM_NMON format can be stripped to raw binary.
                if (TapeType != TapeFormat.TFM_NMON)
                {
                    MessageBox.Show("読み込まれているファイルはN-BASICマシン語フォーマットではありません", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                sfd.InitialDirectory = Path.GetDirectoryName(textBoxBinFile.Text);
                sfd.FileName = Path.GetFileNameWithoutExtension(textBoxBinFile.Text) + "_raw" + OutputFile_Ext;
                sfd.Title = "N-BASICマシン語モニタ形式をバイナリーデータ" + "に変換します";
                sfd.Filter = "すべてのファイル(*.*)|*.*|バイナリーファイル(*" + OutputFile_Ext + ")|*" + OutputFile_Ext;
                DialogResult result = sfd.ShowDialog();
                if (result == DialogResult.OK)
                {
                    BinaryWriter bw = new BinaryWriter(File.Open(sfd.FileName, FileMode.Create));

                    // The bytes returned by NMonInfoCut are written as the whole output file,
                    // replacing any existing file.
                    bw.Write(NMonInfoCut(BINtoWAVList.ToArray(), false, true));
                    bw.Close();

                    MessageBox.Show("ファイルの出力に成功しました", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show("ファイルが読み込まれていません", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void buttonMonFile_Click(object sender, EventArgs e)
        {
            string OutputFile_Ext = ".bin";
            SaveFileDialog sfd = new SaveFileDialog();
            if (BINtoWAVList.Count > 0)
            {
                int TapeBank = new int();
                int TapeStart = new int();
                TapeFormat TapeType = checkHeader(BINtoWAVList.ToArray(), ref TapeBank, ref TapeStart, false);
                // This is the reverse of buttonPureBin_Click: data already in TFM_NMON format is
                // refused.
                if (TapeType == TapeFormat.TFM_NMON)
                {
                    MessageBox.Show("読み込まれているファイルはすでにN-BASICマシン語フォーマットのようです", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                sfd.InitialDirectory = Path.GetDirectoryName(textBoxBinFile.Text);
                sfd.FileName = Path.GetFileNameWithoutExtension(textBoxBinFile.Text) + "_nmon" + OutputFile_Ext;
                sfd.Title = "バイナリーデータをN-BASICマシン語モニタ形式に変換します";
                sfd.Filter = "すべてのファイル(*.*)|*.*|バイナリーファイル(*" + OutputFile_Ext + ")|*" + OutputFile_Ext;
                DialogResult result = sfd.ShowDialog();
                if (result == DialogResult.OK)
                {
                    BinaryWriter bw = new BinaryWriter(File.Open(sfd.FileName, FileMode.Create));
                    //値が壊れてないと信じて変換します。
                    uint AdrBase;
                    // The base address is read as hexadecimal, so "C000" gives 0xC000 (49152). If
                    // parsing fails, TryParse leaves AdrBase at 0 and conversion still proceeds.
                    _ = uint.TryParse(textBoxBinWavNMonAdr.Text, System.Globalization.NumberStyles.HexNumber, null, out AdrBase);
                    // The bytes from nmonbinconv, built from the loaded binary and the base
                    // address, become the output file.
                    bw.Write(nmonbinconv(BINtoWAVList.ToArray(), AdrBase).ToArray());
                    bw.Close();
                    MessageBox.Show("ファイルの出力に成功しました", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
            }
            else
            {
                MessageBox.Show("ファイルが読み込まれていません", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only on an explicit dispose, before
            // the base Form releases its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
