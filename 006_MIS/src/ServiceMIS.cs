using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace MIS
{
	/// <summary>
	/// Network sign-in server, started by MISInit when the MakeServer option is on. It listens on
	/// the address and port of the Options row; each line a client sends is a member ID, handed to
	/// frmMain.SignFromNetwork (which queues the sign-in on the UI thread). frmMain stops it
	/// through myListener when it closes.
	/// </summary>
	public class ServiceMIS
	{
		private frmMain MAINFORM;
		public TcpListener myListener;
		private Thread ListenThread;

		public ServiceMIS(frmMain mainform, string sIPAddress, int iPort)
		{
			MAINFORM = mainform;

			myListener = new TcpListener(IPAddress.Parse(sIPAddress.Trim()), iPort);
			myListener.Start();

			ListenThread = new Thread(new ThreadStart(StartListen));
			ListenThread.IsBackground = true;
			ListenThread.Start();
		}

		/// <summary>
		/// Accepts clients until the listener is stopped; each client is read on its own thread.
		/// </summary>
		private void StartListen()
		{
			while (true)
			{
				TcpClient client;
				try
				{
					client = myListener.AcceptTcpClient();
				}
				catch (SocketException)
				{
					// Stop() ends the wait with an exception: the server is closing.
					return;
				}
				catch (ObjectDisposedException)
				{
					return;
				}

				Thread clientThread = new Thread(new ParameterizedThreadStart(ReadClient));
				clientThread.IsBackground = true;
				clientThread.Start(client);
			}
		}

		private void ReadClient(object oClient)
		{
			TcpClient client = (TcpClient)oClient;
			try
			{
				using (StreamReader reader = new StreamReader(client.GetStream(), Encoding.ASCII))
				{
					string sLine;
					while ((sLine = reader.ReadLine()) != null)
					{
						string sMemberID = sLine.Trim();
						if (sMemberID != "")
							MAINFORM.SignFromNetwork(sMemberID);
					}
				}
			}
			catch (IOException)
			{
				// The client went away in the middle of a line.
			}
			finally
			{
				client.Close();
			}
		}
	}
}
