namespace Agilent.TMFramework.InstrumentIO.Tracing
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Text;
	using System.Windows.Forms;
	using System.Xml;

	/// <summary>
	/// A trace record: one traced IO call with its parameters. Its XML element is both the file
	/// format and the wire format of the trace event service.
	/// </summary>
	public class TraceMessage : IMessage
	{
		/// <summary>
		/// The record's attributes in the order they are written, and each Param's.
		/// </summary>
		private static readonly string[] m_attributeNames = { "Type", "TimeStamp", "Source", "Process", "ProcessId",
			"ThreadId", "Session", "Method", "ReturnCode", "Description" };
		private static readonly string[] m_paramAttributeNames = { "Name", "Type", "Direction", "Value", "InBuffer",
			"OutBuffer", "Array" };

		private Dictionary<string, string> m_attributes = new Dictionary<string, string>();
		private List<Dictionary<string, string>> m_params = new List<Dictionary<string, string>>();
		private MessageType m_type;
		private int m_returnCode;
		private bool m_isMerged;

		/// <summary>
		/// Turns a TraceMessage element back into a record. Missing attributes read as empty, a
		/// missing Type as TraceMessage and a missing ReturnCode as 0.
		/// </summary>
		public static TraceMessage FromXml(XmlElement element)
		{
			TraceMessage message = new TraceMessage();
			foreach (string name in m_attributeNames)
			{
				message.m_attributes[name] = element.GetAttribute(name);
			}
			// Type and ReturnCode are parsed here, so that a malformed record is refused at once.
			string type = message.m_attributes["Type"];
			message.m_type = (type.Length == 0) ? MessageType.TraceMessage : (MessageType) Enum.Parse(typeof(MessageType), type);
			string code = message.m_attributes["ReturnCode"];
			message.m_returnCode = (code.Length == 0) ? 0 : int.Parse(code, CultureInfo.InvariantCulture);
			foreach (XmlElement paramElement in element.GetElementsByTagName("Param"))
			{
				Dictionary<string, string> param = new Dictionary<string, string>();
				foreach (string name in m_paramAttributeNames)
				{
					if (paramElement.HasAttribute(name))
					{
						param[name] = paramElement.GetAttribute(name);
					}
				}
				message.m_params.Add(param);
			}
			return message;
		}

		/// <summary>
		/// Parses one line of the wire format.
		/// </summary>
		public static TraceMessage FromXml(string xml)
		{
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.LoadXml(xml);
			return FromXml(doc.DocumentElement);
		}

		public MessageType Type
		{
			get { return m_type; }
		}

		public string TimeStamp
		{
			get { return m_attributes["TimeStamp"]; }
		}

		public string MessageSource
		{
			get { return m_attributes["Source"]; }
		}

		public string MethodName
		{
			get { return m_attributes["Method"]; }
		}

		public int ReturnCode
		{
			get { return m_returnCode; }
		}

		public bool IsMerged
		{
			get { return m_isMerged; }
		}

		public string ApiDetailTitle
		{
			get { return MethodName + " (" + MessageSource + ")"; }
		}

		public ListViewItem GetListViewItem()
		{
			return new ListViewItem(new string[] { TimeStamp, MessageSource, m_attributes["Process"],
				m_attributes["ThreadId"], m_attributes["Session"], MethodName, ReturnCode.ToString(CultureInfo.InvariantCulture),
				m_attributes["Description"] });
		}

		public ListViewItem[] GetParamEntries()
		{
			ListViewItem[] rows = new ListViewItem[m_params.Count];
			for (int i = 0; i < rows.Length; i++)
			{
				rows[i] = new ListViewItem(new string[] { Attribute(m_params[i], "Name"), Attribute(m_params[i], "Type"),
					Attribute(m_params[i], "Value") });
			}
			return rows;
		}

		public bool IsBufferIn(string parameterName)
		{
			return Attribute(FindParam(parameterName), "InBuffer").Length > 0;
		}

		public bool IsBufferOut(string parameterName)
		{
			return Attribute(FindParam(parameterName), "OutBuffer").Length > 0;
		}

		public ListViewItem[] GetParamBufferValueList(string parameterName, bool isOut)
		{
			string hex = Attribute(FindParam(parameterName), isOut ? "OutBuffer" : "InBuffer");
			List<ListViewItem> rows = new List<ListViewItem>();
			for (int offset = 0; offset < hex.Length / 2; offset += 8)
			{
				StringBuilder bytes = new StringBuilder();
				StringBuilder ascii = new StringBuilder();
				for (int i = offset; i < Math.Min(offset + 8, hex.Length / 2); i++)
				{
					byte b = byte.Parse(hex.Substring(2 * i, 2), NumberStyles.HexNumber);
					bytes.Append(b.ToString("X2")).Append(' ');
					ascii.Append((b >= 0x20 && b < 0x7f) ? (char) b : '.');
				}
				rows.Add(new ListViewItem(new string[] { offset.ToString("X4"), bytes.ToString().TrimEnd(), ascii.ToString() }));
			}
			return rows.ToArray();
		}

		public bool HasArrayParameter(string parameterName)
		{
			Dictionary<string, string> param = FindParam(parameterName);
			return (param != null) && param.ContainsKey("Array");
		}

		public ListViewItem[] GetArrayParameterValues(string parameterName)
		{
			string array = Attribute(FindParam(parameterName), "Array");
			string[] values = (array.Length == 0) ? new string[0] : array.Split(';');
			ListViewItem[] rows = new ListViewItem[values.Length];
			for (int i = 0; i < values.Length; i++)
			{
				rows[i] = new ListViewItem(new string[] { "[" + i + "]", values[i] });
			}
			return rows;
		}

		public void DumpToXml(XmlWriter writer)
		{
			writer.WriteStartElement("TraceMessage");
			foreach (string name in m_attributeNames)
			{
				writer.WriteAttributeString(name, m_attributes[name]);
			}
			foreach (Dictionary<string, string> param in m_params)
			{
				writer.WriteStartElement("Param");
				foreach (string name in m_paramAttributeNames)
				{
					if (param.ContainsKey(name))
					{
						writer.WriteAttributeString(name, param[name]);
					}
				}
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
		}

		/// <summary>
		/// True when this is a named start that the named end belongs to: the same source,
		/// process, thread and method.
		/// </summary>
		internal bool IsStartOf(TraceMessage end)
		{
			return (Type == MessageType.NamedStart) && !m_isMerged
				&& (MessageSource == end.MessageSource) && (m_attributes["ProcessId"] == end.m_attributes["ProcessId"])
				&& (m_attributes["ThreadId"] == end.m_attributes["ThreadId"]) && (MethodName == end.MethodName);
		}

		/// <summary>
		/// Takes the return code, description and outputs of the named end. A parameter the end
		/// reports again replaces the start's; the others are added.
		/// </summary>
		internal void MergeEnd(TraceMessage end)
		{
			m_attributes["ReturnCode"] = end.m_attributes["ReturnCode"];
			m_returnCode = end.m_returnCode;
			if (end.m_attributes["Description"].Length > 0)
			{
				m_attributes["Description"] = end.m_attributes["Description"];
			}
			foreach (Dictionary<string, string> param in end.m_params)
			{
				int index = m_params.IndexOf(FindParam(Attribute(param, "Name")));
				if (index >= 0)
				{
					m_params[index] = param;
				}
				else
				{
					m_params.Add(param);
				}
			}
			m_isMerged = true;
		}

		/// <summary>
		/// Cuts every buffer to at most maxBytes bytes.
		/// </summary>
		public void TruncateBuffers(int maxBytes)
		{
			foreach (Dictionary<string, string> param in m_params)
			{
				foreach (string name in new string[] { "InBuffer", "OutBuffer" })
				{
					if (param.ContainsKey(name) && (param[name].Length > 2 * maxBytes))
					{
						param[name] = param[name].Substring(0, 2 * maxBytes);
					}
				}
			}
		}

		private Dictionary<string, string> FindParam(string parameterName)
		{
			return m_params.Find(delegate(Dictionary<string, string> p) { return Attribute(p, "Name") == parameterName; });
		}

		private static string Attribute(Dictionary<string, string> param, string name)
		{
			string value;
			return ((param != null) && param.TryGetValue(name, out value)) ? value : String.Empty;
		}
	}
}
