namespace Reports
{
	using System;
	using System.Diagnostics;

	/// <summary>
	/// The receipt printer's cash drawer. The drawer hangs off the receipt printer and opens when
	/// the printer is sent the drawer-kick command (ESC p 0 25 250), which goes to the printer
	/// raw, through the system's print spooler (CUPS' lp).
	/// </summary>
	public class POSPrinter
	{
		private static readonly byte[] DrawerKick = { 27, 112, 0, 25, 250 };

		/// <summary>
		/// Opens the drawer of the named printer. A machine without a spooler has no drawer to
		/// open, and nothing happens.
		/// </summary>
		public static void CashRegisterOpen(string printerName)
		{
			ProcessStartInfo psi = new ProcessStartInfo("lp", "-s -o raw -d \"" + printerName.Replace("\"", "") + "\"");
			psi.UseShellExecute = false;
			psi.RedirectStandardInput = true;
			psi.RedirectStandardError = true;
			try
			{
				using (Process p = Process.Start(psi))
				{
					p.StandardInput.BaseStream.Write(DrawerKick, 0, DrawerKick.Length);
					p.StandardInput.Close();
					p.WaitForExit(10000);
				}
			}
			catch (System.ComponentModel.Win32Exception)
			{
				// No lp on this machine: there is no spooler to reach a drawer through.
			}
		}
	}
}
