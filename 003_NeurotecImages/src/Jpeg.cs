using System;
using System.IO;
using Neurotec.IO;

namespace Neurotec.Images
{
	/// <summary>
	/// Static class used for load from and saving images to Jpeg files, buffers and streams
	/// </summary>
	public static class Jpeg
	{
		/// <summary>
		/// Default quality if was not specified
		/// </summary>
		public const int DefaultQuality = 75;

		#region P/Invokes
		[System.Runtime.InteropServices.DllImport("NImages.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int JpegLoadImageFromFile(string fileName, out IntPtr hImage);
		[System.Runtime.InteropServices.DllImport("NImages.dll")]
		private static extern int JpegLoadImageFromMemory(IntPtr buffer, UIntPtr bufferLength, out IntPtr hImage);
		[System.Runtime.InteropServices.DllImport("NImages.dll")]
		private static extern int JpegLoadImageFromStream(IntPtr hStream, out IntPtr hImage);

		[System.Runtime.InteropServices.DllImport("NImages.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int JpegSaveImageToFile(IntPtr hImage, int quality, string fileName);
		[System.Runtime.InteropServices.DllImport("NImages.dll")]
		private static extern int JpegSaveImageToMemory(IntPtr hImage, int quality, out IntPtr buffer, out UIntPtr bufferLength);
		[System.Runtime.InteropServices.DllImport("NImages.dll")]
		private static extern int JpegSaveImageToStream(IntPtr hImage, int quality, IntPtr hStream);		
		#endregion
		
		#region Load methods
		/// <summary>
		/// Creates image from specified file
		/// </summary>
		/// <param name="fileName">Path to a file that contains image</param>
		/// <returns>Image object</returns>
		public static NImage LoadImage(string fileName)
		{
			IntPtr hImage;
			NResult.Check(JpegLoadImageFromFile(fileName, out hImage));
			return NImage.FromHandle(hImage);
		}
		/// <summary>
		/// Creates image from specified buffer
		/// </summary>
		/// <param name="buffer">Input buffer</param>
		/// <param name="bufferLength">Length of input buffer</param>
		/// <returns>Image object</returns>
		public static NImage LoadImage(IntPtr buffer, int bufferLength)
		{
			if (bufferLength < 0)
			{
				throw new ArgumentOutOfRangeException("bufferLength", "bufferLength is less than zero");
			}
			IntPtr hImage;
			NResult.Check(JpegLoadImageFromMemory(buffer, (UIntPtr)(uint)bufferLength, out hImage));
			return NImage.FromHandle(hImage);
		}
		/// <summary>
		/// Creates image from specified buffer
		/// </summary>
		/// <param name="buffer">Input buffer</param>
		/// <returns>Image object</returns>
		public static NImage LoadImage(byte[] buffer)
		{
			if (buffer == null)
				throw new ArgumentNullException("buffer");

			System.Runtime.InteropServices.GCHandle bufferHandle = System.Runtime.InteropServices.GCHandle.Alloc(buffer, System.Runtime.InteropServices.GCHandleType.Pinned);
			try
			{
				return LoadImage(bufferHandle.AddrOfPinnedObject(), buffer.Length);
			}
			finally
			{
				bufferHandle.Free();
			}
		}
		/// <summary>
		/// Creates image from specified stream
		/// </summary>
		/// <param name="stream">Input stream</param>
		/// <returns>Image object</returns>
		public static NImage LoadImage(Stream stream)
		{
			using (NStream nstream = NStream.FromStream(stream, false))
			{
				IntPtr hImage;
				NResult.Check(JpegLoadImageFromStream(nstream.Handle, out hImage));
				return NImage.FromHandle(hImage);
			}
		}
		#endregion
		
		#region Save methods
		/// <summary>
		/// Saves image to file with default quality level
		/// </summary>
		/// <param name="image">Input image</param>
		/// <param name="fileName">Path to a file where image will be written</param>
		public static void SaveImage(NImage image, string fileName)
		{
			SaveImage(image, DefaultQuality, fileName);
		}
		/// <summary>
		/// Saves image to file with specified quality level
		/// </summary>
		/// <param name="image">Input image</param>
		/// <param name="quality">Compression quality (Recommended quality between 50-100, maximum 255)</param>
		/// <param name="fileName">Path to a file where image will be written</param>
		public static void SaveImage(NImage image, int quality, string fileName)
		{
			if (image == null)
			{
				throw new ArgumentNullException("image");
			}
			NResult.Check(JpegSaveImageToFile(image.Handle, quality, fileName));
			// Keeps image alive until the native save has finished with image.Handle.
			GC.KeepAlive(image);
		}
		/// <summary>
		/// Saves image to buffer with default quality level
		/// </summary>
		/// <param name="image">Input image</param>
		/// <returns>Buffer</returns>
		public static byte[] SaveImage(NImage image)
		{
			return SaveImage(image, DefaultQuality);
		}
		/// <summary>
		/// Saves image to buffer with specified quality level
		/// </summary>
		/// <param name="image">Input image</param>
		/// <param name="quality">Compression quality (Recommended quality between 50-100, maximum 255)</param>
		/// <returns>Buffer</returns>
		public static byte[] SaveImage(NImage image, int quality)
		{
			if (image == null)
			{
				throw new ArgumentNullException("image");
			}
			IntPtr ptr;
			UIntPtr size;
			// The native library owns the returned buffer. It is copied and then always released
			// with NCore.Free, including when the copy fails.
			NResult.Check(JpegSaveImageToMemory(image.Handle, quality, out ptr, out size));
			GC.KeepAlive(image);

			try
			{
				return NCore.PtrToArray(ptr, (int)size.ToUInt32());
			}
			finally
			{
				NCore.Free(ptr);
			}
		}
		/// <summary>
		/// Saves image to specified stream with default quality level
		/// </summary>
		/// <param name="image">Input image</param>
		/// <param name="stream">Stream where image will be written</param>
		public static void SaveImage(NImage image, Stream stream)
		{
			SaveImage(image, DefaultQuality, stream);
		}
		/// <summary>
		/// Saves image to specified stream with specified quality level
		/// </summary>
		/// <param name="image">Input image</param>
		/// <param name="quality">Compression quality (Recommended quality between 50-100, maximum 255)</param>
		/// <param name="stream">Stream where image will be written</param>
		public static void SaveImage(NImage image, int quality, Stream stream)
		{
			if (image == null)
			{
				throw new ArgumentNullException("image");
			}
			// The NStream wrapper is disposed after the save. Passing false to FromStream is
			// assumed to leave the caller's stream open.
			using (NStream nstream = NStream.FromStream(stream, false))
			{
				NResult.Check(JpegSaveImageToStream(image.Handle, quality, nstream.Handle));
				GC.KeepAlive(image);
			}
		}
		#endregion
	}
}
