/*
 * Holds the native library name used by every DllImport in these files, along with static helpers.
 * The helpers retrieve library info, build file-dialog filter strings from the readable or
 * writable entries of NImageFormat.Formats, and get a native grayscale colour wrapper for an
 * image. The class cannot be instantiated.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Neurotec.Images
{
	public sealed class NImages
	{
		#region Public fields

		public const string DllName = "NImages.dll";

		#endregion

		#region Public static methods

		public static NLibraryInfo GetInfo()
		{
			return NLibraryInfo.Retrieve(NativeMethods.NImagesGetInfo);
		}

		/// <summary>
		/// Joins the FileFilter of every readable format with ';', e.g. filters *.a and *.b give
		/// "*.a;*.b".
		/// </summary>
		public static string GetOpenFileFilter()
		{
			StringBuilder sb = new StringBuilder();
			foreach (NImageFormat imageFormat in NImageFormat.Formats)
			{
				if (imageFormat.CanRead)
				{
					if (sb.Length != 0)
					{
						sb.Append(';');
					}
					sb.Append(imageFormat.FileFilter);
				}
			}
			return sb.ToString();
		}

		public static string GetSaveFileFilter()
		{
			StringBuilder sb = new StringBuilder();
			foreach (NImageFormat imageFormat in NImageFormat.Formats)
			{
				if (imageFormat.CanWrite)
				{
					if (sb.Length != 0)
					{
						sb.Append(';');
					}
					sb.Append(imageFormat.FileFilter);
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// Builds pairs in the Windows file dialog "description|pattern" format: an optional
		/// combined entry, one pair per readable format, and optionally an all-files pair. For a
		/// format named X with filter *.x, the pair is "X Files (*.x)|*.x".
		/// </summary>
		public static string GetOpenFileFilterString(bool addAllImage, bool addAllFiles)
		{
			StringBuilder sb = new StringBuilder();
			if (addAllImage)
			{
				sb.AppendFormat("All Image Files ({0})|{0}", GetOpenFileFilter());
			}
			foreach (NImageFormat imageFormat in NImageFormat.Formats)
			{
				if (imageFormat.CanRead)
				{
					if (sb.Length != 0)
					{
						sb.Append('|');
					}
					sb.AppendFormat("{0} Files ({1})|{1}", imageFormat.Name, imageFormat.FileFilter);
				}
			}
			if (addAllFiles)
			{
				sb.Append("|All Files (*.*)|*.*");
			}
			return sb.ToString();
		}

		/// <summary>
		/// Same pair format as the open variant, but only for writable formats and without the
		/// combined or all-files entries.
		/// </summary>
		public static string GetSaveFileFilterString()
		{
			StringBuilder sb = new StringBuilder();
			foreach (NImageFormat imageFormat in NImageFormat.Formats)
			{
				if (imageFormat.CanWrite)
				{
					if (sb.Length != 0)
					{
						sb.Append('|');
					}
					string fileFilter = imageFormat.FileFilter;
					sb.AppendFormat("{0} Files ({1})|{1}", imageFormat.Name, fileFilter);
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// Passes the image handle and the two colours to native code, then turns the returned
		/// handle into a new NImage.
		/// </summary>
		public static NImage GetGrayscaleColorWrapper(NImage image, NRgb minColor, NRgb maxColor)
		{
			if (image == null) throw new ArgumentNullException("image");

			IntPtr hDstImage;
			NResult.Check(NativeMethods.NImagesGetGrayscaleColorWrapper(image.Handle, minColor, maxColor, out hDstImage));
			GC.KeepAlive(image);
			return NImage.FromHandle(hDstImage);
		}

		#endregion

		#region Private constructor

		/// <summary>
		/// Private, so the class is used only through its static members.
		/// </summary>
		private NImages()
		{

		}

		#endregion

		#region NativeMethods

		private static class NativeMethods
		{
			[DllImport(DllName, CharSet = CharSet.Unicode)]
			public static extern int NImagesGetInfo(NLibraryInfo value);

			[DllImport(DllName)]
			public static extern int NImagesGetGrayscaleColorWrapper(IntPtr hImage, NRgb minColor, NRgb maxColor, out IntPtr hDstImage);
		}

		#endregion
	}
}
