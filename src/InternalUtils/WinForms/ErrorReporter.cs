namespace Agilent.TMFramework.InternalUtils.WinForms
{
	using System;
	using System.Text;

	/// <summary>
	/// Builds the report of an exception that ended a program. The report is only shown; nothing
	/// is sent.
	/// </summary>
	public class ErrorReporter
	{
		private string m_address;
		private string m_caption;
		private Exception m_exception;

		public ErrorReporter(string address, string caption, Exception exception)
		{
			m_address = address;
			m_caption = caption;
			m_exception = exception;
		}

		public string Caption
		{
			get { return m_caption; }
		}

		/// <summary>
		/// The caption, each exception from the outermost in with its type, message and stack
		/// trace, and the address to send the report to.
		/// </summary>
		public string Report
		{
			get
			{
				StringBuilder report = new StringBuilder();
				report.AppendLine(m_caption);
				for (Exception ex = m_exception; ex != null; ex = ex.InnerException)
				{
					report.AppendLine();
					report.AppendLine(ex.GetType().FullName + ": " + ex.Message);
					report.AppendLine(ex.StackTrace);
				}
				report.AppendLine();
				report.AppendLine("Please send this report to " + m_address + ".");
				return report.ToString();
			}
		}
	}
}
