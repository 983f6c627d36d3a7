/*
 * Wraps one native fingerprint scanner handle and turns the native library's unmanaged
 * notifications into .NET events. The constructor reads the scanner ID and registers four shared
 * static delegates for the handle. When the native side calls one of them, the static handler
 * walks every manager in FPScannerMan.scannerMans, looks up the FPScanner for that handle in each
 * manager's Scanners, and raises that instance's event. The event runs on the manager's
 * ISynchronizeInvoke target when InvokeRequired, and otherwise on the calling thread.
 * FPScannerMan.Dispose zeroes the handle through OnScannerManDisposed, after which Check makes
 * handle-based members throw ObjectDisposedException.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Neurotec.Images;
using System.Runtime.CompilerServices;

namespace Neurotec.Biometrics
{
	/// <summary>
	/// Represents the method that will handle the ImageScanned event of a FPScanner object.
	/// </summary>
	public delegate void FPScannerImageScannedEventHandler(object sender, FPScannerImageScannedEventArgs ea);

	/// <summary>
	/// Provides data for the ImageScanned event of the FPScanner object.
	/// </summary>
	public class FPScannerImageScannedEventArgs : EventArgs
	{
		/// <summary>
		/// Holds the wrapper built in OnImageScanned, which that method disposes once every handler
		/// has returned.
		/// </summary>
		private NGrayscaleImage image;

		public FPScannerImageScannedEventArgs(NGrayscaleImage image)
		{
			this.image = image;
		}

		/// <summary>
		/// Gets scanned grayscale image.
		/// </summary>
		public NGrayscaleImage Image { get { return image; } }
	}

	/// <summary>
	/// Represents a fingerprint scanner.
	/// </summary>
	public class FPScanner
	{
		#region Delegates

		/// <summary>
		/// Native signature shared by the capturing-changed, finger-placed and finger-removed
		/// notifications; pParam is always registered as IntPtr.Zero here.
		/// </summary>
		delegate void FPScannerCallback(IntPtr hScanner, IntPtr pParam);

		delegate void FPScannerImageScannedCallback(IntPtr hScanner, IntPtr hImage, IntPtr pParam);

		/// <summary>
		/// ISynchronizeInvoke.Invoke takes a Delegate plus an object[] of arguments, so the
		/// instance raisers are wrapped in these types for marshalling.
		/// </summary>
		delegate void EventDelegate(EventArgs ea);

		delegate void ImageScannedEventDelegate(FPScannerImageScannedEventArgs ea);

		#endregion Delegates

		#region Native methods

		/// <summary>
		/// The constructor calls this first with a null buffer and uses the return value as the
		/// buffer capacity, then calls it again to fill the buffer.
		/// </summary>
		[DllImport(FPScannerMan.DllName, EntryPoint = "FPScannerGetID", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
		static extern int FPScannerGetID(IntPtr hScanner, StringBuilder value);

		[DllImport(FPScannerMan.DllName, EntryPoint = "FPScannerIsCapturing", CallingConvention = CallingConvention.StdCall)]
		static extern int FPScannerIsCapturing(IntPtr hScanner, out bool value);

		[DllImport(FPScannerMan.DllName, EntryPoint = "FPScannerSetIsCapturingChangedCallback", CallingConvention = CallingConvention.StdCall)]
		static extern int FPScannerSetIsCapturingChangedCallback(IntPtr hScanner, FPScannerCallback pCallback, IntPtr pParam);

		[DllImport(FPScannerMan.DllName, EntryPoint = "FPScannerSetFingerPlacedCallback", CallingConvention = CallingConvention.StdCall)]
		static extern int FPScannerSetFingerPlacedCallback(IntPtr hScanner, FPScannerCallback pCallback, IntPtr pParam);

		[DllImport(FPScannerMan.DllName, EntryPoint = "FPScannerSetFingerRemovedCallback", CallingConvention = CallingConvention.StdCall)]
		static extern int FPScannerSetFingerRemovedCallback(IntPtr hScanner, FPScannerCallback pCallback, IntPtr pParam);

		[DllImport(FPScannerMan.DllName, EntryPoint = "FPScannerSetImageScannedCallback", CallingConvention = CallingConvention.StdCall)]
		static extern int FPScannerSetImageScannedCallback(IntPtr hScanner, FPScannerImageScannedCallback pCallback, IntPtr pParam);

		[DllImport(FPScannerMan.DllName, EntryPoint = "FPScannerStartCapturing", CallingConvention = CallingConvention.StdCall)]
		static extern int FPScannerStartCapturing(IntPtr hScanner);

		[DllImport(FPScannerMan.DllName, EntryPoint = "FPScannerStartCapturingForOneImage", CallingConvention = CallingConvention.StdCall)]
		static extern int FPScannerStartCapturingForOneImage(IntPtr hScanner);

		[DllImport(FPScannerMan.DllName, EntryPoint = "FPScannerStopCapturing", CallingConvention = CallingConvention.StdCall)]
		static extern int FPScannerStopCapturing(IntPtr hScanner);

		#endregion Native methods

		#region Static callbacks

		/// <summary>
		/// Kept in static fields so the delegates stay reachable for the whole process while native
		/// code holds function pointers to them; otherwise the garbage collector could collect
		/// them.
		/// </summary>
		static FPScannerCallback isCapturingChangedCallback;
		static FPScannerCallback fingerPlacedCallback;
		static FPScannerCallback fingerRemovedCallback;
		static FPScannerImageScannedCallback imageScannedCallback;

		/// <summary>
		/// Runs once per process, so every scanner registers the same four delegates and the static
		/// handlers can tell scanners apart only by hScanner.
		/// </summary>
		static FPScanner()
		{
			isCapturingChangedCallback = new FPScannerCallback(OnIsCapturingChanged);
			fingerPlacedCallback = new FPScannerCallback(OnFingerPlaced);
			fingerRemovedCallback = new FPScannerCallback(OnFingerRemoved);
			imageScannedCallback = new FPScannerImageScannedCallback(OnImageScanned);
		}

		static void OnIsCapturingChanged(IntPtr hScanner, IntPtr pParam)
		{
			EventArgs ea = EventArgs.Empty;
			// A device is wrapped separately in each live manager, so one native notification
			// raises the event once per manager.
			foreach (FPScannerMan curScannerMan in FPScannerMan.scannerMans)
			{
				FPScanner curScanner = curScannerMan.Scanners[hScanner];
				// With no sync target, or when already on its thread, the event is raised directly
				// on the thread that made the native callback.
				if (curScanner.synInvoke != null && curScanner.synInvoke.InvokeRequired)
					curScanner.synInvoke.Invoke((EventDelegate)curScanner.isCapturingChangedDelegate, new object[] { ea });
				else
					curScanner.OnIsCapturingChanged(ea);
			}
		}

		static void OnFingerPlaced(IntPtr hScanner, IntPtr pParam)
		{
			EventArgs ea = EventArgs.Empty;
			foreach (FPScannerMan curScannerMan in FPScannerMan.scannerMans)
			{
				FPScanner curScanner = curScannerMan.Scanners[hScanner];
				if (curScanner.synInvoke != null && curScanner.synInvoke.InvokeRequired)
					curScanner.synInvoke.Invoke((EventDelegate)curScanner.fingerPlacedDelegate, new object[] { ea });
				else
					curScanner.OnFingerPlaced(ea);
			}
		}

		static void OnFingerRemoved(IntPtr hScanner, IntPtr pParam)
		{
			EventArgs ea = EventArgs.Empty;
			foreach (FPScannerMan curScannerMan in FPScannerMan.scannerMans)
			{
				FPScanner curScanner = curScannerMan.Scanners[hScanner];
				if (curScanner.synInvoke != null && curScanner.synInvoke.InvokeRequired)
					curScanner.synInvoke.Invoke((EventDelegate)curScanner.fingerRemovedDelegate, new object[] { ea });
				else
					curScanner.OnFingerRemoved(ea);
			}
		}

		static void OnImageScanned(IntPtr hScanner, IntPtr hImage, IntPtr pParam)
		{
			// Every handler runs before the using block ends, because Invoke blocks until the
			// marshalled call returns. A handler that needs the image later must copy it, since
			// the wrapper is disposed here.
			using (NGrayscaleImage img = (NGrayscaleImage)NImage.FromHandle(hImage, false))
			{
				// A single args object, and so a single image wrapper, is shared by the handlers
				// of all managers.
				FPScannerImageScannedEventArgs ea = new FPScannerImageScannedEventArgs(img);
				foreach (FPScannerMan curScannerMan in FPScannerMan.scannerMans)
				{
					FPScanner curScanner = curScannerMan.Scanners[hScanner];
					if (curScanner.synInvoke != null && curScanner.synInvoke.InvokeRequired)
						curScanner.synInvoke.Invoke((ImageScannedEventDelegate)curScanner.imageScannedDelegate, new object[] { ea });
					else
						curScanner.OnImageScanned(ea);
				}
			}
		}

		#endregion

		private ISynchronizeInvoke synInvoke;
		/// <summary>
		/// A zero value marks the scanner as disposed; Check tests this value.
		/// </summary>
		private IntPtr handle;
		/// <summary>
		/// Read once in the constructor and cached, so ID keeps working after disposal.
		/// </summary>
		private string id;

		#region Initialization

		internal FPScanner(IntPtr handle, ISynchronizeInvoke synInvoke)
		{
			this.synInvoke = synInvoke;
			this.handle = handle;
			// Read ID length
			int idLength = FPScannerGetID(handle, null);
			NResult.Check(idLength);
			// Read ID
			StringBuilder sb = new StringBuilder(idLength);
			NResult.Check(FPScannerGetID(handle, sb));
			this.id = sb.ToString();

			// These delegates are bound to this instance and are what the static handlers pass to
			// synInvoke.Invoke.
			isCapturingChangedDelegate = new EventDelegate(OnIsCapturingChanged);
			fingerPlacedDelegate = new EventDelegate(OnFingerPlaced);
			fingerRemovedDelegate = new EventDelegate(OnFingerRemoved);
			imageScannedDelegate = new ImageScannedEventDelegate(OnImageScanned);

			// Because pParam is IntPtr.Zero, the static handlers receive only the native handle
			// and must find the matching instance by searching each manager's collection.
			FPScannerSetIsCapturingChangedCallback(handle, isCapturingChangedCallback, IntPtr.Zero);
			FPScannerSetFingerPlacedCallback(handle, fingerPlacedCallback, IntPtr.Zero);
			FPScannerSetFingerRemovedCallback(handle, fingerRemovedCallback, IntPtr.Zero);
			FPScannerSetImageScannedCallback(handle, imageScannedCallback, IntPtr.Zero);
		}

		#endregion

		private void Check()
		{
			if (handle == IntPtr.Zero)
				throw new ObjectDisposedException(null);
		}

		/// <summary>
		/// Called either directly from the static handler or through synInvoke.Invoke; it does
		/// nothing while no one is subscribed.
		/// </summary>
		void OnIsCapturingChanged(EventArgs ea)
		{
			if (isCapturingChanged != null)
				isCapturingChanged(this, ea);
		}

		void OnFingerPlaced(EventArgs ea)
		{
			if (fingerPlaced != null)
				fingerPlaced(this, ea);
		}

		void OnFingerRemoved(EventArgs ea)
		{
			if (fingerRemoved != null)
				fingerRemoved(this, ea);
		}

		void OnImageScanned(FPScannerImageScannedEventArgs ea)
		{
			if (imageScanned != null)
				imageScanned(this, ea);
		}

		#region Internal methods

		/// <summary>
		/// FPScannerMan.Dispose calls this for each scanner in its collection. Afterwards Handle,
		/// IsCapturing and the capture methods throw ObjectDisposedException, while ID and ToString
		/// still work.
		/// </summary>
		internal void OnScannerManDisposed()
		{
			handle = IntPtr.Zero;
		}

		#endregion

		#region Public overridable methods

		/// <summary>
		/// Returns the cached ID, so no native call is made and no disposal check is done.
		/// </summary>
		public override string ToString()
		{
			return ID;
		}
		#endregion

		#region Public methods

		/// <summary>
		/// Starts capturing.
		/// Allows application to capture fingerprint images.
		/// </summary>
		/// <exception cref='ObjectDisposedException'>
		/// When object is already disposed.
		/// </exception>
		public void StartCapturing()
		{
			Check();
			NResult.Check(FPScannerStartCapturing(handle));
		}

		/// <summary>
		/// Checks disposal, calls the native one-image capture entry point, and passes its status
		/// code to NResult.Check.
		/// </summary>
		public void StartCapturingForOneImage()
		{
			Check();
			NResult.Check(FPScannerStartCapturingForOneImage(handle));
		}

		/// <summary>
		/// Stops capturing.
		/// Blocks thread until all callbacks are finished executing.
		/// </summary>
		/// <exception cref='ObjectDisposedException'>
		/// When object is already disposed.
		/// </exception>
		public void StopCapturing()
		{
			Check();
			NResult.Check(FPScannerStopCapturing(handle));
		}

		#endregion

		#region Public properties

		public IntPtr Handle
		{
			get
			{
				Check();
				return handle;
			}
		}

		/// <summary>
		/// Gets the serial number of the fingerprint scanner.
		/// </summary>
		public string ID { get { return id; } }

		/// <summary>
		/// Indicates whether capturing is in process.
		/// </summary>
		public bool IsCapturing
		{
			// Asks the native library on every read instead of caching the value, so it reflects
			// the device's current state.
			get
			{
				Check();
				bool value;
				NResult.Check(FPScannerIsCapturing(handle, out value));
				return value;
			}
		}

		#endregion

		#region Events

		/// <summary>
		/// Backing fields for the custom event accessors below; the On* raisers read them.
		/// </summary>
		private EventHandler isCapturingChanged;
		private EventHandler fingerPlaced;
		private EventHandler fingerRemoved;
		private FPScannerImageScannedEventHandler imageScanned;

		/// <summary>
		/// Occurs when IsCapturing property is changed.
		/// </summary>
		public event EventHandler IsCapturingChanged
		{
			// Synchronized on an instance accessor locks this object, so concurrent subscribes and
			// unsubscribes on one scanner are serialized.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { isCapturingChanged += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { isCapturingChanged -= value; }
		}

		/// <summary>
		/// Bound to OnIsCapturingChanged in the constructor; the static handler passes it to Invoke
		/// when the event has to be marshalled.
		/// </summary>
		private EventDelegate isCapturingChangedDelegate;

		/// <summary>
		/// Occurs when a finger is placed on the fingerprint scanner.
		/// </summary>
		public event EventHandler FingerPlaced
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { fingerPlaced += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { fingerPlaced -= value; }
		}

		private EventDelegate fingerPlacedDelegate;

		/// <summary>
		/// Occurs when a finger is removed from the fingerprint scanner.
		/// </summary>
		public event EventHandler FingerRemoved
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { fingerRemoved += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { fingerRemoved -= value; }
		}

		private EventDelegate fingerRemovedDelegate;

		/// <summary>
		/// Occurs when an image is scanned from the fingerprint scanner.
		/// </summary>
		public event FPScannerImageScannedEventHandler ImageScanned
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { imageScanned += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { imageScanned -= value; }
		}

		/// <summary>
		/// Bound to OnImageScanned so the shared image args can be marshalled onto the sync
		/// target's thread.
		/// </summary>
		private ImageScannedEventDelegate imageScannedDelegate;

		#endregion Events

	}
}
