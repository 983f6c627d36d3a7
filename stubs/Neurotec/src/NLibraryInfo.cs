// Stand-in for the fingerprint SDK's NLibraryInfo: the information a native library gives about
// itself. The native stand-ins give none (their GetInfo entry points are reached by no job).
using System.Runtime.InteropServices;

namespace Neurotec
{
	public delegate int NLibraryGetInfo(NLibraryInfo value);

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public sealed class NLibraryInfo
	{
		public static NLibraryInfo Retrieve(NLibraryGetInfo getInfo)
		{
			NLibraryInfo info = new NLibraryInfo();
			NResult.Check(getInfo(info));
			return info;
		}
	}
}
