/*
 * Declares the shared value types for WAV creation and analysis: per-split output settings tied to
 * a tape format, and analysed sample spans tagged with a waveform kind, several of them error
 * kinds.
 */
namespace NandemoPiGa2
{
	// WAV作成時の設定（分割位置ごとに値でコピーされる）
	public struct CustomOpt
	{
		public TapeFormat tfm;
		public int ofs;
		public uint bps;
		public uint rate;
		public float blank;
		public float hmark;
		public float smark;
		public float smarkblank;
		public float lastpi;
		public uint sbit;
	}

	public enum TapeFormat
	{
		TFM_CHECK,
		TFM_END,
		TFM_BASIC,
		TFM_BLOAD,
		TFM_MON,
		TFM_INPUT,
		TFM_ASCII,
		TFM_NMON,
	}

	// WAV解析結果（scnt から ecnt の手前までの波形の種類）
	public struct WavDataInfo
	{
		public int scnt;
		public int ecnt;
		public WDIType type;
	}

	public enum WDIType
	{
		WDI_IGNORE,
		WDI_SECONDWAV,
		WDI_HEADER,
		WDI_STARTBIT,
		WDI_PI,
		WDI_GA,
		WDI_STOPBIT,
		WDI_ERROR_NOSTOPBIT,
		WDI_ERROR_NOHEADER,
		WDI_ERROR_SHORTWAV,
		WDI_ERROR_NOSTARTBIT,
		WDI_ERROR_NOSUPPORT,
	}

	public static class STATUS
	{
		/// <summary>
		/// READERROR has the same value as WDI_ERROR_NOSTOPBIT, so a check against either matches
		/// the same spans.
		/// </summary>
		public const WDIType READERROR = WDIType.WDI_ERROR_NOSTOPBIT;
	}
}
