using System.IO;
using System.Linq;
using Xunit;

namespace NandemoPiGa2.Tests
{
	public class WavToBinTests
	{
		[Theory]
		[InlineData("300", "4800", false)]
		[InlineData("600", "19200", true)]
		[InlineData("1200", "44100", false)]
		[InlineData("1200", "4800", true)]
		[InlineData("2400", "14400", false)]
		[InlineData("4800", "19200", false)]
		[InlineData("9600", "44100", true)]
		[InlineData("9600", "57600", false)]
		public void RoundTrip(string baud, string rate, bool rev)
		{
			using (FormDriver d = new FormDriver())
			{
				byte[] image = FormDriver.Basic("ROUND1", 300);
				d.Type("textBoxD88", d.Write("rt.p6", image));
				d.Check("radioButtonAll");
				d.Type("comboBoxBaud", baud);
				d.Type("comboBoxHz", rate);
				d.Get<System.Windows.Forms.CheckBox>("checkBoxRev").Checked = rev;
				d.Click("buttonConvert_Click");
				d.Drop(Path.Combine(d.Dir, "rt.wav"));
				d.Type("comboBoxWavBinHz", baud);
				d.Click("comboBoxWavBinHz_SelectedIndexChanged");
				Assert.Equal(image, d.Decoded);
				Assert.DoesNotContain(d.Info, i => i.type >= STATUS.READERROR);
			}
		}
	}
}
