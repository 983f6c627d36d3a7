/*
 * Subclass of NImage that reads and writes single 8-bit pixels by coordinate. Each access is one
 * native call on the image handle, followed by GC.KeepAlive so the object stays reachable until
 * that call returns.
 */
using System;
using System.Runtime.InteropServices;
using Neurotec.IO;

namespace Neurotec.Images
{
	public class NGrayscaleImage : NImage
	{
		#region Public indexer

		public byte this[uint x, uint y]
		{
			get
			{
				byte value;
				NResult.Check(NativeMethods.NGrayscaleImageGetPixel(Handle, x, y, out value));
				GC.KeepAlive(this);
				return value;
			}
			set
			{
				NResult.Check(NativeMethods.NGrayscaleImageSetPixel(Handle, x, y, value));
				GC.KeepAlive(this);
			}
		}

		#endregion

		#region Internal constructors

		/// <summary>
		/// Forwards the handle and its ownership flag unchanged to NImage.
		/// </summary>
		protected internal NGrayscaleImage(IntPtr handle, bool ownsHandle)
			: base(handle, ownsHandle)
		{

		}

		#endregion

		#region NativeMethods

		private static class NativeMethods
		{
			[DllImport(NImages.DllName)]
			public static extern int NGrayscaleImageGetPixel(IntPtr handle, uint x, uint y, out byte value);

			[DllImport(NImages.DllName)]
			public static extern int NGrayscaleImageSetPixel(IntPtr handle, uint x, uint y, byte value);
		}

		#endregion
	}
}
