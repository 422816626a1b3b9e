// STAND-IN: this program stands in for the trace event service of the instrument IO libraries,
// the host that the IO Monitor programs receive trace records from. It holds the global tracing
// state and relays every record it is sent to every subscriber, on localhost at the port that
// IoRegistry.EventServicePort gives. One command a line:
//   STATE                              -> "<enabled 0/1> <logToIoMonitor 0/1>"
//   ENABLE | ENABLE IOMONITOR | DISABLE -> "OK"
//   TRACE <record on one line>         -> "OK", and the record goes to every subscriber
//   SUBSCRIBE                          -> no answer; each record sent with TRACE arrives as a line
// Usage: TraceEventService [serve] | send FILE | enable [iomonitor] | disable
namespace Agilent.TMFramework.Stubs.TraceEventService
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Net;
	using System.Net.Sockets;
	using System.Text;
	using System.Threading;
	using System.Xml;
	using Agilent.TMFramework.Connectivity;

	public static class Program
	{
		private static bool m_enabled;
		private static bool m_logToIoMonitor;
		private static List<StreamWriter> m_subscribers = new List<StreamWriter>();

		public static int Main(string[] args)
		{
			string command = (args.Length == 0) ? "serve" : args[0].ToLowerInvariant();
			try
			{
				switch (command)
				{
					case "serve":
						Serve();
						return 0;
					case "send":
						Console.WriteLine("sent " + Send(args[1]) + " records");
						return 0;
					case "enable":
						Console.WriteLine(Command((args.Length > 1) ? "ENABLE IOMONITOR" : "ENABLE"));
						return 0;
					case "disable":
						Console.WriteLine(Command("DISABLE"));
						return 0;
				}
				Console.Error.WriteLine("usage: TraceEventService [serve] | send FILE | enable [iomonitor] | disable");
			}
			catch (Exception e)
			{
				Console.Error.WriteLine("TraceEventService: " + e.Message);
			}
			return 1;
		}

		private static void Serve()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, IoRegistry.EventServicePort);
			listener.Start();
			Console.WriteLine("trace event service on port " + IoRegistry.EventServicePort);
			while (true)
			{
				TcpClient client = listener.AcceptTcpClient();
				Thread thread = new Thread(delegate() { Talk(client); });
				thread.IsBackground = true;
				thread.Start();
			}
		}

		private static void Talk(TcpClient client)
		{
			StreamReader reader = new StreamReader(client.GetStream(), Encoding.UTF8);
			StreamWriter writer = new StreamWriter(client.GetStream(), new UTF8Encoding(false));
			writer.NewLine = "\n";
			writer.AutoFlush = true;
			try
			{
				string line;
				while ((line = reader.ReadLine()) != null)
				{
					lock (m_subscribers)
					{
						if (line == "STATE")
						{
							writer.WriteLine((m_enabled ? "1 " : "0 ") + (m_logToIoMonitor ? "1" : "0"));
						}
						else if (line == "ENABLE" || line == "ENABLE IOMONITOR")
						{
							m_enabled = true;
							m_logToIoMonitor = (line != "ENABLE");
							writer.WriteLine("OK");
						}
						else if (line == "DISABLE")
						{
							m_enabled = false;
							writer.WriteLine("OK");
						}
						else if (line.StartsWith("TRACE "))
						{
							foreach (StreamWriter subscriber in m_subscribers.ToArray())
							{
								try
								{
									subscriber.WriteLine(line.Substring(6));
								}
								catch (IOException)
								{
									m_subscribers.Remove(subscriber);
								}
							}
							writer.WriteLine("OK");
						}
						else if (line == "SUBSCRIBE")
						{
							m_subscribers.Add(writer);
						}
						else
						{
							writer.WriteLine("ERROR unknown command");
						}
					}
				}
			}
			catch (IOException)
			{
			}
			lock (m_subscribers)
			{
				m_subscribers.Remove(writer);
			}
			client.Close();
		}

		/// <summary>
		/// Sends each TraceMessage element of the file, stamping a missing TimeStamp with the
		/// current time, and returns how many were sent.
		/// </summary>
		private static int Send(string file)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(file);
			int count = 0;
			string lastStamp = String.Empty;
			using (TcpClient client = new TcpClient("localhost", IoRegistry.EventServicePort))
			{
				StreamReader reader = new StreamReader(client.GetStream(), Encoding.UTF8);
				StreamWriter writer = new StreamWriter(client.GetStream(), new UTF8Encoding(false));
				writer.NewLine = "\n";
				writer.AutoFlush = true;
				foreach (XmlElement record in doc.GetElementsByTagName("TraceMessage"))
				{
					if (!record.HasAttribute("TimeStamp"))
					{
						string stamp;
						// Two records must not share a TimeStamp, the record's key.
						while ((stamp = DateTime.Now.ToString("HH:mm:ss.ffffff")) == lastStamp)
						{
							Thread.Sleep(0);
						}
						lastStamp = stamp;
						record.SetAttribute("TimeStamp", stamp);
					}
					writer.WriteLine("TRACE " + record.OuterXml.Replace("\r", " ").Replace("\n", " "));
					reader.ReadLine();
					count++;
				}
			}
			return count;
		}

		private static string Command(string line)
		{
			using (TcpClient client = new TcpClient("localhost", IoRegistry.EventServicePort))
			{
				StreamWriter writer = new StreamWriter(client.GetStream(), new UTF8Encoding(false));
				writer.Write(line + "\n");
				writer.Flush();
				return new StreamReader(client.GetStream(), Encoding.UTF8).ReadLine();
			}
		}
	}
}
