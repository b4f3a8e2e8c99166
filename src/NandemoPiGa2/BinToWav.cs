/*
 * Splits a tape-image byte array into segments and writes each one as an 8-bit mono WAV file, in
 * which every bit becomes square-wave cycles. customdivwavwrite turns a comma-separated option
 * string into split offsets and passes them to basicwavwrite. basicwavwrite finds segment bounds
 * with checkHeader and checkCasDiv, then hands each segment to makewav. makewav builds the WAV
 * header and lead-in tones, and datawrite frames each byte as bits; piga and piga_add turn those
 * bits into samples. All of them read the shared DefaultOpt settings, and checkHeader returns its
 * findings through CheckHeadParam1, CheckHeadParam2 and CheckHeadString; msg_send rebuilds
 * DefaultOpt from the form before it renders and plays a text message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace NandemoPiGa2
{
    partial class P6toWAV
    {
        //-----------------------波形保存関連-------------------------
        // デフォルトオプション設定を受け取ってWAV出力
        public bool basicwavwrite(ref byte[] datafileBin, string wavfile, ref List<CustomOpt> custom_divofs)
        {
            // wavbin is reused for every segment and is cleared before each fill, so one output
            // file never carries bytes of the previous one.
            List<byte> wavbin = new List<byte>();
            bool result = true;

            // startadr is the scan position and start of the current segment, endadr its exclusive
            // end, startadradd the copy cursor that trails startadr, and rawdataadr the end of the
            // previous segment, used to spot bytes that detection skipped.
            int startadr = 0;
            int endadr = 0;
            int startadradd = 0;
            int seq = 1;
            int rawdataadr = 0;
            bool etape = false;
            // A divider marker at offset 0 turns on marker mode for the whole run and selects MSX
            // mode, which changes the gap datawrite inserts after a BASIC header.
            if (checkCasDiv(datafileBin, 0))
            {
                etape = true;
                if (!radioButtonModeMSX.Checked)
                {
                    radioButtonModeMSX.Checked = true;
                }
            }
            bool etapebfc = etape;
            int cdhit = 0;
            // Any custom offset turns off the raw-gap output below and makes checkHeader stop at
            // zero bytes instead of skipping them.
            bool forceDiv = (custom_divofs.Count > 0);
            while (startadr < datafileBin.Length)
            {
                TapeFormat tfm = TapeFormat.TFM_CHECK;

                // Each pass consumes one custom entry, which sets both the start and the format;
                // once the entries run out, later passes detect from wherever the previous segment
                // ended.
                if (forceDiv && cdhit < custom_divofs.Count)
                {
                    tfm = custom_divofs[cdhit].tfm;
                    startadr = custom_divofs[cdhit].ofs;
                    startadradd = startadr;
                    cdhit++;
                }

                // In marker mode a segment must start at a marker: the scan steps one byte at a
                // time until checkCasDiv matches, then jumps over the 8 marker bytes so they are
                // not copied.
                if (etapebfc)
                {
                    if (!checkCasDiv(datafileBin, startadr))
                    {
                        startadr++;
                        continue;
                    }
                    else
                    {
                        startadr += 8;
                        startadradd = startadr;
                    }
                }

                if (tfm == TapeFormat.TFM_CHECK)
                {
                    // checkHeader may move startadr forward past zero bytes, sets endadr, and
                    // fills CheckHeadParam1 for the NMON case.
                    tfm = checkHeader(datafileBin, ref startadr, ref endadr, forceDiv);
                }

                // The next custom offset overrides the end, clamped to the array; with offsets
                // 0x100 and 0x300 in a 0x280-byte array, the first segment runs from 0x100 to
                // 0x280.
                if (forceDiv && cdhit < custom_divofs.Count)
                {
                    endadr = Math.Min(custom_divofs[cdhit].ofs, datafileBin.Length);
                }

                // The two-digit sequence suffix is appended to wavfile as given; seq 3 gives
                // "_03.wav".
                OutInfoText("■変換中：" + Path.GetFileName(wavfile) + "_" + string.Format("{0:d2}", seq) + ".wav");
                // DoEvents lets the form repaint the info text between the slow conversions.
                Application.DoEvents();
                wavbin.Clear();
                // When detection moved past bytes after the previous segment, such as zero
                // padding, those bytes are written first as their own raw file; startadr is left
                // where it was, so the next pass detects the same header again with rawdataadr now
                // equal to it. Example: zeros at 0..0x1F and a BASIC leader at 0x20 give a raw
                // file _01 of 0x20 bytes and the BASIC file _02.
                if ((!etapebfc) && (rawdataadr < startadr) && (!forceDiv))
                {
                    for (; startadradd < startadr; startadradd++)
                    {
                        wavbin.Add(datafileBin[startadradd]);
                    }
                    startadr = startadradd;
                    OutInfoText("（RAW DATA）\r\n");
                }
                else
                {
                    // Every case copies startadradd up to endadr and moves startadr there; they
                    // differ only in extras: BASIC appends two zero bytes, MON and NMON switch the
                    // mode radio buttons, and NMON shows the load address.
                    switch (tfm)
                    {
                        case TapeFormat.TFM_END:
                            while (startadradd < endadr)
                            {
                                wavbin.Add(datafileBin[startadradd]);
                                startadradd++;
                            }
                            OutInfoText("（RAW DATA）\r\n");
                            startadr = startadradd;
                            break;
                        case TapeFormat.TFM_BASIC:
                            while (startadradd < endadr)
                            {
                                wavbin.Add(datafileBin[startadradd]);
                                startadradd++;
                            }
                            for (int i = 0; i < 2; i++)
                            {
                                wavbin.Add(0);
                            }
                            OutInfoText("（BASIC）\r\n");
                            startadr = startadradd;
                            break;
                        case TapeFormat.TFM_BLOAD:
                            while (startadradd < endadr)
                            {
                                wavbin.Add(datafileBin[startadradd]);
                                startadradd++;
                            }
                            OutInfoText("（BLOAD）\r\n");
                            startadr = startadradd;
                            break;
                        case TapeFormat.TFM_MON:
                            radioButtonModeP6.Checked = true;
                            while (startadradd < endadr)
                            {
                                wavbin.Add(datafileBin[startadradd]);
                                startadradd++;
                            }
                            OutInfoText("（MON）\r\n");
                            startadr = startadradd;
                            break;
                        case TapeFormat.TFM_INPUT:
                            while (startadradd < endadr)
                            {
                                wavbin.Add(datafileBin[startadradd]);
                                startadradd++;
                            }
                            OutInfoText("（INPUT#-1）\r\n");
                            startadr = startadradd;
                            break;
                        case TapeFormat.TFM_ASCII:
                            while (startadradd < endadr)
                            {
                                wavbin.Add(datafileBin[startadradd]);
                                startadradd++;
                            }
                            OutInfoText("（ASCII）\r\n");
                            startadr = startadradd;
                            break;
                        case TapeFormat.TFM_NMON:
                            radioButtonModeNMon.Checked = true;
                            // CheckHeadParam1 holds the start address found by the NMON check,
                            // printed as four hex digits: 0x8000 becomes "8000".
                            textBoxBinWavNMonAdr.Text = string.Format("{0:X4}", CheckHeadParam1);
                            while (startadradd < endadr)
                            {
                                wavbin.Add(datafileBin[startadradd]);
                                startadradd++;
                            }
                            OutInfoText("（N-BASIC MON）\r\n");
                            startadr = startadradd;
                            break;
                        // Reached only by a format value that has no case, which a format= option
                        // can supply; after the error box the bytes are still written as raw data.
                        default:
                            MessageBox.Show("自動分割では対応できないフォーマットです", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            while (startadradd < endadr)
                            {
                                wavbin.Add(datafileBin[startadradd]);
                                startadradd++;
                            }
                            OutInfoText("（RAW DATA）\r\n");
                            startadr = startadradd;
                            break;
                    }
                }
                // makewav returns false when the overwrite prompt is cancelled or the write
                // throws; the split still goes on, but the overall result becomes false.
                if (!makewav(wavbin, wavfile + "_" + string.Format("{0:d2}", seq) + ".wav", false))
                {
                    OutInfoText("×保存できませんでした\r\n");
                    result = false;
                }
                else
                {
                    OutInfoText("◎保存しました\r\n");
                }
                seq++;
                // Recording where this segment ended keeps the gap test above limited to bytes
                // skipped after it.
                rawdataadr = startadr;
                // The two-digit names allow 99 files: after the 99th write seq becomes 100 and the
                // loop stops.
                if (seq > 99)
                {
                    MessageBox.Show("分割数が多すぎるため中断します\r\n不具合の可能性があります\r\nご報告いただけると幸いです", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Detects the block at checkOfs from its leader bytes and returns its format, with endOfs
        /// set to the exclusive end; unless force_div is set, it advances checkOfs past leading
        /// zero bytes.
        /// </summary>
        private TapeFormat checkHeader(byte[] datafileBin, ref int checkOfs, ref int endOfs, bool force_div = false)
        {
            // These are reset so a segment with no recognizable header does not keep values from
            // an earlier call.
            CheckHeadParam1 = 0;
            CheckHeadParam2 = 0;
            CheckHeadString = "";

            // oriOfs keeps the starting position because the NMON check below starts there, not
            // where the zero skipping stopped.
            int oriOfs = checkOfs;

            bool endOfHit = false;

            // The next divider marker after the start is the default end; the TFM_END result keeps
            // it.
            for (int i = checkOfs + 1; i < datafileBin.Length; i++)
            {
                if (checkCasDiv(datafileBin, i))
                {
                    endOfs = i;
                    endOfHit = true;
                    break;
                }
            }

            while (checkOfs < datafileBin.Length)
            {
                // The bound check ensures the ten leader bytes plus at least one more are inside
                // the array before any of them is read.
                if (checkOfs < datafileBin.Length - 10 &&
                    datafileBin[checkOfs] == 0xD3 &&
                    datafileBin[checkOfs + 1] == 0xD3 &&
                    datafileBin[checkOfs + 2] == 0xD3 &&
                    datafileBin[checkOfs + 3] == 0xD3 &&
                    datafileBin[checkOfs + 4] == 0xD3 &&
                    datafileBin[checkOfs + 5] == 0xD3 &&
                    datafileBin[checkOfs + 6] == 0xD3 &&
                    datafileBin[checkOfs + 7] == 0xD3 &&
                    datafileBin[checkOfs + 8] == 0xD3 &&
                    datafileBin[checkOfs + 9] == 0xD3)
                {
                    // The six bytes right after the leader are stored as the header name; Take
                    // returns fewer when the array is shorter.
                    CheckHeadString = Encoding.ASCII.GetString(datafileBin.Skip(checkOfs + 10).Take(6).ToArray());
                    // The end is the first position where it and the nine bytes before it are all
                    // zero, and then it is pushed over any further zeros so the padding stays with
                    // this segment; with no such run the end reaches the array length and the
                    // result is still BASIC.
                    endOfs = checkOfs + 11;
                    while (endOfs < datafileBin.Length)
                    {
                        if (datafileBin[endOfs] == 0 &&
                            datafileBin[endOfs - 1] == 0 &&
                            datafileBin[endOfs - 2] == 0 &&
                            datafileBin[endOfs - 3] == 0 &&
                            datafileBin[endOfs - 4] == 0 &&
                            datafileBin[endOfs - 5] == 0 &&
                            datafileBin[endOfs - 6] == 0 &&
                            datafileBin[endOfs - 7] == 0 &&
                            datafileBin[endOfs - 8] == 0 &&
                            datafileBin[endOfs - 9] == 0)
                        {
                            while (endOfs < datafileBin.Length && datafileBin[endOfs] == 0)
                            {
                                endOfs++;
                            }
                            return TapeFormat.TFM_BASIC;
                        }
                        endOfs++;
                    }
                    return TapeFormat.TFM_BASIC;
                }
                else if (checkOfs < datafileBin.Length - 10 &&
                        datafileBin[checkOfs] == 0xEA &&
                        datafileBin[checkOfs + 1] == 0xEA &&
                        datafileBin[checkOfs + 2] == 0xEA &&
                        datafileBin[checkOfs + 3] == 0xEA &&
                        datafileBin[checkOfs + 4] == 0xEA &&
                        datafileBin[checkOfs + 5] == 0xEA &&
                        datafileBin[checkOfs + 6] == 0xEA &&
                        datafileBin[checkOfs + 7] == 0xEA &&
                        datafileBin[checkOfs + 8] == 0xEA &&
                        datafileBin[checkOfs + 9] == 0xEA)
                {
                    // The data is read in blocks of 0x100 bytes from 16 bytes past the leader
                    // start, and the scan stops after the block that holds a 0x1A byte.
                    bool eofchk = false;
                    // Example: checkOfs 0 and 0x1A at offset 300: block 16..271 has none, block
                    // 272..527 has it, so endOfs becomes 528 and is then clamped to the length.
                    endOfs = checkOfs + 16;
                    while (endOfs < datafileBin.Length && !eofchk)
                    {
                        // A divider at a block start is stepped over so its 8 bytes are not
                        // counted as block data.
                        if (checkCasDiv(datafileBin, endOfs))
                        {
                            endOfs += 8;
                        }
                        for (int i = 0; i < 0x100 && endOfs + i < datafileBin.Length; i++)
                        {
                            if (datafileBin[endOfs + i] == 0x1A)
                            {
                                eofchk = true;
                            }
                        }
                        endOfs += 0x100;
                    }
                    // The last 0x100 step can overshoot the array, hence the clamp.
                    endOfs = Math.Min(endOfs, datafileBin.Length);
                    return TapeFormat.TFM_ASCII;
                }
                else if (checkOfs < datafileBin.Length - 10 &&
                        datafileBin[checkOfs] == 0xD0 &&
                        datafileBin[checkOfs + 1] == 0xD0 &&
                        datafileBin[checkOfs + 2] == 0xD0 &&
                        datafileBin[checkOfs + 3] == 0xD0 &&
                        datafileBin[checkOfs + 4] == 0xD0 &&
                        datafileBin[checkOfs + 5] == 0xD0 &&
                        datafileBin[checkOfs + 6] == 0xD0 &&
                        datafileBin[checkOfs + 7] == 0xD0 &&
                        datafileBin[checkOfs + 8] == 0xD0 &&
                        datafileBin[checkOfs + 9] == 0xD0)
                {
                    // The address fields sit 16 bytes past the leader start, or 24 when a divider
                    // marker lies in between.
                    int itmp = 16;
                    if ((checkOfs + itmp < datafileBin.Length) && checkCasDiv(datafileBin, checkOfs + itmp))
                    {
                        itmp += 8;
                    }

                    if (checkOfs + itmp < datafileBin.Length - 6)
                    {
                        // Start and end addresses are read low byte first.
                        ushort ia06_sadr = (ushort)(datafileBin[checkOfs + itmp] + datafileBin[checkOfs + itmp + 1] * 256);
                        ushort ia08_eadr = (ushort)(datafileBin[checkOfs + itmp + 2] + datafileBin[checkOfs + itmp + 3] * 256);
                        // The body holds end minus start bytes after a 6-byte address block; start
                        // 0xC000, end 0xC0FF and checkOfs 0 give 0 + 16 + 6 + 255 = 277.
                        int adrchk = checkOfs + itmp + 6 + ia08_eadr - ia06_sadr;
                        if (adrchk < datafileBin.Length)
                        {
                            endOfs = adrchk;
                            // Zero padding after the body stays with this segment.
                            while (endOfs < datafileBin.Length && datafileBin[endOfs] == 0)
                            {
                                endOfs++;
                            }
                            CheckHeadString = Encoding.ASCII.GetString(datafileBin.Skip(checkOfs + 10).Take(6).ToArray());
                            CheckHeadParam1 = ia06_sadr;
                            CheckHeadParam2 = ia08_eadr;
                            return TapeFormat.TFM_BLOAD;
                        }
                    }
                    // When the fields don't fit or the computed end lies past the data, the leader
                    // search stops and the NMON and TFM_END checks below decide.
                    break;
                }
                else if (checkOfs < datafileBin.Length - 6 &&
                        datafileBin[checkOfs] == 0x9C &&
                        datafileBin[checkOfs + 1] == 0x9C &&
                        datafileBin[checkOfs + 2] == 0x9C &&
                        datafileBin[checkOfs + 3] == 0x9C &&
                        datafileBin[checkOfs + 4] == 0x9C &&
                        datafileBin[checkOfs + 5] == 0x9C)
                {
                    // Six 0x9C bytes followed by this exact five-byte sequence mean MON; six 0x9C
                    // with anything else means INPUT.
                    if (checkOfs < datafileBin.Length - 11 &&
                        datafileBin[checkOfs + 6] == 0x0D &&
                        datafileBin[checkOfs + 7] == 0x0A &&
                        datafileBin[checkOfs + 8] == 0x3A &&
                        datafileBin[checkOfs + 9] == 0x31 &&
                        datafileBin[checkOfs + 10] == 0x30)
                    {
                        endOfs = checkOfs + 6;
                        // Each MON record starts with 0x0D 0x0A 0x3A; a record whose 16 following
                        // bytes are all 0x30 and which then has 0x1A ends the data, with endOfs
                        // just past the 0x1A.
                        while (endOfs + 2 < datafileBin.Length && datafileBin[endOfs] == 0x0D && datafileBin[endOfs + 1] == 0x0A && datafileBin[endOfs + 2] == 0x3A)
                        {
                            bool eaChk = true;
                            int ieaa;
                            endOfs += 3;
                            for (ieaa = 0; ieaa < 16; ieaa++)
                            {
                                // eaChk stays true only if every one of the 16 bytes is inside the
                                // array and equals 0x30.
                                eaChk &= endOfs < datafileBin.Length && datafileBin[endOfs] == 0x30;
                                endOfs++;
                            }
                            if (eaChk && endOfs < datafileBin.Length && datafileBin[endOfs] == 0x1A)
                            {
                                endOfs++;
                                return TapeFormat.TFM_MON;
                            }
                            // Other records are skipped with a fixed stride: 3 + 16 + 0x1A = 45
                            // bytes from one record start to the next.
                            endOfs += 0x1a;
                        }
                        // When no end record is found, the walk stops at the first position
                        // without the record prefix, clamped to the array.
                        endOfs = Math.Min(endOfs, datafileBin.Length);
                        return TapeFormat.TFM_MON;
                    }
                    else
                    {
                        // INPUT data ends just after the first 0x0D 0x0A pair; with those bytes at
                        // offsets 6 and 7 and checkOfs 0, endOfs becomes 8.
                        endOfs = checkOfs + 6;
                        while (endOfs < datafileBin.Length)
                        {
                            if (datafileBin[endOfs - 2] == 0x0D && datafileBin[endOfs - 1] == 0x0A)
                            {
                                break;
                            }
                            endOfs++;
                        }
                        return TapeFormat.TFM_INPUT;
                    }

                }
                else if ((force_div == false) && (datafileBin[checkOfs] == 0x00))
                {
                    // Zero bytes before a leader are skipped only in automatic mode; with
                    // force_div a zero byte ends the search, so a custom start offset is not
                    // moved.
                    checkOfs++;
                }
                else
                {
                    // Any other byte ends the leader search without a match.
                    break;
                }
            }
            // NMON data must start exactly at the original offset with 0x3A, followed by a
            // two-byte address and its checksum.
            if (oriOfs < datafileBin.Length - 3 && datafileBin[oriOfs] == 0x3A)
            {
                int bufOfs = oriOfs + 4;
                bool nmcheck = true;
                // The address is read high byte first, unlike the BLOAD fields.
                int iLS = datafileBin[oriOfs + 1] * 256 + datafileBin[oriOfs + 2];
                // The checksum is the two's complement of the low byte of the sum of both address
                // bytes; bytes 0x80 0x00 give 0x8000 and checksum 0x80.
                int iCH = (256 - ((datafileBin[oriOfs + 1] + datafileBin[oriOfs + 2]) & 0xFF) & 0xFF);
                int iCHa = 0;
                if (iCH != datafileBin[oriOfs + 3])
                {
                    iCHa++;
                }
                int iSLa = 0;
                while (bufOfs < datafileBin.Length & nmcheck)
                {
                    // A record is 0x3A, a length byte, that many data bytes and a checksum, and it
                    // is taken only if the whole record fits in the array.
                    if (datafileBin[bufOfs] == 0x3A && bufOfs < datafileBin.Length - 1 && bufOfs < datafileBin.Length - 2 - datafileBin[bufOfs + 1])
                    {
                        bufOfs++;
                        int iLEN = datafileBin[bufOfs++];
                        iCH = 0;
                        for (int i = 0; i < iLEN; i++)
                        {
                            iCH += datafileBin[bufOfs++];
                        }
                        iCH += iLEN;
                        // The checksum negates the low byte of length plus data; length 2 with
                        // bytes 0x01 0x02 sums to 5, so the checksum must be 0xFB.
                        iCH = 0x100 - (iCH & 0xFF) & 0xFF;
                        if (iCH != datafileBin[bufOfs])
                        {
                            iCHa++;
                        }
                        bufOfs++;
                        iSLa += iLEN;
                    }
                    else
                    {
                        nmcheck = false;
                    }
                }
                // nmcheck is still true only when the records run exactly to the end of the array,
                // so trailing bytes of any other kind rule out NMON, as does any checksum
                // mismatch.
                if ((nmcheck) && (iCHa == 0))
                {
                    checkOfs = oriOfs;
                    endOfs = bufOfs;
                    CheckHeadParam1 = iLS;
                    // The end is the last address loaded: start 0x8000 with 0x20 data bytes in
                    // total gives 0x801F.
                    CheckHeadParam2 = iLS + iSLa - 1;
                    return TapeFormat.TFM_NMON;
                }
            }
            // Without a later marker the block runs to the end of the array.
            if (!endOfHit)
            {
                endOfs = datafileBin.Length;
            }
            return TapeFormat.TFM_END;
        }

        /// <summary>
        /// Reports whether the fixed 8-byte divider marker starts at checkOfs; basicwavwrite,
        /// checkHeader and makewav all use it to find or skip segment boundaries.
        /// </summary>
        private bool checkCasDiv(byte[] datafileBin, int checkOfs)
        {
            // The length test requires at least one byte after the marker, so a marker that ends
            // exactly at the last byte is not matched.
            if (datafileBin.Length > checkOfs + 8 &&
                datafileBin[checkOfs + 0] == 0x1F &&
                datafileBin[checkOfs + 1] == 0xA6 &&
                datafileBin[checkOfs + 2] == 0xDE &&
                datafileBin[checkOfs + 3] == 0xBA &&
                datafileBin[checkOfs + 4] == 0xCC &&
                datafileBin[checkOfs + 5] == 0x13 &&
                datafileBin[checkOfs + 6] == 0x7D &&
                datafileBin[checkOfs + 7] == 0x74)
            {
                return true;
            }
            return false;
        }

        // デフォルトオプション設定を受け取ってWAV出力
        public bool customdivwavwrite(ref byte[] datafileBin, string wavfile, string custom_div)
        {
            // An empty list makes basicwavwrite fall back to automatic detection.
            List<CustomOpt> customDivOfss = new List<CustomOpt>();
            if (custom_div != "")
            {
                // Settings start from the current DefaultOpt and change only for keys that appear
                // in the string.
                CustomOpt _default = P6toWAV.DefaultOpt;

                // Options are applied left to right: key=value entries update _default, and each
                // bare number adds a split entry with the values parsed so far.
                string[] options = custom_div.Split(',');
                foreach (string opt in options)
                {
                    if (opt.StartsWith("format="))
                    {
                        int addofs = opt.IndexOf("format=") + "format=".Length;
                        // Only exact TapeFormat member names are accepted, such as
                        // format=TFM_BASIC; unknown names are ignored and the previous format
                        // stays.
                        if (Enum.IsDefined(typeof(TapeFormat), opt.Substring(addofs)))
                        {
                            _default.tfm = (TapeFormat)Enum.Parse(typeof(TapeFormat), opt.Substring(addofs));
                        }
                    }
                    else if (opt.StartsWith("baud="))
                    {
                        int addofs = opt.IndexOf("baud=") + "baud=".Length;
                        _default.bps = uint.Parse(opt.Substring(addofs));
                    }
                    else if (opt.StartsWith("rate="))
                    {
                        int addofs = opt.IndexOf("rate=") + "rate=".Length;
                        _default.rate = uint.Parse(opt.Substring(addofs));
                    }
                    else if (opt.StartsWith("blank="))
                    {
                        int addofs = opt.IndexOf("blank=") + "blank=".Length;
                        _default.blank = float.Parse(opt.Substring(addofs));
                    }
                    else if (opt.StartsWith("header="))
                    {
                        int addofs = opt.IndexOf("header=") + "header=".Length;
                        _default.hmark = float.Parse(opt.Substring(addofs));
                    }
                    else if (opt.StartsWith("shortheader="))
                    {
                        int addofs = opt.IndexOf("shortheader=") + "shortheader=".Length;
                        _default.smark = float.Parse(opt.Substring(addofs));
                    }
                    else if (opt.StartsWith("shortheaderblank="))
                    {
                        int addofs = opt.IndexOf("shortheaderblank=") + "shortheaderblank=".Length;
                        _default.smarkblank = float.Parse(opt.Substring(addofs));
                    }
                    else if (opt.StartsWith("lastpi="))
                    {
                        int addofs = opt.IndexOf("lastpi=") + "lastpi=".Length;
                        _default.lastpi = float.Parse(opt.Substring(addofs));
                    }
                    else if (opt.StartsWith("stopbit="))
                    {
                        int addofs = opt.IndexOf("stopbit=") + "stopbit=".Length;
                        _default.sbit = uint.Parse(opt.Substring(addofs));
                    }
                    else
                    {
                        // A bare number is decimal unless it starts with "0x": "512" gives 512 and
                        // "0x100" gives 256.
                        int ishiki = 10;
                        if (opt.StartsWith("0x"))
                        {
                            ishiki = 16;
                        }
                        try
                        {
                            _default.ofs = Convert.ToInt32(opt, ishiki);
                            customDivOfss.Add(_default);
                        }
                        catch
                        {
                            // An offset that won't parse is reported and skipped; the remaining
                            // options are still read.
                            MessageBox.Show("分割オプションが不正です", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            return basicwavwrite(ref datafileBin, wavfile, ref customDivOfss);
        }

        // ばいなりをWAVに変換して保存する
        public bool makewav(List<byte> src_file, string wav_file, bool raw_data)
        {
            // cmtfile collects the whole WAV image: a 44-byte header, then the samples appended by
            // piga.
            List<byte> cmtfile = new List<byte>();

            uint datalen = (uint)src_file.Count;

            // The WAV file starts with the RIFF chunk id, followed by a size field that is patched
            // later.
            cmtfile.Add(0x52);
            cmtfile.Add(0x49);
            cmtfile.Add(0x46);
            cmtfile.Add(0x46);

            // ヘッダ以外のファイルサイズ
            uint filesize;

            ushort ushorttemp;
            // nowBitRate is the bit-cell rate for lead-in tones and baudrate the number of samples
            // per data bit; below 1200 bps the lead-ins still use 1200-bps cells.
            uint nowBitRate = DefaultOpt.bps;
            uint baudrate = DefaultOpt.rate / nowBitRate;
            uint headrates = baudrate;
            uint sampleRate = DefaultOpt.rate;
            // Example at 48000 Hz and 600 bps: baudrate is 80, headrates 40, and piga repeats each
            // data cell twice, so a data bit still takes 80 samples.
            if (nowBitRate < 1200)
            {
                nowBitRate = 1200;
                headrates = DefaultOpt.rate / nowBitRate;
            }

            // Each byte is a start bit, 8 data bits and sbit stop bits; at 48000 Hz, 1200 bps and
            // 3 stop bits that is 12 × 40 = 480 samples per byte.
            uint datasize = (baudrate * (9 + DefaultOpt.sbit) * datalen);
            // Durations in seconds become cell counts; hmark 0.5 at 1200 gives 600 cells, that is
            // 24000 samples at 48000 Hz.
            uint belt_e1s = (uint)(DefaultOpt.blank * nowBitRate);
            uint belt_e1f = (uint)(DefaultOpt.hmark * nowBitRate);
            uint belt_e2s = (uint)(DefaultOpt.smark * nowBitRate);
            uint belt_e2f = (uint)(DefaultOpt.smarkblank * nowBitRate);
            uint belt_e3s = (uint)(DefaultOpt.lastpi * nowBitRate);

            // The data size covers the payload, the leading silence, the header tone and the
            // trailing tone; the BASIC gap is added later if it is detected.
            uint headsize = datasize + headrates * (belt_e1s + belt_e1f + belt_e3s);


            // The RIFF size excludes its own 8 bytes; the other 36 header bytes come before the
            // data.
            filesize = headsize + 36;

            cmtfile.Add((byte)(filesize & 0x000000FF));
            cmtfile.Add((byte)((filesize & 0x0000FF00) / 256));
            cmtfile.Add((byte)((filesize & 0x00FF0000) / 65536));
            cmtfile.Add((byte)((filesize & 0xFF000000) / 16777216));

            // ここまで RIFF フォルダサイズ

            cmtfile.Add(0x57);
            cmtfile.Add(0x41);
            cmtfile.Add(0x56);
            cmtfile.Add(0x45);
            cmtfile.Add(0x66);
            cmtfile.Add(0x6D);
            cmtfile.Add(0x74);
            cmtfile.Add(0x20);

            // The fmt chunk has 16 bytes, PCM format 1 and one channel.
            cmtfile.Add(0x10);
            cmtfile.Add(0x00);
            cmtfile.Add(0x00);
            cmtfile.Add(0x00);
            cmtfile.Add(0x01);
            cmtfile.Add(0x00);
            cmtfile.Add(0x01);
            cmtfile.Add(0x00);

            cmtfile.Add((byte)(sampleRate & 0x000000FF));
            cmtfile.Add((byte)((sampleRate & 0x0000FF00) / 256));
            cmtfile.Add((byte)((sampleRate & 0x00FF0000) / 65536));
            cmtfile.Add((byte)((sampleRate & 0xFF000000) / 16777216));

            // The byte rate equals the sample rate because each sample is one byte.
            cmtfile.Add((byte)(sampleRate & 0x000000FF));
            cmtfile.Add((byte)((sampleRate & 0x0000FF00) / 256));
            cmtfile.Add((byte)((sampleRate & 0x00FF0000) / 65536));
            cmtfile.Add((byte)((sampleRate & 0xFF000000) / 16777216));

            // Block align 1 and 8 bits per sample give unsigned 8-bit samples, centered at 0x80.
            ushorttemp = 1;
            cmtfile.Add((byte)(ushorttemp & 0x00FF));
            cmtfile.Add((byte)((ushorttemp & 0xFF00) / 256));

            ushorttemp = 8;
            cmtfile.Add((byte)(ushorttemp & 0x00FF));
            cmtfile.Add((byte)((ushorttemp & 0xFF00) / 256));

            cmtfile.Add(0x64);
            cmtfile.Add(0x61);
            cmtfile.Add(0x74);
            cmtfile.Add(0x61);

            // ここまで fmt folder

            filesize = headsize;

            // The data chunk size is headsize; both size fields are patched in place if a BASIC
            // gap is added.
            cmtfile.Add((byte)(filesize & 0x000000FF));
            cmtfile.Add((byte)((filesize & 0x0000FF00) / 256));
            cmtfile.Add((byte)((filesize & 0x00FF0000) / 65536));
            cmtfile.Add((byte)((filesize & 0xFF000000) / 16777216));
            // The header must be exactly 44 bytes because the patch code below writes to fixed
            // indexes 4..7 and 40..43.
            if (cmtfile.Count != 44)
            {
                MessageBox.Show("ヘッダのサイズが違います", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Lead-in: blank cells of silence, then hmark cells of the 1 tone.
            for (int i = 0; i < belt_e1s; i++)
            {
                piga(-1, ref cmtfile, false);
            }
            for (int i = 0; i < belt_e1f; i++)
            {
                piga(1, ref cmtfile, false);
            }

            // cdivdata takes the payload with divider markers removed; orgsize counts the bytes
            // kept.
            byte[] cdivdata = new byte[src_file.Count];
            bool basicdata = false;
            bool highspeed = true;
            int cdivcount = 0;
            int orgsize = 0;
            for (int i = 0; i < src_file.Count; i++, orgsize++)
            {
                // For split data each 8-byte marker is stepped over, and the byte after it is
                // copied instead.
                if ((raw_data == false) && (checkCasDiv(src_file.ToArray(), i)))
                {
                    i += 8;
                }
                cdivdata[orgsize] = src_file[i];

                // Only in automatic or custom split mode is the payload checked for a leader at
                // its start.
                if ((raw_data == false) && (radioButtonAuto.Checked || radioButtonCustomDiv.Checked))
                {
                    if (highspeed)
                    {
                        // A run of ten leader bytes from the very first byte turns on the BASIC
                        // gap; the first other byte ends the check for good.
                        if (cdivdata[orgsize] == 0xD3 || cdivdata[orgsize] == 0xD0 || cdivdata[orgsize] == 0xEA)
                        {
                            cdivcount++;
                            if (cdivcount >= 10)
                            {
                                basicdata = true;
                                highspeed = false;
                                // The gap adds short-header silence and tone cells, each headrates
                                // samples long, to the data size.
                                uint fttime = (belt_e2s + belt_e2f) * headrates;
                                headsize += fttime;

                                filesize = headsize + 36;
                                // Both the RIFF size and the data size are rewritten so the header
                                // matches the longer audio.
                                cmtfile[4] = (byte)(filesize & 0x000000FF);
                                cmtfile[5] = (byte)((filesize & 0x0000FF00) / 256);
                                cmtfile[6] = (byte)((filesize & 0x00FF0000) / 65536);
                                cmtfile[7] = (byte)((filesize & 0xFF000000) / 16777216);

                                cmtfile[40] = (byte)(headsize & 0x000000FF);
                                cmtfile[41] = (byte)((headsize & 0x0000FF00) / 256);
                                cmtfile[42] = (byte)((headsize & 0x00FF0000) / 65536);
                                cmtfile[43] = (byte)((headsize & 0xFF000000) / 16777216);
                                continue;
                            }
                            continue;
                        }
                        cdivcount = 0;
                        highspeed = false;
                    }
                }
            }
            // The gap and short-header counts are passed as fttime and shtime, in that order.
            datawrite(cdivdata, ref cmtfile, basicdata, belt_e2f, belt_e2s);
            // A short run of 1 cells (lastpi seconds) follows the data.
            if (belt_e3s > 0)
            {
                for (int i = 0; i < belt_e3s; i++)
                {
                    piga(1, ref cmtfile, false);
                }
            }
            // Trailing silence uses the short-header-blank length.
            for (int i = 0; i < belt_e2f; i++)
            {
                piga(-1, ref cmtfile, false);
            }
            byte[] buffer = new byte[cmtfile.Count];

            for (int i = 0; i < cmtfile.Count; i++)
            {
                buffer[i] = cmtfile[i];
            }
            // Cancelling the overwrite prompt returns false without writing anything.
            if (File.Exists(wav_file))
            {
                if (MessageBox.Show(wav_file + " はすでに存在します。\n上書きしてもよろしいですか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Cancel)
                {
                    return false;
                }
            }

            // Any exception from the write is turned into a false result.
            try
            {
                File.WriteAllBytes(wav_file, buffer);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Adds one quarter of a bit cell: rate / baud / 4 samples of level dat, inverted when the
        /// reverse checkbox is set.
        /// </summary>
        public void piga_add(byte dat, ref List<byte> wavbin, uint baud)
        {
            if (checkBoxRev.Checked)
            {
                dat = (byte)(0xff - dat);
            }

            // At 48000 Hz and 1200 baud a cell has 40 samples, so each call adds 10; with 44100 Hz
            // a cell has 36 samples, because the division truncates.
            uint asize = DefaultOpt.rate / baud;
            for (int i = 0; i < (asize / 4); i++)
            {
                wavbin.Add(dat);
            }
        }

        /// <summary>
        /// Renders one bit cell as four quarter-cells; baudchk is set only for data bits, so
        /// lead-ins always use single 1200-bps cells.
        /// </summary>
        public void piga(int pi, ref List<byte> wavbin, bool baudchk)
        {
            int adaptsw = 1;
            uint baud = DefaultOpt.bps;
            if (baud < 1200)
            {
                if (baudchk)
                {
                    // Below 1200 bps a data bit repeats the cell 1200 / baud times in integer
                    // division: 300 bps gives 4, 500 bps gives 2.
                    adaptsw = (int)(1200 / baud);
                }
                baud = 1200;
            }
            for (int i = 0; i < adaptsw; i++)
            {
                // -1 is silence: all four quarters at the 0x80 center level, or 0x7F when
                // inverted.
                if (pi == -1)
                {
                    piga_add(0x80, ref wavbin, baud);
                    piga_add(0x80, ref wavbin, baud);
                    piga_add(0x80, ref wavbin, baud);
                    piga_add(0x80, ref wavbin, baud);
                }
                else if (pi == 1)
                {
                    // A 1 is two full low/high cycles per cell, twice the frequency of a 0; at
                    // 1200 bps that is 2400 Hz against 1200 Hz.
                    piga_add(0x00, ref wavbin, baud);
                    piga_add(0xff, ref wavbin, baud);
                    piga_add(0x00, ref wavbin, baud);
                    piga_add(0xff, ref wavbin, baud);
                }
                else
                {
                    // Any other value, used for 0 bits and start bits, is one low/high cycle per
                    // cell.
                    piga_add(0x00, ref wavbin, baud);
                    piga_add(0x00, ref wavbin, baud);
                    piga_add(0xff, ref wavbin, baud);
                    piga_add(0xff, ref wavbin, baud);
                }
            }
        }

        /// <summary>
        /// Frames each byte as a start bit (0), 8 data bits and DefaultOpt.sbit stop bits (1), with
        /// the gap after the 16th byte when basicmode is set.
        /// </summary>
        public void datawrite(byte[] databin, ref List<byte> wavbin, bool basicmode, uint fttime, uint shtime)
        {
            for (int addr = 0; addr < databin.Length; addr++)
            {
                //スタートビット
                piga(0, ref wavbin, true);
                // Data bits go out least significant first: the mask runs 1, 2, 4 … 128.
                int rd = databin[addr];
                //ここからアスキーデータの送信の開始
                for (int bi = 1; bi <= 128; bi <<= 1)
                {
                    int outd = rd & bi;
                    if (outd != 0)
                    {
                        piga(1, ref wavbin, true);
                    }
                    else
                    {
                        piga(0, ref wavbin, true);
                    }
                }
                //ここまで
                //ストップビット
                for (uint i = 0; i < DefaultOpt.sbit; i++)
                {
                    piga(1, ref wavbin, true);
                }
                // The gap follows byte index 15, the end of the 10 leader bytes plus the 6 name
                // bytes that checkHeader reads.
                if ((addr == 15) & basicmode)
                {
                    // MSX mode puts silence (fttime cells) before the short tone; other modes send
                    // only the tone.
                    if (radioButtonModeMSX.Checked)
                    {
                        for (int i = 0; i < fttime; i++)
                        {
                            piga(-1, ref wavbin, false);
                        }
                        for (int i = 0; i < shtime; i++)
                        {
                            piga(1, ref wavbin, false);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < shtime; i++)
                        {
                            piga(1, ref wavbin, false);
                        }
                    }
                    // Clearing basicmode limits the gap to one per call.
                    basicmode = false;
                }
            }
        }

        /// <summary>
        /// Renders typed text as a tape message and plays it; the form fields replace DefaultOpt
        /// first, so later conversions also use these settings.
        /// </summary>
        void msg_send(string msgText)
        {
            // A parse error shows a message and returns before anything is built, with DefaultOpt
            // already replaced by the new object.
            DefaultOpt = new CustomOpt();
            DefaultOpt.ofs = 0;
            try
            {
                DefaultOpt.bps = uint.Parse(comboBoxBaud.Text);
                DefaultOpt.rate = uint.Parse(comboBoxHz.Text);    // 32000 44100 48000
                // Blank, header, short-header-blank and last-tone lengths are fixed here; only
                // baud, rate, short header and stop bits come from the form.
                DefaultOpt.blank = 0;
                DefaultOpt.hmark = 0.5f;
                float.Parse(textBoxHeader.Text);
                DefaultOpt.smark = float.Parse(textBoxShortHead.Text);
                DefaultOpt.smarkblank = 0.5f;
                DefaultOpt.lastpi = 0.08f;
                DefaultOpt.sbit = uint.Parse(textBoxStopBit.Text);
            }
            catch
            {
                MessageBox.Show("正しいパラメータを設定してください", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            List<byte> msgbin = new List<byte>();
            // ブランク
            for (int i = 0; i < 6; i++)
            {
                // Six 0x9C bytes form the leader that checkHeader reports as INPUT.
                msgbin.Add(0x9c);   // ブランク
            }

            for (int i = 0; i < msgText.Length; i++)
            {
                int bi = msgText[i];
                // Characters below 255 are written as their own code in one byte.
                if (bi < 255)
                {
                    msgbin.Add((byte)bi);
                    Console.Write(bi + ",");
                }
                else
                {
                    int cs;
                    // Other characters are looked up in fixed tables: the index plus the table's
                    // base code is written, so "火", at index 1, gives 0x14 then 0x31; a character
                    // in no table adds nothing.
                    if ((cs = "月火水木金土日年円時分秒百千万π".IndexOf(msgText[i])) >= 0)
                    {
                        msgbin.Add(0x14);
                        msgbin.Add((byte)(cs + 0x30));
                    }
                    else if ((cs = "大中小".IndexOf(msgText[i])) >= 0)
                    {
                        msgbin.Add(0x14);
                        msgbin.Add((byte)(cs + 0x4d));
                    }
                    else if ((cs = "　！”＃＄％＆’（）＊＋，－．／０１２３４５６７８９：；＜＝＞？".IndexOf(msgText[i])) >= 0)
                    {
                        msgbin.Add((byte)(cs + 0x20));
                    }
                    else if ((cs = "＠ＡＢＣＤＥＦＧＨＩＪＫＬＭＮＯＰＱＲＳＴＵＶＷＸＹＺ［￥］＾＿".IndexOf(msgText[i])) >= 0)
                    {
                        msgbin.Add((byte)(cs + 0x40));
                    }
                    else if ((cs = "　ａｂｃｄｅｆｇｈｉｊｋｌｍｎｏｐｑｒｓｔｕｖｗｘｙｚ｛｜｝～　".IndexOf(msgText[i])) >= 0)
                    {
                        msgbin.Add((byte)(cs + 0x60));
                    }
                    else if ((cs = "♠♥♣♦○●をぁぃぅぇぉゃゅょっ　あいうえおかきくけこさしすせそ".IndexOf(msgText[i])) >= 0)
                    {
                        msgbin.Add((byte)(cs + 0x80));
                    }
                    else if ((cs = "　。「」、・ヲァィゥェォャュョッ".IndexOf(msgText[i])) >= 0)
                    {
                        msgbin.Add((byte)(cs + 0xa0));
                    }
                    else if ((cs = "ーアイウエオカキクケコサシスセソタチツテトナニヌネノハヒフヘホマミムメモヤユヨラリルレロワン゛゜".IndexOf(msgText[i])) >= 0)
                    {
                        msgbin.Add((byte)(cs + 0xb0));
                    }
                    else if ((cs = "たちつてとなにぬねのはひふへほまみむめもやゆよらりるれろわん".IndexOf(msgText[i])) >= 0)
                    {
                        msgbin.Add((byte)(cs + 0xe0));
                    }
                    else if ((cs = "がぎぐげござじずぜぞ".IndexOf(msgText[i])) >= 0)
                    {
                        // Voiced kana produce a base code plus a mark byte 0xDE (0xDF for the
                        // p-sounds); "が" gives 0x96 0xDE, and "ガ" gives 0xB6 0xDE.
                        msgbin.Add((byte)(cs + 0x96));
                        msgbin.Add(0xde);
                    }
                    else if ((cs = "だぢづでど".IndexOf(msgText[i])) >= 0)
                    {
                        msgbin.Add((byte)(cs + 0xe0));
                        msgbin.Add(0xde);
                    }
                    else if ((cs = "ばびぶべぼ".IndexOf(msgText[i])) >= 0)
                    {
                        msgbin.Add((byte)(cs + 0xea));
                        msgbin.Add(0xde);
                    }
                    else if ((cs = "ぱぴぷぺぽ".IndexOf(msgText[i])) >= 0)
                    {
                        msgbin.Add((byte)(cs + 0xea));
                        msgbin.Add(0xdf);
                    }
                    else if ((cs = "ガギグゲゴザジズゼゾダヂヅデド".IndexOf(msgText[i])) >= 0)
                    {
                        msgbin.Add((byte)(cs + 0xb6));
                        msgbin.Add(0xde);
                    }else if ((cs = "バビブベボ".IndexOf(msgText[i])) >= 0)
                    {
                        msgbin.Add((byte)(cs + 0xca));
                        msgbin.Add(0xde);
                    }else if ((cs = "パピプペポ".IndexOf(msgText[i])) >= 0)
                    {
                        msgbin.Add((byte)(cs + 0xca));
                        msgbin.Add(0xdf);
                    }
                }
            }
            // ラストはキリ良く13
            msgbin.Add(0x0d);

            // The temporary file is given as a relative name, so it lands in the current working
            // directory.
            string wavfile = "tmpmsg.wav";

            // raw_data true skips marker stripping and the BASIC-gap check in makewav.
            if (makewav(msgbin, wavfile, true))
            {
                // Any sound already playing is stopped before a new player takes over the field.
                stop_wav();
                try
                {
                    player = new System.Media.SoundPlayer(wavfile);
                }catch
                {
                    MessageBox.Show("再生できません", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // PlaySync blocks the UI thread until the message has finished playing.
                player.PlaySync();
            }
            // The temporary file is removed even when makewav returned false.
            if (File.Exists(wavfile))
            {
                File.Delete(wavfile);
            }
        }
    }
}
