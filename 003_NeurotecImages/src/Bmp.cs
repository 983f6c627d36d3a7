/*
 * Converts images between BMP data and NImage through a native library. It can load from a file
 * path, a memory block, a byte array, a stream, a GDI bitmap handle or a System.Drawing.Bitmap,
 * and save to a file, memory, a stream, a GDI handle or a Bitmap. Every path makes one native call
 * through NativeMethods and passes its integer status to NResult.Check, and loaders turn the
 * returned handle into an NImage with NImage.FromHandle. The Bitmap paths lock the bitmap's
 * pixels, describe their layout (bits per pixel, channel masks, stride, row order) to the native
 * side, and copy palettes across entry by entry.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using Neurotec.IO;

namespace Neurotec.Images
{
	public static class Bmp
	{
		#region Public methods

		/// <summary>
		/// Loads straight from a path, which the native import marshals as a UTF-16 string.
		/// </summary>
		public static NImage LoadImage(string fileName)
		{
			IntPtr hImage;
			NResult.Check(NativeMethods.BmpLoadImageFromFile(fileName, out hImage));
			return NImage.FromHandle(hImage);
		}

		public static NImage LoadImage(IntPtr buffer, int bufferLength)
		{
			// Negative lengths are rejected here, so the unchecked uint cast below keeps the value
			// exactly, e.g. 1024 stays 1024.
			if (bufferLength < 0) throw new ArgumentOutOfRangeException("bufferLength", "bufferLength is less than zero");

			IntPtr hImage;
			NResult.Check(NativeMethods.BmpLoadImageFromMemory(buffer, new UIntPtr(unchecked((uint)bufferLength)), out hImage));
			return NImage.FromHandle(hImage);
		}

		public static NImage LoadImage(byte[] buffer)
		{
			if (buffer == null) throw new ArgumentNullException("buffer");

			// Pins the array so the garbage collector cannot move it while native code reads
			// through the raw address; the handle is freed in finally even when loading fails.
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
			// The NStream wrapper lives only for the native call and is disposed by the using
			// block before the image is returned.
			using (var nstream = NStream.FromStream(stream, false))
			{
				IntPtr hImage;
				NResult.Check(NativeMethods.BmpLoadImageFromStream(nstream.Handle, out hImage));
				return NImage.FromHandle(hImage);
			}
		}

		public static NImage LoadImageFromHBitmap(IntPtr hBitmap)
		{
			IntPtr hImage;
			NResult.Check(NativeMethods.BmpLoadImageFromHBitmap(hBitmap, out hImage));
			return NImage.FromHandle(hImage);
		}

		public static NImage LoadImageFromBitmap(System.Drawing.Bitmap bitmap)
		{
			if (bitmap == null) throw new ArgumentNullException("bitmap");

			// Negative resolutions reported by the bitmap are clamped to 0 before the overload
			// below runs.
			return LoadImageFromBitmap(bitmap, Math.Max(0, bitmap.HorizontalResolution), Math.Max(0, bitmap.VerticalResolution));
		}

		/// <summary>
		/// Chooses a pixel format the native loader accepts and has GDI+ convert the pixels into it
		/// through LockBits. It then passes the locked buffer and its layout to
		/// BmpLoadImageFromData, and afterwards writes the bitmap's palette, if any, into the new
		/// image's palette.
		/// </summary>
		public static NImage LoadImageFromBitmap(System.Drawing.Bitmap bitmap, float horzResolution, float vertResolution)
		{
			if (bitmap == null) throw new ArgumentNullException("bitmap");

			System.Drawing.Imaging.PixelFormat format;
			int bitsPerPixel;
			// Masks stay zero for indexed and 24-bit formats, where none of the cases below sets
			// them.
			uint alphaMask = 0;
			uint redMask = 0;
			uint greenMask = 0;
			uint blueMask = 0;
			bool paletteHasAlphaChannel = false;
			bool alphaIsPremultiplied = false;
			uint paletteLength = 0;

			// The chosen format is what LockBits converts to: 48bpp becomes 24bpp RGB, 64bpp
			// becomes 32bpp ARGB or PARGB, and 16bpp grayscale becomes 24bpp RGB.
			switch (bitmap.PixelFormat)
			{
				case System.Drawing.Imaging.PixelFormat.Format16bppRgb555:
					format = System.Drawing.Imaging.PixelFormat.Format16bppRgb555;
					bitsPerPixel = 16;
					// RGB555 packs five bits per channel: red in bits 10 to 14, green 5 to 9, blue
					// 0 to 4.
					redMask = 0x7C00;
					greenMask = 0x03E0;
					blueMask = 0x001F;
					break;
				case System.Drawing.Imaging.PixelFormat.Format16bppRgb565:
					format = System.Drawing.Imaging.PixelFormat.Format16bppRgb565;
					bitsPerPixel = 16;
					// RGB565 gives green six bits: red in bits 11 to 15, green 5 to 10, blue 0 to
					// 4.
					redMask = 0xF800;
					greenMask = 0x7E0;
					blueMask = 0x001F;
					break;
				case System.Drawing.Imaging.PixelFormat.Format24bppRgb:
				case System.Drawing.Imaging.PixelFormat.Format48bppRgb:
					{
						format = System.Drawing.Imaging.PixelFormat.Format24bppRgb;
						bitsPerPixel = 24;
						break;
					}
				case System.Drawing.Imaging.PixelFormat.Format32bppRgb:
					format = System.Drawing.Imaging.PixelFormat.Format32bppRgb;
					bitsPerPixel = 32;
					redMask = 0x00FF0000;
					greenMask = 0x0000FF00;
					blueMask = 0x000000FF;
					break;
				case System.Drawing.Imaging.PixelFormat.Format32bppArgb:
				case System.Drawing.Imaging.PixelFormat.Format64bppArgb:
					format = System.Drawing.Imaging.PixelFormat.Format32bppArgb;
					bitsPerPixel = 32;
					alphaMask = 0xFF000000;
					redMask = 0x00FF0000;
					greenMask = 0x0000FF00;
					blueMask = 0x000000FF;
					break;
				case System.Drawing.Imaging.PixelFormat.Format32bppPArgb:
				case System.Drawing.Imaging.PixelFormat.Format64bppPArgb:
					format = System.Drawing.Imaging.PixelFormat.Format32bppPArgb;
					bitsPerPixel = 32;
					alphaMask = 0xFF000000;
					redMask = 0x00FF0000;
					greenMask = 0x0000FF00;
					blueMask = 0x000000FF;
					alphaIsPremultiplied = true;
					break;
				case System.Drawing.Imaging.PixelFormat.Format1bppIndexed:
					format = System.Drawing.Imaging.PixelFormat.Format1bppIndexed;
					bitsPerPixel = 1;
					break;
				case System.Drawing.Imaging.PixelFormat.Format4bppIndexed:
					format = System.Drawing.Imaging.PixelFormat.Format4bppIndexed;
					bitsPerPixel = 4;
					break;
				case System.Drawing.Imaging.PixelFormat.Format8bppIndexed:
					format = System.Drawing.Imaging.PixelFormat.Format8bppIndexed;
					bitsPerPixel = 8;
					break;
				case System.Drawing.Imaging.PixelFormat.Format16bppGrayScale:
					{
						format = System.Drawing.Imaging.PixelFormat.Format24bppRgb;
						bitsPerPixel = 24;
						break;
					}
				case System.Drawing.Imaging.PixelFormat.Format16bppArgb1555:
					{
						format = System.Drawing.Imaging.PixelFormat.Format16bppArgb1555;
						bitsPerPixel = 16;
						// Bit 15 holds the one-bit alpha; the colour masks match RGB555.
						alphaMask = 0x8000;
						redMask = 0x7C00;
						greenMask = 0x03E0;
						blueMask = 0x001F;
						break;
					}
				default:
					{
						// Formats not listed above fall back by flag: the Alpha flag is tested
						// first, then PAlpha, and otherwise 24bpp RGB with no masks.
						if ((bitmap.PixelFormat & System.Drawing.Imaging.PixelFormat.Alpha) == System.Drawing.Imaging.PixelFormat.Alpha)
						{
							format = System.Drawing.Imaging.PixelFormat.Format32bppArgb;
							bitsPerPixel = 32;
							alphaMask = 0xFF000000;
							redMask = 0x00FF0000;
							greenMask = 0x0000FF00;
							blueMask = 0x000000FF;
						}
						else if ((bitmap.PixelFormat & System.Drawing.Imaging.PixelFormat.PAlpha) == System.Drawing.Imaging.PixelFormat.PAlpha)
						{
							format = System.Drawing.Imaging.PixelFormat.Format32bppPArgb;
							bitsPerPixel = 32;
							alphaMask = 0xFF000000;
							redMask = 0x00FF0000;
							greenMask = 0x0000FF00;
							blueMask = 0x000000FF;
							alphaIsPremultiplied = true;
						}
						else
						{
							format = System.Drawing.Imaging.PixelFormat.Format24bppRgb;
							bitsPerPixel = 24;
						}
						break;
					}
			}

			System.Drawing.Imaging.ColorPalette palette = bitmap.Palette;
			System.Drawing.Color[] palArray = null;
			// The scan stops at the first entry whose alpha is below 255. That single flag later
			// decides whether entries are written as NRgbA or NRgb. An empty palette leaves the
			// length at 0 and the flag false.
			if (palette != null)
			{
				palArray = palette.Entries;
				paletteLength = (uint)palArray.Length;
				for (uint i = 0; i != paletteLength; i++)
				{
					if (palArray[i].A != 255)
					{
						paletteHasAlphaChannel = true;
						break;
					}
				}
			}

			uint width = (uint)bitmap.Width;
			uint height = (uint)bitmap.Height;
			// Read-only lock in the chosen format; GDI+ converts from the bitmap's own format when
			// the two differ.
			System.Drawing.Imaging.BitmapData bits = bitmap.LockBits(new System.Drawing.Rectangle(0, 0, (int)width, (int)height), System.Drawing.Imaging.ImageLockMode.ReadOnly, format);

			int stride = bits.Stride;
			BmpRecording recording;
			// A negative stride marks rows stored bottom-up; the native side gets the magnitude
			// plus the BottomUp flag, e.g. stride -1200 is passed as 1200 with BottomUp.
			if (stride < 0)
			{
				stride = -stride;
				recording = BmpRecording.BottomUp;
			}
			else
			{
				recording = BmpRecording.TopDown;
			}

			IntPtr hImage;
			try
			{
				NResult.Check(NativeMethods.BmpLoadImageFromData(bitsPerPixel, paletteHasAlphaChannel,
					paletteLength, alphaMask, redMask, greenMask, blueMask, alphaIsPremultiplied, recording, width, height, (UIntPtr)unchecked((uint)stride), bits.Scan0, horzResolution, vertResolution, out hImage));
			}
			finally 
			{
				// Unlocking in finally leaves the bitmap usable even when the native load fails.
				bitmap.UnlockBits(bits);
			}

			var image = NImage.FromHandle(hImage);
			if (palette != null)
			{
				try
				{
					// Entries is used as a raw pointer into the image's palette memory, which is
					// written one marshalled struct at a time.
					var pPalette = image.Palette == null ? IntPtr.Zero : image.Palette.Entries;
					if (paletteHasAlphaChannel)
					{
						IntPtr pEntry = pPalette;
						uint size = (uint)Marshal.SizeOf(typeof(NRgbA));
						for (uint i = 0; i != paletteLength; i++)
						{
							System.Drawing.Color color = palArray[i];
							NRgbA nColor = new NRgbA(color.R, color.G, color.B, color.A);
							Marshal.StructureToPtr(nColor, pEntry, false);
							// Steps by Marshal.SizeOf of the struct, so the offset follows the
							// struct's marshalled layout rather than a fixed byte count.
							pEntry = new IntPtr(pEntry.ToInt64() + size);
						}
					}
					else
					{
						IntPtr pEntry = pPalette;
						uint size = (uint)Marshal.SizeOf(typeof(NRgb));
						for (uint i = 0; i != paletteLength; i++)
						{
							System.Drawing.Color color = palArray[i];
							NRgb nColor = new NRgb(color.R, color.G, color.B);
							Marshal.StructureToPtr(nColor, pEntry, false);
							pEntry = new IntPtr(pEntry.ToInt64() + size);
						}
					}
				}
				catch
				{
					// A failure while copying the palette disposes the new image before
					// rethrowing, so the caller never receives it.
					image.Dispose();
					throw;
				}
			}

			return image;
		}

		public static void SaveImage(NImage image, string fileName)
		{
			if (image == null) throw new ArgumentNullException("image");

			NResult.Check(NativeMethods.BmpSaveImageToFile(image.Handle, fileName));
			// Keeps the image reachable until the native save returns; passing image.Handle alone
			// would not keep it alive.
			GC.KeepAlive(image);
		}

		public static byte[] SaveImage(NImage image)
		{
			if (image == null) throw new ArgumentNullException("image");

			IntPtr buffer;
			UIntPtr bufferLength;
			// The native side allocates the output buffer. It is copied into a managed array and
			// then released with NCore.Free in finally, whether or not the copy succeeds.
			NResult.Check(NativeMethods.BmpSaveImageToMemory(image.Handle, out buffer, out bufferLength));
			GC.KeepAlive(image);
			try
			{
				// The native length is narrowed to int for the managed array size.
				return NCore.PtrToArray(buffer, (int)bufferLength.ToUInt32());
			}
			finally
			{
				NCore.Free(buffer);
			}
		}

		public static void SaveImage(NImage image, System.IO.Stream stream)
		{
			if (image == null) throw new ArgumentNullException("image");

			using (var nstream = NStream.FromStream(stream, false))
			{
				NResult.Check(NativeMethods.BmpSaveImageToStream(image.Handle, nstream.Handle));
				GC.KeepAlive(image);
			}
		}

		public static IntPtr SaveImageToHBitmap(NImage image)
		{
			if (image == null) throw new ArgumentNullException("image");

			IntPtr handle;
			NResult.Check(NativeMethods.BmpSaveImageToHBitmap(image.Handle, out handle));
			GC.KeepAlive(image);
			return handle;
		}

		public static System.Drawing.Bitmap SaveImageToBitmap(NImage image)
		{
			// Uses the save mode the native library reports as the default for this image.
			return SaveImageToBitmap(image, GetDefaultBitmapSaveMode(image));
		}

		internal static BmpSaveMode GetDefaultBitmapSaveMode(NImage image)
		{
			if (image == null) throw new ArgumentNullException("image");

			BmpSaveMode saveMode;
			NResult.Check(NativeMethods.BmpGetDefaultDataSaveMode(image.Handle, out saveMode));
			GC.KeepAlive(image);
			return saveMode;
		}

		/// <summary>
		/// Maps the save mode to a GDI+ pixel format, creates a Bitmap of the image's size in that
		/// format and locks it for writing. BmpSaveImageToData then fills the pixels and returns a
		/// palette, which is copied into the Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap SaveImageToBitmap(NImage image, BmpSaveMode saveMode)
		{
			if (image == null) throw new ArgumentNullException("image");

			System.Drawing.Imaging.PixelFormat format;
			// Alpha-indexed modes share the plain indexed formats, and Rgb16bpp and Rgb16bpp555
			// both give RGB555; any other mode throws before a Bitmap is created.
			switch (saveMode)
			{
				case BmpSaveMode.Indexed1bpp:
				case BmpSaveMode.IndexedA1bpp:
					format = System.Drawing.Imaging.PixelFormat.Format1bppIndexed;
					break;
				case BmpSaveMode.Indexed4bpp:
				case BmpSaveMode.IndexedA4bpp:
					format = System.Drawing.Imaging.PixelFormat.Format4bppIndexed;
					break;
				case BmpSaveMode.Indexed8bpp:
				case BmpSaveMode.IndexedA8bpp:
					format = System.Drawing.Imaging.PixelFormat.Format8bppIndexed;
					break;
				case BmpSaveMode.Rgb16bpp:
				case BmpSaveMode.Rgb16bpp555:
					format = System.Drawing.Imaging.PixelFormat.Format16bppRgb555;
					break;
				case BmpSaveMode.Rgb16bpp565:
					format = System.Drawing.Imaging.PixelFormat.Format16bppRgb565;
					break;
				case BmpSaveMode.Argb16bpp1555:
					format = System.Drawing.Imaging.PixelFormat.Format16bppArgb1555;
					break;
				case BmpSaveMode.Rgb24bpp:
					format = System.Drawing.Imaging.PixelFormat.Format24bppRgb;
					break;
				case BmpSaveMode.Rgb32bpp:
				case BmpSaveMode.Rgb32bpp888:
					format = System.Drawing.Imaging.PixelFormat.Format32bppRgb;
					break;
				case BmpSaveMode.Argb32bpp8888:
					format = System.Drawing.Imaging.PixelFormat.Format32bppArgb;
					break;
				case BmpSaveMode.PArgb32bpp8888:
					format = System.Drawing.Imaging.PixelFormat.Format32bppPArgb;
					break;
				default:
					throw new ArgumentException("Invalid bitmap save mode specified");
			}

			uint width = image.Width;
			uint height = image.Height;
			// Bitmap takes int dimensions, so a uint width or height above Int32.MaxValue cannot
			// be represented.
			if (width > Int32.MaxValue || height > Int32.MaxValue)
			{
				throw new NotSupportedException("Saving image with dimensions greater than maximal 32-bit integer value to bitmap is not supported");
			}
			System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap((int)width, (int)height, format);

			// Resolution is copied only when both axes are non-zero; otherwise the Bitmap keeps
			// its default resolution.
			if (image.HorzResolution != 0 && image.VertResolution != 0)
			{
				bitmap.SetResolution(image.HorzResolution, image.VertResolution);
			}

			System.Drawing.Imaging.BitmapData bits = bitmap.LockBits(new System.Drawing.Rectangle(0, 0, (int)width, (int)height),
				System.Drawing.Imaging.ImageLockMode.WriteOnly, format);

			int stride = bits.Stride;
			BmpRecording recording;
			if (stride < 0)
			{
				stride = -stride;
				recording = BmpRecording.BottomUp;
			}
			else
			{
				recording = BmpRecording.TopDown;
			}

			// Starts as IntPtr.Zero so the outer finally passes a defined value to NCore.Free on
			// every path.
			IntPtr palette = IntPtr.Zero;
			uint paletteLength;
			bool paletteHasAlphaChannel;
			try
			{
				try
				{
					NResult.Check(NativeMethods.BmpSaveImageToData(image.Handle,
						saveMode, bits.Scan0, (UIntPtr)unchecked((uint)stride), recording, out palette, out paletteLength, out paletteHasAlphaChannel));
					GC.KeepAlive(image);
				}
				finally
				{
					bitmap.UnlockBits(bits);
				}

				// A zero palette pointer means there are no palette entries to copy.
				if (palette != IntPtr.Zero)
				{
					// Bitmap.Palette returns a copy, so the entries are filled in that copy and
					// the whole palette is assigned back afterwards.
					System.Drawing.Imaging.ColorPalette bPalette = bitmap.Palette;
					System.Drawing.Color[] entries = bPalette.Entries;
					if (paletteHasAlphaChannel)
					{
						Type type = typeof(NRgbA);
						IntPtr pEntry = palette;
						uint size = (uint)Marshal.SizeOf(typeof(NRgbA));
						for (uint i = 0; i != paletteLength; i++)
						{
							NRgbA nColor = (NRgbA)Marshal.PtrToStructure(pEntry, type);
							entries[i] = System.Drawing.Color.FromArgb(nColor.Alpha, nColor.Red, nColor.Green, nColor.Blue);
							pEntry = new IntPtr(pEntry.ToInt64() + size);
						}
					}
					else
					{
						Type type = typeof(NRgb);
						IntPtr pEntry = palette;
						uint size = (uint)Marshal.SizeOf(typeof(NRgb));
						for (uint i = 0; i != paletteLength; i++)
						{
							NRgb nColor = (NRgb)Marshal.PtrToStructure(pEntry, type);
							entries[i] = System.Drawing.Color.FromArgb(nColor.Red, nColor.Green, nColor.Blue);
							pEntry = new IntPtr(pEntry.ToInt64() + size);
						}
					}
					bitmap.Palette = bPalette;
				}
				return bitmap;
			}
			catch
			{
				// Any failure after the Bitmap is created disposes it before rethrowing.
				bitmap.Dispose();
				throw;
			}
			finally
			{
				NCore.Free(palette);
			}
		}

		#endregion

		#region NativeMethods

		/// <summary>
		/// Each import returns an int status that the callers pass to NResult.Check; path strings
		/// are marshalled as UTF-16 because of CharSet.Unicode.
		/// </summary>
		private static class NativeMethods
		{
			[DllImport(NImages.DllName, CharSet = CharSet.Unicode)]
			public static extern int BmpLoadImageFromFile(string fileName, out IntPtr hImage);

			[DllImport(NImages.DllName)]
			public static extern int BmpLoadImageFromMemory(IntPtr buffer, UIntPtr bufferLength, out IntPtr hImage);

			[DllImport(NImages.DllName)]
			public static extern int BmpLoadImageFromStream(IntPtr hStream, out IntPtr hImage);

			[DllImport(NImages.DllName)]
			public static extern int BmpLoadImageFromHBitmap(IntPtr handle, out IntPtr hImage);

			[DllImport(NImages.DllName)]
			public static extern int BmpLoadImageFromData(
				int bitsPerPixel, bool paletteHasAlphaChannel,
				uint paletteLength, uint alphaMask, uint redMask, uint greenMask, uint blueMask, bool alphaIsPremultiplied,
				BmpRecording recording, uint width, uint height, UIntPtr stride, IntPtr pixels,
				float horzResolution, float vertResolution, out IntPtr hImage);

			[DllImport(NImages.DllName)]
			public static extern int BmpGetDefaultDataSaveMode(IntPtr hImage, out BmpSaveMode value);

			[DllImport(NImages.DllName, CharSet = CharSet.Unicode)]
			public static extern int BmpSaveImageToFile(IntPtr hImage, string fileName);

			[DllImport(NImages.DllName)]
			public static extern int BmpSaveImageToMemory(IntPtr hImage, out IntPtr buffer, out UIntPtr bufferLength);

			[DllImport(NImages.DllName)]
			public static extern int BmpSaveImageToStream(IntPtr hImage, IntPtr hStream);

			[DllImport(NImages.DllName)]
			public static extern int BmpSaveImageToHBitmap(IntPtr hImage, out IntPtr handle);

			[DllImport(NImages.DllName)]
			public static extern int BmpSaveImageToData(IntPtr hImage, BmpSaveMode saveMode,
				IntPtr pixels, UIntPtr pixelsStride, BmpRecording recording, out IntPtr palette, out uint paletteLength, out bool paletteHasAlphaChannel);
		}

		#endregion
	}
}
