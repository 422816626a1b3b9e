namespace Agilent.TMFramework.InstrumentIO.Tracing
{
	using System;
	using System.Collections;
	using System.Collections.Generic;

	/// <summary>
	/// The captured records in TimeStamp order.
	/// </summary>
	public class MessageCollection : IEnumerable
	{
		private List<CapturedMessage> m_messages = new List<CapturedMessage>();
		private IOMonitorSettings m_settings;

		/// <summary>
		/// The settings are the caller's: their Sources say whether a named pair is displayed.
		/// The collection keeps no limit of its own, the caller trims it.
		/// </summary>
		public MessageCollection(IOMonitorSettings settings)
		{
			m_settings = settings;
		}

		public int Count
		{
			get { return m_messages.Count; }
		}

		public CapturedMessage this[int index]
		{
			get { return m_messages[index]; }
		}

		/// <summary>
		/// Adds the record at its place in TimeStamp order and returns that index, or -1 when a
		/// record with the same TimeStamp is already held.
		/// </summary>
		public int AddInOrder(CapturedMessage message)
		{
			int index = Search(message.Message.TimeStamp);
			if (index >= 0)
			{
				return -1;
			}
			m_messages.Insert(~index, message);
			return ~index;
		}

		/// <summary>
		/// Returns the index of the record with this TimeStamp, or -1.
		/// </summary>
		public int FindMessage(string timeStamp)
		{
			int index = Search(timeStamp);
			return (index >= 0) ? index : -1;
		}

		/// <summary>
		/// Returns the index of the record that a list row shows, or -1: the list holds the
		/// displayed records in collection order.
		/// </summary>
		public int IndexOfDisplayed(int row)
		{
			for (int i = 0; i < m_messages.Count; i++)
			{
				if (m_messages[i].IsDisplayed && (row-- == 0))
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// A named start is added, displayed unless the settings hide its source. A named end is
		/// merged into the latest unmerged start of the same source, process, thread and method.
		/// Returns the merged record's index, or -1 when there is none; the record is handed out
		/// as merged only while it is displayed.
		/// </summary>
		public int Merge(IMessage message, out IMessage mergedMessage)
		{
			mergedMessage = null;
			if (message.Type == MessageType.NamedStart)
			{
				OptionSources.SourcesRow row = m_settings.Sources.Sources.FindBySource(message.MessageSource);
				int index = AddInOrder(new CapturedMessage(message, (row == null) || row.Display));
				if ((index >= 0) && m_messages[index].IsDisplayed)
				{
					mergedMessage = message;
				}
				return index;
			}

			TraceMessage end = message as TraceMessage;
			for (int i = m_messages.Count - 1; (end != null) && (i >= 0); i--)
			{
				TraceMessage start = m_messages[i].Message as TraceMessage;
				if ((start != null) && start.IsStartOf(end))
				{
					start.MergeEnd(end);
					if (m_messages[i].IsDisplayed)
					{
						mergedMessage = start;
					}
					return i;
				}
			}
			return -1;
		}

		public void RemoveAt(int index)
		{
			m_messages.RemoveAt(index);
		}

		public void Clear()
		{
			m_messages.Clear();
		}

		public IEnumerator GetEnumerator()
		{
			return m_messages.GetEnumerator();
		}

		private int Search(string timeStamp)
		{
			int low = 0;
			int high = m_messages.Count - 1;
			while (low <= high)
			{
				int middle = (low + high) / 2;
				int order = String.CompareOrdinal(m_messages[middle].Message.TimeStamp, timeStamp);
				if (order == 0)
				{
					return middle;
				}
				if (order < 0)
				{
					low = middle + 1;
				}
				else
				{
					high = middle - 1;
				}
			}
			return ~low;
		}
	}
}
