// Stand-in for the fingerprint SDK's NResult: turns the result codes of the native stand-ins
// (stubs/Neurotec/native/nimage.h) into exceptions.
using System;
using System.IO;

namespace Neurotec
{
	public static class NResult
	{
		/// <summary>
		/// A result of zero or more is success (some calls return a length); a negative one throws.
		/// </summary>
		public static int Check(int result)
		{
			if (result >= 0) return result;
			switch (result)
			{
				case -2: throw new ArgumentNullException(null, "A required argument is null.");
				case -3: throw new ArgumentException("An argument is not valid.");
				case -4: throw new OutOfMemoryException();
				case -5: throw new IOException("The file could not be read or written.");
				case -6: throw new FormatException("The data is not in a supported format.");
				case -7: throw new InvalidOperationException("The operation is not valid in the current state.");
				default: throw new Exception(string.Format("The native call failed with result {0}.", result));
			}
		}
	}
}
