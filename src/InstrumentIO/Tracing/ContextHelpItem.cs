namespace Agilent.TMFramework.InstrumentIO.Tracing
{
	using System;

	/// <summary>
	/// Where the help of one message source's calls is: the topic of a call is TopicPrefix +
	/// method + TopicSuffix in the help file FilePath.
	/// </summary>
	public class ContextHelpItem
	{
		private string m_name;
		private string m_topicPrefix;
		private string m_topicSuffix;
		private string m_filePath;

		public ContextHelpItem(string name, string topicPrefix, string topicSuffix, string filePath)
		{
			m_name = name;
			m_topicPrefix = topicPrefix;
			m_topicSuffix = topicSuffix;
			m_filePath = filePath;
		}

		public string Name
		{
			get { return m_name; }
		}

		public string TopicPrefix
		{
			get { return m_topicPrefix; }
		}

		public string TopicSuffix
		{
			get { return m_topicSuffix; }
		}

		public string FilePath
		{
			get { return m_filePath; }
		}
	}
}
