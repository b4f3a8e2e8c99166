/*
 * Drives a P6toWAV form from tests through reflection, reaching private fields, methods and event
 * handlers by name. Each driver gets its own temporary folder, which Dispose deletes. Static
 * helpers build BASIC tape images and PCM WAV files, and read the samples the sound stub writes.
 * Since the tests share one fixed sound-output path, the assembly runs them one at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NandemoPiGa2.Tests
{
	// フォームの非公開メンバーを、プログラム自身と同じ順で呼び出すためのヘルパー
	public sealed class FormDriver : IDisposable
	{
		const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
		public readonly P6toWAV Form = new P6toWAV();
		public readonly string Dir = Path.Combine(Path.GetTempPath(), "pgtest_" + Guid.NewGuid().ToString("N"));

		public FormDriver()
		{
			Directory.CreateDirectory(Dir);
		}

		public T Get<T>(string name)
		{
			return (T)typeof(P6toWAV).GetField(name, All).GetValue(Form);
		}

		public void Set(string name, object value)
		{
			typeof(P6toWAV).GetField(name, All).SetValue(Form, value);
		}

		public object Call(string name, params object[] args)
		{
			try
			{
				return typeof(P6toWAV).GetMethod(name, All).Invoke(Form, args);
			}
			catch (TargetInvocationException e)
			{
				// Rethrows the handler's own exception so that assertions see it rather than the
				// reflection wrapper.
				throw e.InnerException;
			}
		}

		public void Click(string handler)
		{
			// Handlers receive the form as sender and empty event args.
			Call(handler, Form, EventArgs.Empty);
		}

		public string Text(string control)
		{
			return Get<Control>(control).Text;
		}

		public void Type(string control, string text)
		{
			// Setting Text raises the control's TextChanged handlers as typing would.
			Get<Control>(control).Text = text;
		}

		public void Check(string control)
		{
			// dynamic covers both check boxes and radio buttons, which share no base type with
			// Checked.
			Get<dynamic>(control).Checked = true;
		}

		public string Write(string name, IEnumerable<byte> data)
		{
			string path = Path.Combine(Dir, name);
			File.WriteAllBytes(path, data.ToArray());
			return path;
		}

		public void Drop(params string[] paths)
		{
			DataObject d = new DataObject(DataFormats.FileDrop, paths);
			// Calls the drop handler directly with a file-drop payload.
			Call("P6toWAV_DragDrop", Form, new DragEventArgs(d, 0, 0, 0, DragDropEffects.All, DragDropEffects.All));
		}

		// 音声の代役（stubs/asound.conf）が書き出したサンプル
		public static byte[] Played()
		{
			const string raw = "/tmp/nandemopiga2-sound.raw";
			long size = -1;
			// Polls every 300 ms, up to 100 times, until the file exists and its size has not
			// changed since the previous poll.
			for (int wait = 0; wait < 100 && (!File.Exists(raw) || size != new FileInfo(raw).Length); wait++)
			{
				size = File.Exists(raw) ? new FileInfo(raw).Length : -1;
				System.Threading.Thread.Sleep(300);
			}
			return File.ReadAllBytes(raw);
		}

		// 8bit のサンプルを、指定のビット数とチャンネル数の WAV ファイルにする
		public static byte[] Wav(byte[] samples, int rate, int bits, int channels)
		{
			int align = bits / 8 * channels;
			MemoryStream m = new MemoryStream();
			BinaryWriter w = new BinaryWriter(m);
			// Writes the usual 44-byte header: 12 bytes for RIFF/WAVE, 24 for the fmt chunk and 8
			// for the data chunk head.
			w.Write("RIFF".ToCharArray()); w.Write(36 + samples.Length * align); w.Write("WAVEfmt ".ToCharArray());
			w.Write(16); w.Write((short)1); w.Write((short)channels); w.Write(rate); w.Write(rate * align); w.Write((short)align); w.Write((short)bits);
			w.Write("data".ToCharArray()); w.Write(samples.Length * align);
			foreach (byte b in samples)
			{
				for (int c = 0; c < channels; c++)
				{
					// A 16-bit sample is (b - 0x80) << 8, so the >> 8 and + 0x80 in WavAnalyze
					// give back b exactly.
					if (bits == 8) { w.Write(b); } else { w.Write((short)((b - 0x80) << 8)); }
				}
			}
			return m.ToArray();
		}

		public byte[] Decoded
		{
			get { return Get<byte[]>("OutBinData"); }
		}

		public WavDataInfo[] Info
		{
			get { return Get<WavDataInfo[]>("DatWav"); }
		}

		// PC-6001 BASIC のテープイメージ（D3×10、名前、本体、00×12）
		public static byte[] Basic(string name, int size)
		{
			// Length is 10 lead bytes, the name, the body and 12 zeros: 28 + size for the
			// 6-character names used here.
			return Enumerable.Repeat((byte)0xD3, 10).Concat(name.Select(c => (byte)c))
				.Concat(Enumerable.Range(0, size).Select(i => (byte)(i * 7 + 1))).Concat(new byte[12]).ToArray();
		}

		// BASIC のテープイメージを WAV にして、WAV 側で読み込む
		public string MakeWav(byte[] image, string name)
		{
			Type("textBoxBinFile", Write(name + ".p6", image));
			// radioButtonAll writes one WAV named after the image, which is then dropped back for
			// decoding.
			Check("radioButtonAll");
			Click("buttonConvert_Click");
			string wav = Path.Combine(Dir, name + ".wav");
			Drop(wav);
			return wav;
		}

		public void Dispose()
		{
			Form.Dispose();
			Directory.Delete(Dir, true);
		}
	}
}
