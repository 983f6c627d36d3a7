// Stand-in for the fingerprint SDK's NImage: a managed handle on an image held by the native
// image stand-in (libNImages.so, native/nimages.c), 8-bit grayscale or 24-bit colour.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Neurotec.Images
{
	public class NImage : IDisposable
	{
		internal const int GrayscalePixelFormat = 1;
		internal const int RgbPixelFormat = 3;

		private IntPtr handle;
		private bool ownsHandle;

		protected NImage(IntPtr handle, bool ownsHandle)
		{
			if (handle == IntPtr.Zero) throw new ArgumentNullException("handle");
			this.handle = handle;
			this.ownsHandle = ownsHandle;
		}

		~NImage()
		{
			Dispose(false);
		}

		public static NImage FromHandle(IntPtr handle)
		{
			return FromHandle(handle, true);
		}

		/// <summary>
		/// A grayscale image comes back as Neurotec.Images.NGrayscaleImage (declared in the
		/// Neurotec.Images assembly, which builds on this one), any other as NImage.
		/// </summary>
		public static NImage FromHandle(IntPtr handle, bool ownsHandle)
		{
			if (handle == IntPtr.Zero) return null;
			int pixelFormat;
			NResult.Check(NativeMethods.NImageGetPixelFormat(handle, out pixelFormat));
			Type grayscaleType = pixelFormat == GrayscalePixelFormat ? GrayscaleImageType : null;
			if (grayscaleType != null)
			{
				return (NImage)Activator.CreateInstance(grayscaleType, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public,
					null, new object[] { handle, ownsHandle }, null);
			}
			return new NImage(handle, ownsHandle);
		}

		private static Type grayscaleImageType;

		private static Type GrayscaleImageType
		{
			get
			{
				if (grayscaleImageType == null)
				{
					grayscaleImageType = Type.GetType("Neurotec.Images.NGrayscaleImage, Neurotec.Images");
					if (grayscaleImageType == null)
					{
						foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
						{
							grayscaleImageType = assembly.GetType("Neurotec.Images.NGrayscaleImage");
							if (grayscaleImageType != null) break;
						}
					}
				}
				return grayscaleImageType;
			}
		}

		/// <summary>
		/// The bitmap's pixels are copied into a new 24-bit colour image.
		/// </summary>
		public static NImage FromBitmap(Bitmap bitmap)
		{
			if (bitmap == null) throw new ArgumentNullException("bitmap");
			int width = bitmap.Width, height = bitmap.Height;
			byte[] rgb = new byte[width * 3 * height];
			BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
			try
			{
				byte[] row = new byte[Math.Abs(data.Stride)];
				for (int y = 0; y != height; y++)
				{
					Marshal.Copy(new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride), row, 0, row.Length);
					// GDI+ keeps 24-bit pixels as blue, green, red.
					for (int x = 0; x != width; x++)
					{
						int d = (y * width + x) * 3;
						rgb[d] = row[x * 3 + 2];
						rgb[d + 1] = row[x * 3 + 1];
						rgb[d + 2] = row[x * 3];
					}
				}
			}
			finally
			{
				bitmap.UnlockBits(data);
			}
			IntPtr hImage;
			NResult.Check(NativeMethods.NImageCreate(RgbPixelFormat, (uint)width, (uint)height, 0, rgb,
				Math.Max(0, bitmap.HorizontalResolution), Math.Max(0, bitmap.VerticalResolution), out hImage));
			return FromHandle(hImage);
		}

		/// <summary>
		/// A new 24-bit bitmap of the image, with its resolution when it has one.
		/// </summary>
		public Bitmap ToBitmap()
		{
			int width = (int)Width, height = (int)Height;
			bool gray = NativePixelFormat == GrayscalePixelFormat;
			byte[] pixels = GetPixels();
			int srcStride = (int)Stride;
			Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb);
			if (HorzResolution > 0 && VertResolution > 0) bitmap.SetResolution(HorzResolution, VertResolution);
			BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
			try
			{
				byte[] row = new byte[Math.Abs(data.Stride)];
				for (int y = 0; y != height; y++)
				{
					int s = y * srcStride;
					for (int x = 0; x != width; x++)
					{
						if (gray)
						{
							row[x * 3] = row[x * 3 + 1] = row[x * 3 + 2] = pixels[s + x];
						}
						else
						{
							row[x * 3] = pixels[s + x * 3 + 2];
							row[x * 3 + 1] = pixels[s + x * 3 + 1];
							row[x * 3 + 2] = pixels[s + x * 3];
						}
					}
					Marshal.Copy(row, 0, new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride), row.Length);
				}
			}
			finally
			{
				bitmap.UnlockBits(data);
			}
			return bitmap;
		}

		/// <summary>
		/// The image's gray levels, row after row with no padding; a colour image is converted.
		/// </summary>
		internal byte[] GetGrayscalePixels()
		{
			int width = (int)Width, height = (int)Height, stride = (int)Stride;
			bool gray = NativePixelFormat == GrayscalePixelFormat;
			byte[] pixels = GetPixels();
			if (gray && stride == width) return pixels;
			byte[] levels = new byte[width * height];
			for (int y = 0; y != height; y++)
			{
				for (int x = 0; x != width; x++)
				{
					int s = y * stride;
					levels[y * width + x] = gray ? pixels[s + x]
						: (byte)((pixels[s + x * 3] * 299 + pixels[s + x * 3 + 1] * 587 + pixels[s + x * 3 + 2] * 114) / 1000);
				}
			}
			return levels;
		}

		private byte[] GetPixels()
		{
			IntPtr pixels = Get<IntPtr>(NativeMethods.NImageGetPixels);
			byte[] result = NCore.PtrToArray(pixels, (int)(Stride * Height));
			GC.KeepAlive(this);
			return result;
		}

		public IntPtr Handle
		{
			get
			{
				if (handle == IntPtr.Zero) throw new ObjectDisposedException("NImage");
				return handle;
			}
		}

		private delegate int NativeGetter<T>(IntPtr hImage, out T value);

		private T Get<T>(NativeGetter<T> getter)
		{
			T value;
			NResult.Check(getter(Handle, out value));
			GC.KeepAlive(this);
			return value;
		}

		internal int NativePixelFormat { get { return Get<int>(NativeMethods.NImageGetPixelFormat); } }

		public uint Width { get { return Get<uint>(NativeMethods.NImageGetWidth); } }

		public uint Height { get { return Get<uint>(NativeMethods.NImageGetHeight); } }

		internal uint Stride { get { return Get<uint>(NativeMethods.NImageGetStride); } }

		public float HorzResolution { get { return Get<float>(NativeMethods.NImageGetHorzResolution); } }

		public float VertResolution { get { return Get<float>(NativeMethods.NImageGetVertResolution); } }

		/// <summary>
		/// The palette of an indexed image. The stand-in keeps grayscale and colour images only,
		/// so there is none.
		/// </summary>
		public ImagePalette Palette
		{
			get { return null; }
		}

		public sealed class ImagePalette
		{
			private IntPtr entries;

			internal ImagePalette(IntPtr entries)
			{
				this.entries = entries;
			}

			public IntPtr Entries { get { return entries; } }
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (handle != IntPtr.Zero)
			{
				if (ownsHandle) NativeMethods.NObjectFree(handle);
				handle = IntPtr.Zero;
			}
		}

		private static class NativeMethods
		{
			[DllImport(NImagesDllName)]
			public static extern int NImageCreate(int pixelFormat, uint width, uint height, uint srcStride, byte[] pixels,
				float horzResolution, float vertResolution, out IntPtr hImage);

			[DllImport(NImagesDllName)]
			public static extern void NObjectFree(IntPtr hImage);

			[DllImport(NImagesDllName)]
			public static extern int NImageGetPixelFormat(IntPtr hImage, out int value);

			[DllImport(NImagesDllName)]
			public static extern int NImageGetWidth(IntPtr hImage, out uint value);

			[DllImport(NImagesDllName)]
			public static extern int NImageGetHeight(IntPtr hImage, out uint value);

			[DllImport(NImagesDllName)]
			public static extern int NImageGetStride(IntPtr hImage, out uint value);

			[DllImport(NImagesDllName)]
			public static extern int NImageGetHorzResolution(IntPtr hImage, out float value);

			[DllImport(NImagesDllName)]
			public static extern int NImageGetVertResolution(IntPtr hImage, out float value);

			[DllImport(NImagesDllName)]
			public static extern int NImageGetPixels(IntPtr hImage, out IntPtr value);
		}

		private const string NImagesDllName = "NImages.dll";
	}
}
