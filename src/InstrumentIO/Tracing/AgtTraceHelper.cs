namespace Agilent.TMFramework.InstrumentIO.Tracing
{
	using System;
	using System.IO;
	using System.Net.Sockets;
	using System.Text;
	using System.Threading;
	using Agilent.TMFramework.Connectivity;

	/// <summary>
	/// The global tracing state of the IO libraries, as the trace event service holds it.
	/// </summary>
	public static class AgtTraceHelper
	{
		public enum Status
		{
			Success,
			Timeout,
			/// <summary>
			/// The trace event service could not be reached.
			/// </summary>
			NotConnected
		}

		/// <summary>
		/// True while tracing is enabled; false also when the service cannot be reached.
		/// </summary>
		public static bool GlobalEnabled
		{
			get
			{
				bool[] state = ReadState();
				return (state != null) && state[0];
			}
		}

		/// <summary>
		/// True while the trace records are set to go to the IO Monitor.
		/// </summary>
		public static bool LogToIoMonitor
		{
			get
			{
				bool[] state = ReadState();
				return (state != null) && state[1];
			}
		}

		/// <summary>
		/// Returns Success once tracing is enabled, else Timeout after milliseconds, or
		/// NotConnected after milliseconds when the service was not reached.
		/// </summary>
		public static Status WaitForTracingEnabled(uint milliseconds)
		{
			return WaitForState(true, milliseconds);
		}

		/// <summary>
		/// Returns Success once tracing is not enabled, else as WaitForTracingEnabled.
		/// </summary>
		public static Status WaitForTracingNotEnabled(uint milliseconds)
		{
			return WaitForState(false, milliseconds);
		}

		private static Status WaitForState(bool enabled, uint milliseconds)
		{
			DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
			Status status = Status.NotConnected;
			// The state is read once more at the end, so a change in the last pause is not missed
			// by a caller that reads the state again after a timeout.
			while (true)
			{
				bool[] state = ReadState();
				if (state != null)
				{
					if (state[0] == enabled)
					{
						return Status.Success;
					}
					status = Status.Timeout;
				}
				if (DateTime.Now >= end)
				{
					return status;
				}
				Thread.Sleep(100);
			}
		}

		/// <summary>
		/// Asks the service for its state: { enabled, logToIoMonitor }, or null when it cannot be
		/// reached.
		/// </summary>
		private static bool[] ReadState()
		{
			try
			{
				using (TcpClient client = Connect())
				{
					StreamWriter writer = new StreamWriter(client.GetStream(), new UTF8Encoding(false));
					writer.Write("STATE\n");
					writer.Flush();
					string[] answer = new StreamReader(client.GetStream()).ReadLine().Split(' ');
					return new bool[] { answer[0] == "1", answer[1] == "1" };
				}
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Opens a connection to the trace event service on this machine.
		/// </summary>
		internal static TcpClient Connect()
		{
			TcpClient client = new TcpClient();
			client.Connect("localhost", IoRegistry.EventServicePort);
			return client;
		}
	}
}
