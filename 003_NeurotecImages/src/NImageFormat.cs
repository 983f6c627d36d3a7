using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Neurotec.IO;
using System.Text;

namespace Neurotec.Images
{
	/// <summary>
	/// Class for getting image formats from NImages library
	/// </summary>
	public class NImageFormat
	{
		/// <summary>
		/// Handles list of all format
		/// </summary>
		public static readonly ImageFormatCollection Formats;

		/// <summary>
		/// BMP image format
		/// </summary>
		public static readonly NImageFormat Bmp;
		/// <summary>
		/// Tiff image format
		/// </summary>
		public static readonly NImageFormat Tiff;
		/// <summary>
		/// Jpeg image format
		/// </summary>
		public static readonly NImageFormat Jpeg;
		/// <summary>
		/// Gif image format
		/// </summary>
		public static readonly NImageFormat Gif;
		/// <summary>
		/// PNG image format
		/// </summary>
		public static readonly NImageFormat Png;

		#region P/Invokes
		[System.Runtime.InteropServices.DllImport("NImages.dll")]
		private static extern int NImageFormatGetFormatCount(out int value);
		[System.Runtime.InteropServices.DllImport("NImages.dll")]
		private static extern int NImageFormatGetFormat(int index, out IntPtr value);
		[System.Runtime.InteropServices.DllImport("NImages.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int NImageFormatSelect(string fileName, FileAccess fileAccess, out IntPtr hImageFormat);
		[System.Runtime.InteropServices.DllImport("NImages.dll")]
		private static extern int NImageFormatGetBmp(out IntPtr value);
		[System.Runtime.InteropServices.DllImport("NImages.dll")]
		private static extern int NImageFormatGetTiff(out IntPtr value);
		[System.Runtime.InteropServices.DllImport("NImages.dll")]
		private static extern int NImageFormatGetJpeg(out IntPtr value);
		
		[System.Runtime.InteropServices.DllImport("NImages.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int NImageFormatLoadImageFromFile(IntPtr hImageFormat, string fileName, out IntPtr hImage);
		[System.Runtime.InteropServices.DllImport("NImages.dll")]
		private static extern int NImageFormatLoadImageFromMemory(IntPtr hImageFormat, IntPtr buffer, UIntPtr bufferLength, out IntPtr hImage);
		[System.Runtime.InteropServices.DllImport("NImages.dll")]
		private static extern int NImageFormatLoadImageFromStream(IntPtr hImageFormat, IntPtr hStream, out IntPtr hImage);

		[System.Runtime.InteropServices.DllImport("NImages.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int NImageFormatSaveImageToFile(IntPtr hImageFormat, IntPtr hImage, string fileName);
		[System.Runtime.InteropServices.DllImport("NImages.dll")]
		private static extern int NImageFormatSaveImageToMemory(IntPtr hImageFormat, IntPtr hImage, out IntPtr buffer, out UIntPtr bufferLength);
		[System.Runtime.InteropServices.DllImport("NImages.dll")]
		private static extern int NImageFormatSaveImageToStream(IntPtr hImageFormat, IntPtr hImage, IntPtr hStream);

		[System.Runtime.InteropServices.DllImport("NImages.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int NImageFormatGetName(IntPtr hImageFormat, StringBuilder value);
		[System.Runtime.InteropServices.DllImport("NImages.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int NImageFormatGetDefaultFileExtension(IntPtr hImageFormat, StringBuilder value);
		[System.Runtime.InteropServices.DllImport("NImages.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int NImageFormatGetFileFilter(IntPtr hImageFormat, StringBuilder value);
		[System.Runtime.InteropServices.DllImport("NImages.dll")]
		private static extern int NImageFormatCanRead(IntPtr hImageFormat, out bool value);
		[System.Runtime.InteropServices.DllImport("NImages.dll")]
		private static extern int NImageFormatCanWrite(IntPtr hImageFormat, out bool value);
		#endregion

		/// <summary>
		/// Collection of all image formats that are available from NImages library
		/// </summary>
		public sealed class ImageFormatCollection : IList
		{
			private ArrayList items;

			#region Constructors
			internal ImageFormatCollection()
			{
				items = new ArrayList();
			}
			#endregion

			#region Internal Methods
			internal void Add(NImageFormat value)
			{
				items.Add(value);
			}
			#endregion

			#region Public methods
			/// <summary>
			/// Get index of specific image format. Returns -1 if the specified image format is not found.
			/// </summary>
			/// <param name="value">Image format to search for</param>
			/// <returns>
			/// The zero-based index of the first occurrence of the specified Object in the ImageFormatCollection, if found; otherwise, -1.
			/// </returns>
			public int IndexOf(NImageFormat value)
			{
				return items.IndexOf(value);
			}
			#endregion

			#region IList Members
			/// <summary>
			/// Image format for specified index
			/// </summary>
			public NImageFormat this[int index]
			{
				get { return (NImageFormat)items[index]; }
			}

			int IList.Add(object value)
			{
				throw new NotSupportedException();
			}

			void IList.Clear()
			{
				throw new NotSupportedException();
			}

			bool IList.Contains(object value)
			{
				return items.Contains(value);
			}

			int IList.IndexOf(object value)
			{
				return items.IndexOf(value);
			}

			void IList.Insert(int index, object value)
			{
				throw new NotSupportedException();
			}

			bool IList.IsFixedSize
			{
				get { return true; }
			}

			bool IList.IsReadOnly
			{
				get { return true; }
			}

			void IList.Remove(object value)
			{
				throw new NotSupportedException();
			}

			void IList.RemoveAt(int index)
			{
				throw new NotSupportedException();
			}

			object IList.this[int index]
			{
				get { return items[index]; }
				set { throw new NotSupportedException(); }
			}
			#endregion

			#region ICollection Members
			void ICollection.CopyTo(Array array, int index)
			{
				items.CopyTo(array, index);
			}

			/// <summary>
			/// Gets the number of ImageFormat in the ImageFormatCollection
			/// </summary>
			public int Count
			{
				get { return items.Count; }
			}

			bool ICollection.IsSynchronized
			{
				get { return false; }
			}

			object ICollection.SyncRoot
			{
				get { return items; }
			}
			#endregion

			#region IEnumerable Members
			/// <summary>
			/// Returns an IEnumerator that iterates through the ImageFormatCollection
			/// </summary>
			public IEnumerator GetEnumerator()
			{
				return items.GetEnumerator();
			}
			#endregion
		}

		#region Static Methods

		/// <summary>
		/// Order matters: Bmp, Tiff, Gif, Jpeg and Png are added first, so Select checks the
		/// managed formats before any native one, and IndexOf gives these five the indexes 0 to 4.
		/// </summary>
		static NImageFormat()
		{
			Formats = new ImageFormatCollection();

			IntPtr hBmp;
			NResult.Check(NImageFormatGetBmp(out hBmp));
			Bmp = new NImageFormat(hBmp);
			Formats.Add(Bmp);
			IntPtr hTiff;
			NResult.Check(NImageFormatGetTiff(out hTiff));
			// Tiff keeps its native handle, so loading still goes through the library, but saving
			// goes through System.Drawing with ImageFormat.Tiff.
			Tiff = new NDotNetSaveImageFormat(ImageFormat.Tiff, hTiff);
			Formats.Add(Tiff);
			// Gif and Png have no native handle (IntPtr.Zero). Every member they use is
			// overridden, so the base class never passes a zero handle to the library for them.
			Gif = new NDotNetImageFormat(ImageFormat.Gif, "GIF", "gif", "*.gif", true, true);
			Formats.Add(Gif);
			IntPtr hJpeg;
			NResult.Check(NImageFormatGetJpeg(out hJpeg));
			Jpeg = new NImageFormat(hJpeg);
			Formats.Add(Jpeg);
			Png = new NDotNetImageFormat(ImageFormat.Png, "PNG", "png", "*.png", true, true);
			Formats.Add(Png);

			int count;
			NResult.Check(NImageFormatGetFormatCount(out count));
			for (int i = 0; i != count; i++)
			{
				IntPtr hImageFormat;
				NResult.Check(NImageFormatGetFormat(i, out hImageFormat));
				// Bmp, Tiff and Jpeg are already in Formats, so their native handles are skipped
				// here to keep each format listed once. Handles are compared by value, which holds
				// only while the library returns the same handle for a format each time.
				if (hImageFormat != hBmp && hImageFormat != hTiff && hImageFormat != hJpeg)
				{
					Formats.Add(new NImageFormat(hImageFormat));
				}
			}
		}

		/// <summary>
		/// Matches only the simple "*.ext" items of a semicolon-separated filter against the end of
		/// fileName, ignoring case. For example, "*.png;*.PNG" matches "a.Png" because ".png"
		/// equals the last 4 characters. Items with a second wildcard, or that do not start with
		/// '*', never match.
		/// </summary>
		private static bool FilterFileName(string fileName, string fileFilter)
		{
			int fileNameLength = fileName.Length;
			string[] filterItems = fileFilter.Split(';');
			foreach (string filterItem in filterItems)
			{
				int filterItemLength = filterItem.Length;
				// The comparison starts at index 1 to skip the '*'. The length check stops the
				// start index inside fileName from going negative when the name is shorter than
				// the extension.
				if (filterItemLength >= 1 && filterItem[0] == '*' && -1 == filterItem.IndexOfAny(new char[] { '*', '?' }, 1) &&
					filterItemLength - 1 <= fileNameLength && 0 == string.Compare(fileName, fileNameLength - (filterItemLength - 1), filterItem, 1, filterItemLength, true))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Selects image format depending on file extension and file access. Note, this method must be called once for creating or opening files and once
		/// for saving changes.
		/// </summary>
		/// <param name="fileName">Complete file path to select image format</param>
		/// <param name="fileAccess">
		/// A set of flags that specify additional characteristics of the file. You can specify an additional flags
		/// to gain additional file access.Valid FileAccess values are :
		/// FileAccess.Read for opening an existing file for reading
		/// FileAccess.Write for writing to an existing file
		/// FileAccess.ReadWrite for opening an existing file for reading and writing
		/// </param>
		/// <returns>Image format that could be used to load image from specific file or to save image to specific file</returns>
		public static NImageFormat Select(string fileName, FileAccess fileAccess)
		{
			if (fileName == null)
			{
				throw new ArgumentNullException("fileName");
			}
			// Only the Read (1) and Write (2) bits are allowed, and at least one must be set. A
			// value of 0, or any higher bit, is rejected before the native call sees it.
			if (0 != ((uint)fileAccess & 0xfffffffcU) || 0 == ((uint)fileAccess & (uint)FileAccess.ReadWrite))
			{
				throw new ArgumentException("Invalid fileAccess value", "fileAccess");
			}
			bool read = 0 != ((uint)fileAccess & (uint)FileAccess.Read);
			bool write = 0 != ((uint)fileAccess & (uint)FileAccess.Write);

			// Managed formats are tried first in Formats order. A Gif or Png entry must match the
			// filter and support every requested access.
			foreach (NImageFormat hFormat in Formats)
			{
				NDotNetImageFormat dotNetFormat = hFormat as NDotNetImageFormat;
				if (dotNetFormat != null)
				{
					if (read && !dotNetFormat.CanRead || write && !dotNetFormat.CanWrite || !FilterFileName(fileName, dotNetFormat.FileFilter))
						continue;
					return dotNetFormat;
				}
				else
				{
					// The save-only Tiff entry is chosen only when Read is not requested. For
					// reading, the native selection below handles Tiff files.
					NDotNetSaveImageFormat dotNetSaveFormat = hFormat as NDotNetSaveImageFormat;
					if (dotNetSaveFormat != null && !read && FilterFileName(fileName, dotNetSaveFormat.FileFilter))
					{
						return dotNetSaveFormat;
					}
				}
			}

			IntPtr hFormat2;
			NResult.Check(NImageFormatSelect(fileName, fileAccess, out hFormat2));
			// A zero handle from the library means no format fits the name and access, so null is
			// returned instead of throwing.
			if (hFormat2 == IntPtr.Zero)
				return null;
			// The native result is mapped back to the shared instance in Formats, so callers
			// always get one of the static objects and never a new wrapper.
			foreach (NImageFormat hFormat in Formats)
				if (hFormat.handle == hFormat2)
				{
					return hFormat;
				}
			throw new Exception("Selected image format is not one of available ones");
		}
		#endregion

		private IntPtr handle;

		/// <summary>
		/// Handle to image format object
		/// </summary>
		public IntPtr Handle
		{
			get { return handle; }
		}

		#region Constructors
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="handle">Handle of image format that was aquaried from NImages library</param>
		protected NImageFormat(IntPtr handle)
		{
			this.handle = handle;
		}
		#endregion

		#region Load methods
		/// <summary>
		/// Creates image from specified file
		/// </summary>
		/// <param name="fileName">Path to a file that contains image</param>
		/// <returns>Image object</returns>
		public virtual NImage LoadImage(string fileName)
		{
			IntPtr hImage;
			NResult.Check(NImageFormatLoadImageFromFile(handle, fileName, out hImage));
			return NImage.FromHandle(hImage);
		}
		/// <summary>
		/// Creates image from specified buffer
		/// </summary>
		/// <param name="buffer">Input buffer</param>
		/// <param name="bufferLength">Length of input buffer</param>
		/// <returns>Image object</returns>
		public virtual NImage LoadImage(IntPtr buffer, int bufferLength)
		{
			if (bufferLength < 0)
			{
				throw new ArgumentOutOfRangeException("bufferLength", "bufferLength is less than zero");
			}
			IntPtr hImage;
			NResult.Check(NImageFormatLoadImageFromMemory(handle, buffer, (UIntPtr)(uint)bufferLength, out hImage));
			return NImage.FromHandle(hImage);
		}
		/// <summary>
		/// Creates image from specified buffer
		/// </summary>
		/// <param name="buffer">Input buffer</param>
		/// <returns>Image object</returns>
		public virtual NImage LoadImage(byte[] buffer)
		{
			if (buffer == null)
				throw new ArgumentNullException("buffer");

			// The array is pinned so the garbage collector cannot move it while native code reads
			// through the raw pointer. It is unpinned in finally, even when loading throws.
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
		public virtual NImage LoadImage(Stream stream)
		{
			// Passing false to FromStream is assumed to leave the caller's stream open after
			// nstream is disposed.
			using (NStream nstream = NStream.FromStream(stream, false))
			{
				IntPtr hImage;
				NResult.Check(NImageFormatLoadImageFromStream(handle, nstream.Handle, out hImage));
				return NImage.FromHandle(hImage);
			}
		}
		#endregion

		#region Save methods
		/// <summary>
		/// Saves image to file
		/// </summary>
		/// <param name="image">Input image</param>
		/// <param name="fileName">Path to a file where image will be written</param>
		public virtual void SaveImage(NImage image, string fileName)
		{
			if (image == null)
			{
				throw new ArgumentNullException("image");
			}
			NResult.Check(NImageFormatSaveImageToFile(handle, image.Handle, fileName));
			// Keeps image reachable until the native call has returned, so a finalizer cannot
			// release image.Handle while it is still in use.
			GC.KeepAlive(image);
		}
		/// <summary>
		/// Saves image to buffer
		/// </summary>
		/// <param name="image">Input image</param>
		/// <returns>Buffer</returns>
		public virtual byte[] SaveImage(NImage image)
		{
			if (image == null)
			{
				throw new ArgumentNullException("image");
			}
			IntPtr ptr;
			UIntPtr size;
			// The native library allocates the output buffer. It is copied into a managed array
			// and then always released with NCore.Free, even when the copy throws.
			NResult.Check(NImageFormatSaveImageToMemory(handle, image.Handle, out ptr, out size));
			GC.KeepAlive(image);

			try
			{
				// The size is cast to int without a check, so a buffer of 2 GB or more would
				// produce a wrong length.
				return NCore.PtrToArray(ptr, (int)size.ToUInt32());
			}
			finally
			{
				NCore.Free(ptr);
			}
		}
		/// <summary>
		/// Saves image to specified stream
		/// </summary>
		/// <param name="image">Input image</param>
		/// <param name="stream">Stream where image will be written</param>
		public virtual void SaveImage(NImage image, Stream stream)
		{
			if (image == null)
			{
				throw new ArgumentNullException("image");
			}
			using (NStream nstream = NStream.FromStream(stream, false))
			{
				NResult.Check(NImageFormatSaveImageToStream(handle, image.Handle, nstream.Handle));
				GC.KeepAlive(image);
			}
		}
		#endregion

		#region Properties
		/// <summary>
		/// Image format name
		/// </summary>
		public virtual string Name
		{
			get
			{
				// Calling with a null builder returns the required length or a negative error
				// code. The second call fills a builder sized to that length. DefaultFileExtension
				// and FileFilter use the same two-step pattern.
				int length = NImageFormatGetName(handle, null);
				NResult.Check(length);
				StringBuilder builder = new StringBuilder(length);
				NResult.Check(NImageFormatGetName(handle, builder));
				return builder.ToString();
			}
		}

		/// <summary>
		/// Image format default file extension
		/// </summary>
		public virtual string DefaultFileExtension
		{
			get
			{
				int length = NImageFormatGetDefaultFileExtension(handle, null);
				NResult.Check(length);
				StringBuilder builder = new StringBuilder(length);
				NResult.Check(NImageFormatGetDefaultFileExtension(handle, builder));
				return builder.ToString();
			}
		}

		/// <summary>
		/// Image format file filter
		/// </summary>
		public virtual string FileFilter
		{
			get
			{
				int length = NImageFormatGetFileFilter(handle, null);
				NResult.Check(length);
				StringBuilder builder = new StringBuilder(length);
				NResult.Check(NImageFormatGetFileFilter(handle, builder));
				return builder.ToString();
			}
		}

		/// <summary>
		/// Whether format supports loading from file
		/// </summary>
		public virtual bool CanRead
		{
			get
			{
				bool value;
				NResult.Check(NImageFormatCanRead(handle, out value));
				return value;
			}
		}

		/// <summary>
		/// Whether format supports saving to file
		/// </summary>
		public virtual bool CanWrite
		{
			get
			{
				bool value;
				NResult.Check(NImageFormatCanWrite(handle, out value));
				return value;
			}
		}
		#endregion
	}
}
