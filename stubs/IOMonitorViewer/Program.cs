// STAND-IN: this program stands in for the separate IO Monitor Viewer that the Tracing IO Monitor
// launches (IOMonitorViewer.exe in the IO Libraries install folder). It prints the file it was
// given and how many TraceMessage records the file holds, or that it got no file.
namespace Agilent.TMFramework.Stubs.IOMonitorViewer
{
	using System;
	using System.Xml;

	public static class Program
	{
		public static int Main(string[] args)
		{
			if (args.Length == 0)
			{
				Console.WriteLine("IOMonitorViewer: no file");
				return 0;
			}
			// The monitor passes the path as one argument string, which may have been split at
			// its spaces.
			string file = String.Join(" ", args);
			XmlDocument doc = new XmlDocument();
			doc.Load(file);
			Console.WriteLine("IOMonitorViewer: " + file + ": " + doc.GetElementsByTagName("TraceMessage").Count + " TraceMessage records");
			return 0;
		}
	}
}
