// Stand-in for the fingerprint SDK's NCore: memory that the native image stand-in
// (libNImages.so) hands out.
using System;
using System.Runtime.InteropServices;

namespace Neurotec
{
	public static class NCore
	{
		public static byte[] PtrToArray(IntPtr buffer, int length)
		{
			byte[] result = new byte[length];
			if (length != 0) Marshal.Copy(buffer, result, 0, length);
			return result;
		}

		public static void Free(IntPtr buffer)
		{
			if (buffer != IntPtr.Zero) NFree(buffer);
		}

		[DllImport("NImages.dll")]
		private static extern void NFree(IntPtr buffer);
	}
}
