using System;

namespace Neurotec.Biometrics
{
	#region Public delegates

	/// <summary>
	/// Represent the method that will handle the ScannerAdded and ScannerRemoved events of a FPScannerMan object.
	/// </summary>
	public delegate void FPScannerManScannerEventHandler(object sender, FPScannerManScannerEventArgs e);

	#endregion Public delegates

	/// <summary>
	/// Provides data for the ScannerAdded event and ScannerRemoved event of the FPScannerMan object.
	/// </summary>
	public class FPScannerManScannerEventArgs : EventArgs
	{
		/// <summary>
		/// For ScannerRemoved this is the wrapper already taken out of the manager's Scanners
		/// collection, so it can no longer be found there by ID or handle.
		/// </summary>
		FPScanner scanner;

		/// <summary>
		/// Initializes a new instance of the FPScannerManScannerEventArgs class.
		/// </summary>
		/// <param name="scanner">Related fingerprint scanner.</param>
		public FPScannerManScannerEventArgs(FPScanner scanner)
		{
			this.scanner = scanner;
		}

		/// <summary>
		/// Gets fingerprint scanner related to the event.
		/// </summary>
		public FPScanner Scanner { get { return scanner; } }
	}
}
