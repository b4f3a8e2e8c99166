/*
 * Three xunit tests drive the wave view through FormDriver, each building a wave from
 * FormDriver.Basic data. They read and set the form's controls and fields by name to check
 * stepping between start bits and errors, keeping the position box, scroll bar and scale in step,
 * and editing samples and then decoding again.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace NandemoPiGa2.Tests
{
	public class WavViewTests
	{
		[Fact]
		public void StartBitAndErrorStepsLandOnTheirStretch()
		{
			using (FormDriver d = new FormDriver())
			{
				d.MakeWav(FormDriver.Basic("STEP01", 8), "st");
				HScrollBar bar = d.Get<HScrollBar>("hScrollBarWavFile");
				// Holds the sample count of each start-bit entry, in the order of Info.
				int[] starts = d.Info.Where(i => i.type == WDIType.WDI_STARTBIT).Select(i => i.scnt).ToArray();
				d.Click("buttonWavNextStartBit_Click");
				d.Click("buttonWavNextStartBit_Click");
				// Two steps forward put the bar on the second start bit, index 1.
				Assert.Equal(starts[1], bar.Value);
				Assert.Equal("0001:00", d.Text("labelOfsHex"));
				d.Click("buttonWavPrevStartBit_Click");
				Assert.Equal(starts[0], bar.Value);

				// データビットの１サイクル目の途中を反対側に振って壊す
				int at = starts[3] + 16 + 2;
				// Sets a sample 18 past the fourth start bit to 0xFF; if starts[3] were 5000, at
				// is 5018.
				d.Call("SetWavData", at, (byte)0xFF);
				d.Set("MouseSelectPoint", at);
				d.Call("pictureBoxWav_MouseUp", null, null);
				// The selection point is expected to be back at -1 after the mouse-up.
				Assert.Equal(-1, d.Get<int>("MouseSelectPoint"));
				d.Click("buttonWavNextError_Click");
				WavDataInfo err = d.Info.First(i => i.scnt == bar.Value);
				// The error found must lie between the fourth start bit and the changed sample.
				Assert.True(err.type >= STATUS.READERROR && err.scnt >= starts[3] && err.scnt <= at);
			}
		}

		[Fact]
		public void PositionBoxAndBarStayInStep()
		{
			using (FormDriver d = new FormDriver())
			{
				d.MakeWav(FormDriver.Basic("POS001", 8), "po");
				HScrollBar bar = d.Get<HScrollBar>("hScrollBarWavFile");
				// The bar's range ends at the last sample index of BinWav.
				Assert.Equal(d.Get<byte[]>("BinWav").Length - 1, bar.Maximum);
				d.Type("textBoxWavStartCnt", "1000");
				Assert.Equal(1000, bar.Value);
				Assert.Equal(1000, d.Get<int>("WavDrawStartOfs"));
				bar.Value = 2000;
				Assert.Equal("2000", d.Text("textBoxWavStartCnt"));
				// Neither a non-number nor a count one past Maximum may move the bar from 2000.
				d.Type("textBoxWavStartCnt", "x");
				d.Type("textBoxWavStartCnt", (bar.Maximum + 1).ToString());
				Assert.Equal(2000, bar.Value);

				d.Get<TrackBar>("trackBarWavScale").Value = 16;
				d.Click("trackBarWavScale_Scroll");
				Assert.Equal(16, d.Get<int>("WavDrawRange"));
			}
		}

		[Fact]
		public void EditThroughSetWavDataChangesTheByte()
		{
			using (FormDriver d = new FormDriver())
			{
				d.MakeWav(FormDriver.Basic("EDIT01", 8), "ed");
				d.Click("buttonWavNextStartBit_Click");
				int s = d.Get<HScrollBar>("hScrollBarWavFile").Value;
				Assert.Equal("0000:00", d.Text("labelOfsHex"));
				// 先頭バイト D3 の bit0（ピー）をガーに描きかえる
				byte[] old = Enumerable.Range(s + 16, 16).Select(i => (byte)d.Call("GetWavData", i)).ToArray();
				// The first 8 samples are set to 0x00 and the next 8 to 0xFF; old keeps the
				// samples so they can be put back.
				for (int i = 0; i < 16; i++)
				{
					d.Call("SetWavData", s + 16 + i, (byte)(i < 8 ? 0x00 : 0xFF));
				}
				d.Set("MouseSelectPoint", s + 16);
				d.Call("pictureBoxWav_MouseUp", null, null);
				// Clearing bit 0 of 0xD3 gives 0xD2, and every later byte must be unchanged.
				Assert.Equal(0xD2, d.Decoded[0]);
				Assert.Equal(FormDriver.Basic("EDIT01", 8).Skip(1), d.Decoded.Skip(1));

				// Putting the old samples back and decoding again must give the first data
				// exactly.
				for (int i = 0; i < 16; i++)
				{
					d.Call("SetWavData", s + 16 + i, old[i]);
				}
				d.Set("MouseSelectPoint", s + 16);
				d.Call("pictureBoxWav_MouseUp", null, null);
				Assert.Equal(FormDriver.Basic("EDIT01", 8), d.Decoded);
			}
		}
	}
}
