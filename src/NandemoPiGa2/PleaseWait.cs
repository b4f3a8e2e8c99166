/*
 * Builds a fixed 240 by 80 dialog whose one label fills the client area with the message centred,
 * reuses the message as caption, and hides the close box and taskbar entry.
 */
using System.Drawing;
using System.Media;
using System.Windows.Forms;

namespace NandemoPiGa2
{
	// 再生中などに表示する小さなウィンドウ
	public class PleaseWait : Form
	{
		public PleaseWait(string message, SoundPlayer player)
		{
			Label label = new Label();
			label.Text = message;
			label.Dock = DockStyle.Fill;
			label.TextAlign = ContentAlignment.MiddleCenter;
			Controls.Add(label);
			Text = message;
			ClientSize = new Size(240, 80);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ControlBox = false;
			ShowInTaskbar = false;
		}
	}
}
