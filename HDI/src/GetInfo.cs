using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;

namespace HDI
{
	/// <summary>
	/// Facts about this computer's disks. MISInit makes the machine key from the serial number of
	/// the volume the program runs from.
	/// </summary>
	public class GetInfo
	{
		[DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		private static extern bool GetVolumeInformation(string lpRootPathName, StringBuilder lpVolumeNameBuffer, int nVolumeNameSize,
			out uint lpVolumeSerialNumber, out uint lpMaximumComponentLength, out uint lpFileSystemFlags,
			StringBuilder lpFileSystemNameBuffer, int nFileSystemNameSize);

		public GetInfo()
		{
		}

		/// <summary>
		/// The serial number (8 hex digits) of the volume of a drive letter, e.g. "C". Throws where
		/// the system has no volume serial numbers (anything but Windows) or the drive has none.
		/// </summary>
		public string GetVolumeSerial(string sDrive)
		{
			if (Environment.OSVersion.Platform != PlatformID.Win32NT)
				throw new PlatformNotSupportedException("This system has no volume serial numbers.");

			uint iSerial, iMaxLength, iFlags;
			if (!GetVolumeInformation(sDrive.Substring(0, 1) + ":\\", null, 0, out iSerial, out iMaxLength, out iFlags, null, 0))
				throw new Win32Exception(Marshal.GetLastWin32Error());

			return iSerial.ToString("X8");
		}
	}
}
