// Stand-in for the fingerprint SDK's colour structures NRgb and NRgbA, laid out as the native
// image stand-in (native/nimage.h) takes them.
using System.Runtime.InteropServices;

namespace Neurotec.Images
{
	[StructLayout(LayoutKind.Sequential)]
	public struct NRgb
	{
		private byte red;
		private byte green;
		private byte blue;

		public NRgb(byte red, byte green, byte blue)
		{
			this.red = red;
			this.green = green;
			this.blue = blue;
		}

		public byte Red { get { return red; } }
		public byte Green { get { return green; } }
		public byte Blue { get { return blue; } }
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct NRgbA
	{
		private byte red;
		private byte green;
		private byte blue;
		private byte alpha;

		public NRgbA(byte red, byte green, byte blue, byte alpha)
		{
			this.red = red;
			this.green = green;
			this.blue = blue;
			this.alpha = alpha;
		}

		public byte Red { get { return red; } }
		public byte Green { get { return green; } }
		public byte Blue { get { return blue; } }
		public byte Alpha { get { return alpha; } }
	}
}
