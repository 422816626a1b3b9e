namespace Agilent.TMFramework.InstrumentIO.Tracing
{
	using System;
	using System.Globalization;
	using System.Xml;

	/// <summary>
	/// The frame of a trace file: TraceSessionDump > TraceApp, Date, TraceList > records.
	/// </summary>
	public static class TraceDump
	{
		/// <summary>
		/// Writes everything before the first record.
		/// </summary>
		public static void WriteBegin(XmlTextWriter writer)
		{
			writer.Formatting = Formatting.Indented;
			writer.Indentation = 4;
			writer.WriteStartDocument();
			writer.WriteStartElement("TraceSessionDump");
			writer.WriteElementString("TraceApp", "IOMonitor");
			writer.WriteElementString("Date", DateTime.Now.ToString("dddd, MMMM dd, yyyy", CultureInfo.InvariantCulture));
			writer.WriteStartElement("TraceList");
		}

		/// <summary>
		/// Closes TraceList and TraceSessionDump, and the file.
		/// </summary>
		public static void WriteEndAndClose(XmlTextWriter writer)
		{
			writer.WriteEndElement();
			writer.WriteEndElement();
			writer.WriteEndDocument();
			writer.Close();
		}
	}
}
