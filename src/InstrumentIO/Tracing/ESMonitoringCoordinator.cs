namespace Agilent.TMFramework.InstrumentIO.Tracing
{
	using System;
	using System.Collections.Generic;
	using System.Net.Sockets;
	using System.Text;
	using System.Threading;

	/// <summary>
	/// Receives the trace records of the IO libraries from the trace event service. A reader
	/// keeps a subscription to the service and queues the records while collecting; the
	/// coordinator's thread raises MessageReceived for each one.
	/// </summary>
	public class ESMonitoringCoordinator
	{
		/// <summary>
		/// The sources the IO libraries trace under, in the order the options show them.
		/// </summary>
		public static readonly string[] KnownSources = { "VisaCom", "Agilent VISA", "Agilent SICL top", "Agilent SICL Bottom" };

		public event MessageReceivedEventHandler MessageReceived;

		/// <summary>
		/// Raised on the coordinator's thread when a live connection to the service drops.
		/// </summary>
		public event EventHandler ConnectionLost;

		private IOMonitorSettings m_settings;
		private Queue<IMessage> m_queue = new Queue<IMessage>();
		private ManualResetEvent m_appCloseReady = new ManualResetEvent(false);
		private AutoResetEvent m_queued = new AutoResetEvent(false);
		private Thread m_thread;
		private Socket m_socket;
		private volatile bool m_isCollecting;
		private volatile bool m_isExiting;
		private volatile bool m_isConnected;
		private bool m_flushWhenStopped = true;

		public ESMonitoringCoordinator(IOMonitorSettings settings)
		{
			m_settings = settings;
		}

		/// <summary>
		/// Whether a stop delivers the records still queued (true) or drops them.
		/// </summary>
		public bool FlushWhenStopped
		{
			get { return m_flushWhenStopped; }
			set { m_flushWhenStopped = value; }
		}

		public bool IsConnected
		{
			get { return m_isConnected; }
		}

		/// <summary>
		/// Set when the coordinator's thread has ended after AppExiting.
		/// </summary>
		public WaitHandle AppCloseReady
		{
			get { return m_appCloseReady; }
		}

		/// <summary>
		/// Adds each known source that the settings lack, displayed.
		/// </summary>
		public void AddMessageSourcesToSettings()
		{
			foreach (string source in KnownSources)
			{
				if (m_settings.Sources.Sources.FindBySource(source) == null)
				{
					m_settings.Sources.Sources.AddSourcesRow(source, true);
				}
			}
		}

		/// <summary>
		/// Starts the coordinator's thread, which raises MessageReceived, and the reader it
		/// starts, which keeps the subscription and queues the records.
		/// </summary>
		public void StartESMonitoringCoordinatorThread()
		{
			m_thread = new Thread(new ThreadStart(Run));
			m_thread.Name = "ESMonitoringCoordinator";
			m_thread.IsBackground = true;
			m_thread.Start();
		}

		/// <summary>
		/// Starts collecting; after AppExiting, once its thread has ended, the coordinator
		/// starts receiving anew, as when an exit was cancelled.
		/// </summary>
		public void StartMonitoring()
		{
			if (m_isExiting && m_appCloseReady.WaitOne(0, false))
			{
				m_isExiting = false;
				m_appCloseReady.Reset();
				StartESMonitoringCoordinatorThread();
			}
			lock (m_queue)
			{
				m_isCollecting = true;
			}
		}

		public void StopMonitoring()
		{
			lock (m_queue)
			{
				m_isCollecting = false;
				if (!m_flushWhenStopped)
				{
					m_queue.Clear();
				}
			}
		}

		/// <summary>
		/// Stops collecting, drops the queue and ends the thread; AppCloseReady is set then.
		/// </summary>
		public void AppExiting()
		{
			m_isExiting = true;
			lock (m_queue)
			{
				m_isCollecting = false;
				m_queue.Clear();
			}
			Socket socket = m_socket;
			if (socket != null)
			{
				socket.Close();
			}
			if (m_thread == null)
			{
				m_appCloseReady.Set();
			}
		}

		private void Run()
		{
			Thread reader = new Thread(new ThreadStart(Read));
			reader.Name = "ESMonitoringCoordinator reader";
			reader.IsBackground = true;
			reader.Start();
			try
			{
				while (!m_isExiting)
				{
					m_queued.WaitOne(200, false);
					Deliver();
				}
				reader.Join(2000);
			}
			finally
			{
				m_appCloseReady.Set();
			}
		}

		/// <summary>
		/// Keeps a subscription, retrying each second, and queues the records it brings.
		/// </summary>
		private void Read()
		{
			while (!m_isExiting)
			{
				try
				{
					m_socket = AgtTraceHelper.Connect().Client;
					m_socket.Send(Encoding.UTF8.GetBytes("SUBSCRIBE\n"));
				}
				catch (Exception)
				{
					Thread.Sleep(1000);
					continue;
				}
				m_isConnected = true;
				ReceiveRecords();
				m_isConnected = false;
				m_socket.Close();
				if (!m_isExiting && (ConnectionLost != null))
				{
					ConnectionLost(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Reads records, one a line, until the connection ends or the application exits.
		/// </summary>
		private void ReceiveRecords()
		{
			byte[] buffer = new byte[8192];
			List<byte> line = new List<byte>();
			try
			{
				int count;
				while ((count = m_socket.Receive(buffer)) > 0)
				{
					for (int i = 0; i < count; i++)
					{
						if (buffer[i] == (byte) '\n')
						{
							Receive(Encoding.UTF8.GetString(line.ToArray()));
							line.Clear();
						}
						else
						{
							line.Add(buffer[i]);
						}
					}
				}
			}
			catch (SocketException)
			{
				// The connection dropped.
			}
			catch (ObjectDisposedException)
			{
				// AppExiting closed the socket.
			}
		}

		private void Receive(string line)
		{
			IMessage message;
			try
			{
				message = TraceMessage.FromXml(line);
			}
			catch (Exception)
			{
				// A line that is no record is skipped.
				return;
			}
			lock (m_queue)
			{
				if (m_isCollecting)
				{
					m_queue.Enqueue(message);
					m_queued.Set();
				}
			}
		}

		private void Deliver()
		{
			while (!m_isExiting)
			{
				IMessage message;
				lock (m_queue)
				{
					if (m_queue.Count == 0)
					{
						return;
					}
					message = m_queue.Dequeue();
				}
				try
				{
					if (MessageReceived != null)
					{
						MessageReceived(this, new MessageReceivedEventArgs(message));
					}
				}
				catch (Exception)
				{
					// A form that closed meanwhile can no longer take the record.
					if (!m_isExiting)
					{
						throw;
					}
				}
			}
		}
	}
}
