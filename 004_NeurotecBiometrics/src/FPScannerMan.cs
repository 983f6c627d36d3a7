using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Neurotec.Biometrics
{
	/// <summary>
	/// Manages fingerprint scanners.
	/// </summary>
	/// <remarks>
	/// When used by COM, Component Object Model support must be enabled for the application.
	/// </remarks>
	public sealed class FPScannerMan : IDisposable
	{
		/// <summary>
		/// Represents the name of the file containing the native library.
		/// </summary>
		public const string DllName = "FPScannerMan.dll";

		#region Delegates

		delegate void FPScannerManScannerCallback([MarshalAs(UnmanagedType.LPWStr)] string scannerID, IntPtr pParam);

		delegate void ScannerEventDelegate(FPScannerManScannerEventArgs ea);

		#endregion Delegates

		#region Native methods

		[DllImport(DllName, EntryPoint = "FPScannerManInitialize", CallingConvention = CallingConvention.StdCall)]
		static extern int FPScannerManInitialize();

		[DllImport(DllName, EntryPoint = "FPScannerManUninitialize", CallingConvention = CallingConvention.StdCall)]
		static extern void FPScannerManUninitialize();

		[DllImport(DllName, EntryPoint = "FPScannerManGetInfo", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
		static extern int FPScannerManGetInfo(NLibraryInfo value);

		[DllImport(DllName, EntryPoint = "FPScannerManIsRegistered", CallingConvention = CallingConvention.StdCall)]
		static extern bool FPScannerManIsRegistered();

		[DllImport(DllName, EntryPoint = "FPScannerManSetScannerAddedCallback", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
		static extern int FPScannerManSetScannerAddedCallback(FPScannerManScannerCallback pCallback, IntPtr pParam);

		[DllImport(DllName, EntryPoint = "FPScannerManSetScannerRemovedCallback", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
		static extern int FPScannerManSetScannerRemovedCallback(FPScannerManScannerCallback pCallback, IntPtr pParam);

		#endregion Native methods

		/// <summary>
		/// Held in static fields so the delegates stay reachable for as long as native code may
		/// call through them; one pair serves every instance.
		/// </summary>
		static FPScannerManScannerCallback scannerAddedCallback;
		static FPScannerManScannerCallback scannerRemovedCallback;
		/// <summary>
		/// Every undisposed manager, added at the end of the constructor and removed first in
		/// Dispose. Native callbacks fan out to each entry.
		/// </summary>
		internal static ArrayList scannerMans;

		static FPScannerMan()
		{
			scannerMans = new System.Collections.ArrayList();
			scannerAddedCallback = new FPScannerManScannerCallback(OnScannerAdded);
			scannerRemovedCallback = new FPScannerManScannerCallback(OnScannerRemoved);
		}

		/// <summary>
		/// Two passes: every manager adds its own wrapper for the new ID before any handler runs,
		/// so a handler sees the scanner in all managers' collections.
		/// </summary>
		static void OnScannerAdded(string scannerID, IntPtr pParam)
		{
			int count = scannerMans.Count;
			FPScanner[] scanners = new FPScanner[count];
			for (int i = 0; i != count; i++)
			{
				scanners[i] = ((FPScannerMan)scannerMans[i]).Scanners.Add(scannerID);
			}
			for (int i = 0; i != count; i++)
			{
				FPScannerMan curScannerMan = (FPScannerMan)scannerMans[i];
				FPScannerManScannerEventArgs ea = new FPScannerManScannerEventArgs(scanners[i]);
				// ISynchronizeInvoke.Invoke is synchronous, so the native callback thread waits
				// until the handler has run on the target thread.
				if (curScannerMan.synInvoke != null && curScannerMan.synInvoke.InvokeRequired)
					curScannerMan.synInvoke.Invoke(curScannerMan.scannerAddedDelegate, new object[] { ea });
				else
					curScannerMan.OnScannerAdded(ea);
			}
		}

		/// <summary>
		/// Same two-pass order as for adding: the scanner is gone from every collection before any
		/// ScannerRemoved handler runs.
		/// </summary>
		static void OnScannerRemoved(string scannerID, IntPtr pParam)
		{
			int count = scannerMans.Count;
			FPScanner[] scanners = new FPScanner[count];
			// Find scanners in each scanner man
			for (int i = 0; i != count; i++)
			{
				// Remove scanners from scanner mans
				scanners[i] = ((FPScannerMan)scannerMans[i]).Scanners.Remove(scannerID);
			}
			for (int i = 0; i != count; i++)
			{
				// Call events
				FPScannerMan curScannerMan = (FPScannerMan)scannerMans[i];
				FPScannerManScannerEventArgs ea = new FPScannerManScannerEventArgs(scanners[i]);
				if (curScannerMan.synInvoke != null && curScannerMan.synInvoke.InvokeRequired)
					curScannerMan.synInvoke.Invoke(curScannerMan.scannerRemovedDelegate, new object[] { ea });
				else
					curScannerMan.OnScannerRemoved(ea);
			}
		}

		#region Public static methods

		/// <summary>
		/// Gets information about the Neurotec's Fingerprint Scanner Manager library.
		/// </summary>
		/// <returns>An NLibraryInfo object that contains library information.</returns>
		public static NLibraryInfo GetInfo()
		{
			return NLibraryInfo.Retrieve(new NLibraryGetInfo(FPScannerManGetInfo));
		}

		#endregion

		#region Public static properties

		/// <summary>
		/// Gets a value indicating whether the Neurotec's Fingerprint Scanner Manager has been registered.
		/// </summary>
		/// <value>
		/// <b>true</b> if the Neurotec's Fingerprint Scanner Manager has been registered; <b>false</b>if otherwise.
		/// </value>
		public static bool IsRegistered
		{
			get
			{
				return FPScannerManIsRegistered();
			}
		}

		#endregion

		private ISynchronizeInvoke synInvoke;
		private FPScannerCollection scanners;
		private bool disposed;
		/// <summary>
		/// Invoke takes a Delegate, so the instance handlers are wrapped once here and reused for
		/// every event.
		/// </summary>
		ScannerEventDelegate scannerAddedDelegate;
		ScannerEventDelegate scannerRemovedDelegate;
		private FPScannerManScannerEventHandler scannerAdded;
		private FPScannerManScannerEventHandler scannerRemoved;

		#region Initialization

		/// <summary>
		/// Initializes a new instance of the FPScannerMan.
		/// </summary>
		public FPScannerMan(ISynchronizeInvoke synInvoke)
		{
			// One native initialize per manager, paired with the single uninitialize in Dispose.
			NResult.Check(FPScannerManInitialize());
			FPScannerManSetScannerAddedCallback(scannerAddedCallback, IntPtr.Zero);
			FPScannerManSetScannerRemovedCallback(scannerRemovedCallback, IntPtr.Zero);
			this.synInvoke = synInvoke;
			disposed = false;
			this.scannerAddedDelegate = new ScannerEventDelegate(OnScannerAdded);
			this.scannerRemovedDelegate = new ScannerEventDelegate(OnScannerRemoved);
			// Built only after synInvoke is stored: the collection gives owner.synInvoke to each
			// scanner it wraps, so a later assignment would leave them with null.
			scanners = new FPScannerCollection(this);
			// Listed last, so the static callbacks never reach a half-built instance.
			scannerMans.Add(this);
		}

		/// <summary>
		/// Disposes a FPScannerMan object by calling Dispose().
		/// </summary>
		~FPScannerMan()
		{
			Dispose();
		}

		void OnScannerAdded(FPScannerManScannerEventArgs ea)
		{
			if (scannerAdded != null)
				scannerAdded(this, ea);
		}

		void OnScannerRemoved(FPScannerManScannerEventArgs ea)
		{
			if (scannerRemoved != null)
				scannerRemoved(this, ea);
		}

		#endregion

		/// <summary>
		/// Gets a collection containing the fingerprint scanners.
		/// </summary>
		/// <exception cref='ObjectDisposedException'>
		/// Is raised when a member is called after FPScannerMan is disposed.
		/// </exception>
		public FPScannerCollection Scanners
		{
			get
			{
				if (disposed)
					throw new ObjectDisposedException(null);
				return scanners;
			}
		}

		/// <summary>
		/// Occurs when scanner is added.
		/// </summary>
		public event FPScannerManScannerEventHandler ScannerAdded
		{
			// Synchronized locks on this instance, so concurrent subscriptions from different
			// threads don't lose handlers.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { scannerAdded += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { scannerAdded -= value; }
		}

		/// <summary>
		/// Occurs when scanner is removed.
		/// </summary>
		public event FPScannerManScannerEventHandler ScannerRemoved
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { scannerRemoved += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { scannerRemoved -= value; }
		}

		/// <summary>
		/// Releases all resources used by the FPScannerMan.
		/// </summary>
		public void Dispose()
		{
			// Order matters: unlisting first stops native callbacks from routing to this manager,
			// zeroing each scanner's handle then makes its members throw ObjectDisposedException,
			// and only then is the native library uninitialized. The flag makes repeated calls do
			// nothing.
			if (!disposed)
			{
				scannerMans.Remove(this);
				if (scanners != null)
				{
					int count = scanners.Count;
					for (int i = 0; i != count; i++)
					{
						scanners[i].OnScannerManDisposed();
					}
				}
				FPScannerManUninitialize();
				disposed = true;
			}
		}

		/// <summary>
		/// Contains a collection of FPScanner objects.
		/// </summary>
		public sealed class FPScannerCollection : System.Collections.ReadOnlyCollectionBase
		{
			#region Native methods

			[DllImport(DllName, EntryPoint = "FPScannerManGetScannerCount", CallingConvention = CallingConvention.StdCall)]
			static extern int FPScannerManGetScannerCount(out int value);

			[DllImport(DllName, EntryPoint = "FPScannerManGetScanner", CallingConvention = CallingConvention.StdCall)]
			static extern int FPScannerManGetScanner(int index, out IntPtr value);

			[DllImport(DllName, EntryPoint = "FPScannerManGetScannerByID", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
			static extern int FPScannerManGetScannerByID(string id, out IntPtr value);

			#endregion Native methods

			FPScannerMan owner;

			/// <summary>
			/// Snapshot of the scanners present at creation; later changes arrive only through Add
			/// and Remove from the native callbacks.
			/// </summary>
			internal FPScannerCollection(FPScannerMan owner)
			{
				// this must be provided on creation
				this.owner = owner;

				// initially populate collection with all scanners
				int count;
				NResult.Check(FPScannerManGetScannerCount(out count));
				for (int i = 0; i != count; i++)
				{
					IntPtr scanner;
					NResult.Check(FPScannerManGetScanner(i, out scanner));
					// Each manager wraps the same native handle in its own FPScanner, so one
					// device has one wrapper per manager.
					InnerList.Add(new FPScanner(scanner, owner.synInvoke));
				}
			}

			internal FPScanner Add(string id)
			{
				lock (InnerList.SyncRoot)
				{
					IntPtr scannerHandle;
					NResult.Check(FPScannerManGetScannerByID(id, out scannerHandle));
					FPScanner scanner = new FPScanner(scannerHandle, owner.synInvoke);
					InnerList.Add(scanner);
					return scanner;
				}
			}

			internal FPScanner Remove(string id)
			{
				lock (InnerList.SyncRoot)
				{
					// If no scanner has this ID, IndexOf returns -1 and the indexer throws
					// ArgumentOutOfRangeException.
					int index = IndexOf(id);
					FPScanner scanner = (FPScanner)InnerList[index];
					InnerList.RemoveAt(index);
					return scanner;
				}
			}

			/// <summary>
			/// Used by the handle indexer that the per-scanner static callbacks route through.
			/// Reading Handle throws ObjectDisposedException once the owning manager is disposed.
			/// </summary>
			internal int IndexOf(IntPtr handle)
			{
				int count = InnerList.Count;
				for (int i = 0; i != count; i++)
				{
					if (((FPScanner)InnerList[i]).Handle == handle)
						return i;
				}
				return -1;
			}

			/// <summary>
			/// Gets the element with the specified handle.
			/// </summary>
			/// <param name="handle">Handle of the element to get.</param>
			/// <returns>The element with the specified handle, if exists; otherwise, null.</returns>
			public FPScanner this[IntPtr handle]
			{
				get
				{
					int index = IndexOf(handle);
					if (index != -1)
						return (FPScanner)InnerList[index];
					return null;
				}
			}

			/// <summary>
			/// Searches for the first occurrence of the specified scanner id in the System.Collections.ArrayList.
			/// </summary>
			/// <param name="id">Scanner serial number to find in the System.Collections.ArrayList.</param>
			/// <returns>The zero-based index of the first occurrence of id in the System.Collections.ArrayList, if found; otherwise, –1</returns>
			public int IndexOf(string id)
			{
				int count = InnerList.Count;
				for (int i = 0; i != count; i++)
				{
					if (((FPScanner)InnerList[i]).ID == id)
						return i;
				}
				return -1;
			}

			/// <summary>
			/// Gets the element with the specified key.
			/// </summary>
			/// <param name="index">The zero-based index of element to get.</param>
			/// <returns>The element with the specified index.</returns>
			/// <exception cref='ArgumentOutOfRangeException'>
			/// Is raised when index is less than zero.
			/// -or-
			/// index is equal to or greater than System.Collections.ArrayList.Count.
			///</exception>
			public FPScanner this[int index] { get { return (FPScanner)InnerList[index]; } }

			/// <summary>
			/// Gets the element with the specified id.
			/// </summary>
			/// <param name="id">Scanner serial number of the element to get.</param>
			/// <returns>The element with the specified id, if exists; otherwise, null.</returns>
			public FPScanner this[string id]
			{
				get
				{
					int index = IndexOf(id);
					if (index != -1)
						return (FPScanner)InnerList[index];
					return null;
				}
			}
		}
	}
}
