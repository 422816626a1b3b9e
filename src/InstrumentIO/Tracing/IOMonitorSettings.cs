/*
 * Holds the monitor's preferences as public properties with defaults and persists them by
 * reflection. Save writes each property that has a setter as an attribute of one XML root element,
 * plus one Source element per option source, and Read maps those attributes back onto the
 * properties of the same name. Each CallingProgram gets its own file. Callers construct, call Read
 * to overlay saved values on the defaults, and call Save after changes.
 */
namespace Agilent.TMFramework.InstrumentIO.Tracing
{
	using System;
	using System.Globalization;
	using System.IO;
	using System.Reflection;
	using System.Xml;

	/// <summary>
	/// The programs that keep IO Monitor settings, each in a file of its own.
	/// </summary>
	public enum CallingProgram
	{
		Viewer
	}

	/// <summary>
	/// The IO Monitor's user preferences, kept in an XML file in the user's application data
	/// folder.
	/// </summary>
	public class IOMonitorSettings
	{
		private CallingProgram m_callingProgram;
		private OptionSources m_sources = new OptionSources();

		public IOMonitorSettings(CallingProgram callingProgram)
		{
			m_callingProgram = callingProgram;
			OptimizeSpeed = false;
			MainFormWidth = 800;
			MainFormHeight = 600;
			IgnoreEventsOnFullBuffer = false;
			MaxDisplayItems = 1000;
			LogFile = Path.Combine(Path.GetTempPath(), "IOMonitorLog.xml");
			// 10 × 1024 × 1024 bytes, that is 10 MB.
			MaxLogFileSize = 10485760;
			ConfirmClear = true;
			MainListViewHeight = 255;
			ParamDetailListViewWidth = 470;
			MainListViewColumnWidths = new int[] { 100, 86, 80, 80, 90, 100, 50, 80 };
			ParamDetailListViewColumnWidths = new int[] { 80, 80, 120 };
			BufferDetailListViewColumnWidths = new int[] { 70, 140, 80 };
		}

		public bool OptimizeSpeed { get; set; }
		public int MainFormWidth { get; set; }
		public int MainFormHeight { get; set; }
		public bool IgnoreEventsOnFullBuffer { get; set; }
		public int MaxDisplayItems { get; set; }
		public string LogFile { get; set; }
		/// <summary>
		/// In bytes.
		/// </summary>
		public long MaxLogFileSize { get; set; }
		public bool ConfirmClear { get; set; }
		public int MainListViewHeight { get; set; }
		public int ParamDetailListViewWidth { get; set; }
		public int[] MainListViewColumnWidths { get; set; }
		public int[] ParamDetailListViewColumnWidths { get; set; }
		public int[] BufferDetailListViewColumnWidths { get; set; }

		/// <summary>
		/// Has no setter, so Read and Save skip it as an attribute; its rows travel as Source
		/// elements instead.
		/// </summary>
		public OptionSources Sources
		{
			get { return m_sources; }
		}

		private string FileName
		{
			get
			{
				// For CallingProgram.Viewer the file name is IOMonitorViewerSettings.xml.
				return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
					"Agilent IO Libraries"), "IOMonitor" + m_callingProgram + "Settings.xml");
			}
		}

		/// <summary>
		/// Reads the saved settings. A missing or unreadable file leaves the defaults.
		/// </summary>
		public void Read()
		{
			if (!File.Exists(FileName))
			{
				return;
			}
			// Any failure ends reading at that point: properties and sources set before it keep
			// their new values, and the rest keep their defaults.
			try
			{
				XmlDocument doc = new XmlDocument();
				// With no resolver, external DTDs or entities that the file references are not
				// fetched.
				doc.XmlResolver = null;
				doc.Load(FileName);
				foreach (XmlAttribute attr in doc.DocumentElement.Attributes)
				{
					// Attributes that name no property, or a read-only one, are ignored.
					PropertyInfo property = GetType().GetProperty(attr.Name);
					if ((property == null) || !property.CanWrite)
					{
						continue;
					}
					// An int[] is stored as a comma list, so "100,86,80" becomes {100, 86, 80};
					// other types convert with the invariant culture, so "800" or "True" reads the
					// same on any locale.
					object value = (property.PropertyType == typeof(int[]))
						? (object) Array.ConvertAll(attr.Value.Split(','), int.Parse)
						: Convert.ChangeType(attr.Value, property.PropertyType, CultureInfo.InvariantCulture);
					property.SetValue(this, value, null);
				}
				foreach (XmlElement source in doc.DocumentElement.GetElementsByTagName("Source"))
				{
					// A source already in the table takes the saved Display flag; an unknown name
					// is added as a new row.
					OptionSources.SourcesRow row = m_sources.Sources.FindBySource(source.GetAttribute("Name"));
					bool display = bool.Parse(source.GetAttribute("Display"));
					if (row == null)
					{
						m_sources.Sources.AddSourcesRow(source.GetAttribute("Name"), display);
					}
					else
					{
						row.Display = display;
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Writes every setting and every source to the settings file.
		/// </summary>
		public void Save()
		{
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("IOMonitorSettings");
			doc.AppendChild(root);
			foreach (PropertyInfo property in GetType().GetProperties())
			{
				if (!property.CanWrite)
				{
					continue;
				}
				object value = property.GetValue(this, null);
				// Uses the format Read expects: int[] values joined with commas, other values in
				// the invariant culture.
				root.SetAttribute(property.Name, (value is int[])
					? String.Join(",", Array.ConvertAll((int[]) value, delegate(int i) { return i.ToString(CultureInfo.InvariantCulture); }))
					: Convert.ToString(value, CultureInfo.InvariantCulture));
			}
			foreach (OptionSources.SourcesRow row in m_sources.Sources.Rows)
			{
				XmlElement source = doc.CreateElement("Source");
				source.SetAttribute("Name", row.Source);
				source.SetAttribute("Display", row.Display.ToString());
				root.AppendChild(source);
			}
			// The folder may not exist on first save; unlike Read, failures here are not caught
			// and reach the caller.
			Directory.CreateDirectory(Path.GetDirectoryName(FileName));
			doc.Save(FileName);
		}
	}
}
