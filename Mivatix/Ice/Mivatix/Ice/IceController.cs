/*
 * Wraps a Thrift client that talks binary protocol to a service on localhost port 9090, offering
 * remote-support session control, file-transfer calls and status values refreshed by polling.
 * Connect opens the socket, pings, and starts a background thread that refreshes the cached
 * service and remote-support status about once a second, and the status properties read those
 * cached values. From then on, every call on the shared client takes lock(client), so the poller
 * and other callers never interleave requests on the one transport. Results and failures reach
 * callers only through OnDiagnosticMessageReceived. Disconnect just clears a flag, and the poller
 * closes the transport.
 */
namespace Mivatix.Ice
{
	using Thrift;
	using System;
	using System.Collections.Generic;
	using System.IO;
	using Thrift.Protocol;
	using Thrift.Transport;
	
	public class IceController 
	{
		/// <summary>
		/// Raised for each message produced by any of the IceController methods
		/// </summary>
		public event MessageEventHandler OnDiagnosticMessageReceived;
		public delegate void MessageEventHandler(bool failure, string message);

		private readonly TTransport transport;
		private readonly global::Ice.Client client;
		private string fileId;
		/// <summary>
		/// Loop flag for the poller. ReqThread sets it on start, and it is cleared by Disconnect or
		/// by a failed poll.
		/// </summary>
		private bool connected = false;
		private int serviceStatus = 0;
		/// <summary>
		/// Starts as an empty status and is replaced wholesale by each poll, so the properties
		/// below never see a null object.
		/// </summary>
		private stRemoteSupportStatus remoteSupportStatus = new stRemoteSupportStatus();
		private System.Threading.Thread reqThread;

		public IceController()
		{
			transport = new TSocket("localhost", 9090);
			TProtocol protocol = new TBinaryProtocol(transport);
			client = new global::Ice.Client(protocol);	
		}
		
		/// <summary>
		/// Opens the socket, checks the service with ping, then starts the poller. Any exception is
		/// reported through the event, and the return value is whether the socket ended up open.
		/// </summary>
		public bool Connect()
		{
			try
            {
                transport.Open();

                client.ping();

				reqThread = new System.Threading.Thread(new System.Threading.ThreadStart(ReqThread));
				// A background thread does not keep the process alive after the foreground threads
				// end.
				reqThread.IsBackground = true;
				reqThread.Priority = System.Threading.ThreadPriority.BelowNormal;
				reqThread.Start();
            }
            catch (Exception exc)
            {
				if (OnDiagnosticMessageReceived != null)
					OnDiagnosticMessageReceived(true, "Failed to connect to ice client!" + Environment.NewLine + exc.StackTrace);
            }

			return transport.IsOpen;
		}

		public bool IsConnected
		{
			get { return transport.IsOpen; }
		}

		/// <summary>
		/// The transport is not closed here. The poller notices the cleared flag after its current
		/// sleep and closes it, so IsConnected can stay true for up to about a second afterwards.
		/// </summary>
		public void Disconnect()
		{
			if (transport.IsOpen == false)
            {
                return;
            }

			connected = false;

			if (OnDiagnosticMessageReceived != null)
				OnDiagnosticMessageReceived(false, "Disconnected from ice client!");
		}

		public void RequestRemoteSupport(int width, int height)
		{           
			if (!IsConnected) 
			{
				return;
			}
			else
			{
				try
				{
					int ret;
					lock (client) ret = client.requestRemoteSupport(width, height);
					if (OnDiagnosticMessageReceived != null)
					    OnDiagnosticMessageReceived(false, string.Format("icc.requestRemoteSupport({0}, {1}) = {2}", width, height, ret));
				}
				catch (Exception)
				{
					if (OnDiagnosticMessageReceived != null)
					    OnDiagnosticMessageReceived(true, "Failed to request session.");
				}
			}
		}

		public void StopRemoteSupport()
		{           
			if (!IsConnected) 
			{
				return;
			}
			else
			{
				try
				{
					int ret;
					lock (client) ret = client.stopRemoteSupport();
					if (OnDiagnosticMessageReceived != null)
					    OnDiagnosticMessageReceived(false, string.Format("icc.stopRemoteSupport() = {0}", ret));
				}
				catch (Exception)
				{
					if (OnDiagnosticMessageReceived != null)
					    OnDiagnosticMessageReceived(true, "Failed to stop session.");
				}
			}
		}

		public int Status
		{
			get { return serviceStatus; }
		}

		public string SessionId
		{
			get { return remoteSupportStatus.Session_id; }
		}

		public string Code
		{
			get { return remoteSupportStatus.Code; }
		}
		
		public eRemoteSupportState State
		{
			get { return remoteSupportStatus.State; }
		}

		/// <summary>
		/// Joins viewer names with ", " and then removes the trailing separator. For viewers A and
		/// B, "A, B, " becomes "A, B". A null or empty list gives "-".
		/// </summary>
		public string Viewers
		{
			get 
			{ 
				string viewers = "";
				if(remoteSupportStatus.SViewers != null)
				{
					foreach(stRemoteSupportViewers viewer in remoteSupportStatus.SViewers)
					{
						viewers += viewer.SName;
						viewers += ", ";
					}
				}
				viewers = (viewers.Length == 0 ? "-" : viewers.Remove(viewers.Length - 2));
				return viewers;
			}
		}
		
		/// <summary>
		/// Queries the id stored by the most recent UploadFile. Before any upload, fileId is still
		/// null.
		/// </summary>
		public void GetFTStatus()
		{           
			if (!IsConnected) 
			{
				return;
			}
			else
			{
				try
				{
					stFileTransferStatus status;
					lock (client) status = client.FT_GetStatus(fileId);
					if (OnDiagnosticMessageReceived != null)
					    OnDiagnosticMessageReceived(false, string.Format("icc.FT_GetStatus({0}) = {1}%, err:{2}, sts:{3}", fileId, status.PercentTransfered, status.Error, status.Status));
				}
				catch (Exception)
				{
					if (OnDiagnosticMessageReceived != null)
					    OnDiagnosticMessageReceived(true, "Failed to get FT status.");
				}
			}
		}

		public void GetRemoteFiles()
		{           
			if (!IsConnected) 
			{
				return;
			}
			else
			{
				try
				{
					List<stFileInfo> files;
					lock (client) files = client.FT_GetRemoteFileList();
					if (OnDiagnosticMessageReceived != null)
						OnDiagnosticMessageReceived(false, string.Format("icc.FT_GetRemoteFileList() = {0}", files.Count));
				}
				catch (Exception)
				{
					if (OnDiagnosticMessageReceived != null)
						OnDiagnosticMessageReceived(true, "Failed to get remote file list.");
				}
			}
		}

		/// <summary>
		/// Builds the transfer descriptor with a fresh GUID as its id, stores that id for
		/// GetFTStatus, and adds an MD5 of the file contents. It then uploads the file and
		/// acknowledges the result.
		/// </summary>
		public void UploadFile(System.IO.FileInfo file)
		{      
			if (!IsConnected) 
			{
				return;
			}

			try
            {
                stFileInfo fi1 = new stFileInfo();
                fi1.Name = file.Name;
                fi1.Path = file.FullName;
                fi1.Type = eFTType.ENGINEERING;
                fi1.Size = (int)file.Length;
                fi1.Id = Guid.NewGuid().ToString();

                stFileInfo fi = fi1;
                fileId = fi.Id;

                using (var md5 = System.Security.Cryptography.MD5.Create())
                {
                    using (var stream = File.OpenRead(file.FullName))
                    {
                        var hash = md5.ComputeHash(stream);
                        // BitConverter yields dash-separated uppercase pairs, so stripping the
                        // dashes and lowering gives a 32-character lowercase hex digest.
                        fi.Md5 = BitConverter.ToString(hash).Replace("-", "").ToLowerInvariant();
                    }
                }

				int ret;
				lock (client) ret = client.FT_UploadFile(fi);

				if(OnDiagnosticMessageReceived != null)
					OnDiagnosticMessageReceived(false, string.Format("FT_UploadFile() = {0}", ret));
				
                // A return of 0 from the upload is acknowledged as COMPLETE, and any other value
                // as CANCEL.
                lock (client) client.FT_Ack(fi.Id, ret == 0 ? eFTAckType.COMPLETE : eFTAckType.CANCEL);

				if(OnDiagnosticMessageReceived != null)
					OnDiagnosticMessageReceived(false, string.Format("FT_Ack() = {0}", ret));
				
            }
            catch (Exception exc)
            {
                if (OnDiagnosticMessageReceived != null)
                {
					OnDiagnosticMessageReceived(true, "Failed to upload file.");
					OnDiagnosticMessageReceived(true, exc.Message);
				}
            }

		}

		/// <summary>
		/// Polls status until the flag is cleared or a call throws, then closes the transport,
		/// which also makes IsConnected report false.
		/// </summary>
		private void ReqThread()
		{
			connected = true;
			while(connected)
			{
				try
				{
					// Polling shares the same client and transport with calls made from other
					// threads: each call takes the client's lock, as theirs do.
					lock (client) serviceStatus = client.status(0);
					lock (client) remoteSupportStatus = client.remoteSupportStatus();
					// The sleep runs outside the lock, so other threads get the client between
					// polls.
					System.Threading.Thread.Sleep(1000);

				}
				catch(Exception exc)
				{
					if(OnDiagnosticMessageReceived != null)
						OnDiagnosticMessageReceived(true, "Failed to request status. Bailing out!" + Environment.NewLine + exc.Message);
					// One failed poll ends polling for good. Polling only restarts through a new
					// Connect.
					connected = false;
				}
			}

			try
			{
				if(OnDiagnosticMessageReceived != null)
					OnDiagnosticMessageReceived(false, "icc: transport.Close()");
				transport.Close();
			}
			catch(TApplicationException exc)
			{
				if(OnDiagnosticMessageReceived != null)
					OnDiagnosticMessageReceived(true, "Failed to close icc transport channel!" + Environment.NewLine + exc.StackTrace);
			}
		}
	}
}
