/*
 * Loads TIFF images into NImage through the native library from a file path, a raw memory block, a
 * byte array or a stream; it offers no saving. Each path makes one native call, passes its status
 * to NResult.Check and turns the returned handle into an NImage. The byte-array overload pins the
 * array and reuses the pointer overload.
 */
using System;
using System.Runtime.InteropServices;
using Neurotec.IO;

namespace Neurotec.Images
{
	public static class Tiff
	{
		#region Public methods

		public static NImage LoadImage(string fileName)
		{
			IntPtr hImage;
			NResult.Check(NativeMethods.TiffLoadImageFromFile(fileName, out hImage));
			return NImage.FromHandle(hImage);
		}

		public static NImage LoadImage(IntPtr buffer, int bufferLength)
		{
			// Negative lengths are rejected here, so the unchecked cast to uint keeps the value
			// exactly.
			if (bufferLength < 0) throw new ArgumentOutOfRangeException("bufferLength", "bufferLength is less than zero");

			IntPtr hImage;
			NResult.Check(NativeMethods.TiffLoadImageFromMemory(buffer, new UIntPtr(unchecked((uint)bufferLength)), out hImage));
			return NImage.FromHandle(hImage);
		}

		public static NImage LoadImage(byte[] buffer)
		{
			if (buffer == null) throw new ArgumentNullException("buffer");

			// Pinning stops the array from moving while native code reads it; the handle is freed
			// in finally even when loading fails.
			var gch = GCHandle.Alloc(buffer, GCHandleType.Pinned);
			try
			{
				return LoadImage(gch.AddrOfPinnedObject(), buffer.Length);
			}
			finally
			{
				gch.Free();
			}
		}

		public static NImage LoadImage(System.IO.Stream stream)
		{
			// The stream wrapper is disposed as soon as the native load returns.
			using (var nstream = NStream.FromStream(stream, false))
			{
				IntPtr hImage;
				NResult.Check(NativeMethods.TiffLoadImageFromStream(nstream.Handle, out hImage));
				return NImage.FromHandle(hImage);
			}
		}

		#endregion

		#region NativeMethods

		private static class NativeMethods
		{
			[DllImport(NImages.DllName, CharSet = CharSet.Unicode)]
			public static extern int TiffLoadImageFromFile(string fileName, out IntPtr hImage);

			[DllImport(NImages.DllName)]
			public static extern int TiffLoadImageFromMemory(IntPtr buffer, UIntPtr bufferLength, out IntPtr hImage);

			[DllImport(NImages.DllName)]
			public static extern int TiffLoadImageFromStream(IntPtr hStream, out IntPtr hImage);
		}

		#endregion
	}
}
