// Stand-in for the fingerprint SDK's NStream: hands a .NET stream to native code as a handle
// (a GCHandle on the stream). No native stand-in reads streams: the stream entry points of the
// image formats are reached by no job.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Neurotec.IO
{
	public sealed class NStream : IDisposable
	{
		private GCHandle handle;
		private Stream stream;
		private bool ownsStream;

		private NStream(Stream stream, bool ownsStream)
		{
			this.stream = stream;
			this.ownsStream = ownsStream;
			handle = GCHandle.Alloc(stream);
		}

		/// <summary>
		/// With ownsStream false the caller's stream stays open when this wrapper is disposed.
		/// </summary>
		public static NStream FromStream(Stream stream, bool ownsStream)
		{
			if (stream == null) throw new ArgumentNullException("stream");
			return new NStream(stream, ownsStream);
		}

		public IntPtr Handle
		{
			get
			{
				if (!handle.IsAllocated) throw new ObjectDisposedException("NStream");
				return GCHandle.ToIntPtr(handle);
			}
		}

		public void Dispose()
		{
			if (handle.IsAllocated)
			{
				handle.Free();
				if (ownsStream) stream.Dispose();
			}
		}
	}
}
