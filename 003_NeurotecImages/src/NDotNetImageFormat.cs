/*
 * Lets image formats be loaded and saved through System.Drawing Bitmap encoding instead of only
 * through the NImages library. NDotNetSaveImageFormat keeps a native format handle, so loading and
 * format properties still go through the base class's native calls, and only saving is replaced by
 * Bitmap encoding. NDotNetImageFormat has no native handle and replaces every operation and
 * property. In both classes, loads funnel into the stream overload and byte-array saves go through
 * a MemoryStream.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Neurotec.Images
{
	/// <summary>
	/// Only saving is overridden here; loading, Name and FileFilter still use the native handle
	/// passed to the base constructor.
	/// </summary>
	internal sealed class NDotNetSaveImageFormat : NImageFormat
	{
		internal ImageFormat imageFormat;
		internal ImageFormat ImageFormat
		{
			get
			{
				return imageFormat;
			}
		}

		internal NDotNetSaveImageFormat(ImageFormat imageFormat, IntPtr nativeImageFormat)
			: base(nativeImageFormat)
		{
			this.imageFormat = imageFormat;
		}

		public override void SaveImage(NImage image, string fileName)
		{
			if (image == null)
			{
				throw new ArgumentNullException("image");
			}
			// The Bitmap built from the image lives only until it is written, then the using block
			// disposes it.
			using (Bitmap bmp = image.ToBitmap())
			{
				bmp.Save(fileName, imageFormat);
			}
		}

		/// <summary>
		/// The null check happens in the stream overload, and ToArray returns a copy of the bytes
		/// written so far.
		/// </summary>
		public override byte[] SaveImage(NImage image)
		{
			using (MemoryStream stream = new MemoryStream())
			{
				SaveImage(image, stream);
				return stream.ToArray();
			}
		}

		public override void SaveImage(NImage image, Stream stream)
		{
			if (image == null)
			{
				throw new ArgumentNullException("image");
			}
			using (Bitmap bmp = image.ToBitmap())
			{
				bmp.Save(stream, imageFormat);
			}
		}

		/// <summary>
		/// Reports true without asking the native library, unlike the base property.
		/// </summary>
		public override bool CanWrite
		{
			get
			{
				return true;
			}
		}
	}

	internal sealed class NDotNetImageFormat : NImageFormat
	{
		internal ImageFormat imageFormat;
		internal ImageFormat ImageFormat
		{
			get
			{
				return imageFormat;
			}
		}

		private string name;
		private string defaultFileExtension;
		private string fileFilter;
		private bool canRead;
		private bool canWrite;

		/// <summary>
		/// The handle is zero, so every base member that reads the handle is overridden and the
		/// format data comes from these arguments.
		/// </summary>
		internal NDotNetImageFormat(ImageFormat imageFormat, string name, string defaultFileExtension, string fileFilter, bool canRead, bool canWrite)
			: base(IntPtr.Zero)
		{
			this.imageFormat = imageFormat;
			this.name = name;
			this.defaultFileExtension = defaultFileExtension;
			this.fileFilter = fileFilter;
			this.canRead = canRead;
			this.canWrite = canWrite;
		}

		public override NImage LoadImage(string fileName)
		{
			using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
			{
				return LoadImage(stream);
			}
		}

		/// <summary>
		/// Copies the unmanaged bytes into a managed array and then takes the MemoryStream path.
		/// </summary>
		public override NImage LoadImage(IntPtr buffer, int bufferLength)
		{
			return LoadImage(NCore.PtrToArray(buffer, bufferLength));
		}

		public override NImage LoadImage(byte[] buffer)
		{
			using (MemoryStream stream = new MemoryStream(buffer))
			{
				return LoadImage(stream);
			}
		}

		/// <summary>
		/// Every load ends here, and a stream whose decoded RawFormat GUID differs from this format
		/// is rejected; for example, PNG data given to the GIF instance throws FormatException.
		/// </summary>
		public override NImage LoadImage(Stream stream)
		{
			using (Bitmap bmp = new Bitmap(stream))
			{
				if (bmp.RawFormat.Guid != imageFormat.Guid)
				{
					throw new FormatException("Invalid image format");
				}
				return NImage.FromBitmap(bmp);
			}
		}

		public override void SaveImage(NImage image, string fileName)
		{
			if (image == null)
			{
				throw new ArgumentNullException("image");
			}
			using (Bitmap bmp = image.ToBitmap())
			{
				bmp.Save(fileName, imageFormat);
			}
		}

		public override byte[] SaveImage(NImage image)
		{
			using (MemoryStream stream = new MemoryStream())
			{
				SaveImage(image, stream);
				return stream.ToArray();
			}
		}

		public override void SaveImage(NImage image, Stream stream)
		{
			if (image == null)
			{
				throw new ArgumentNullException("image");
			}
			using (Bitmap bmp = image.ToBitmap())
			{
				bmp.Save(stream, imageFormat);
			}
		}

		public override string Name
		{
			get
			{
				return name;
			}
		}

		public override string DefaultFileExtension
		{
			get
			{
				return defaultFileExtension;
			}
		}

		public override string FileFilter
		{
			get
			{
				return fileFilter;
			}
		}

		public override bool CanRead
		{
			get
			{
				return canRead;
			}
		}

		public override bool CanWrite
		{
			get
			{
				return canWrite;
			}
		}
	}
}
