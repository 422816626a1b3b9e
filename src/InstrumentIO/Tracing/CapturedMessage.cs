namespace Agilent.TMFramework.InstrumentIO.Tracing
{
	using System;

	/// <summary>
	/// A received record and whether its row is in the main list.
	/// </summary>
	public class CapturedMessage
	{
		private IMessage m_message;
		private bool m_isDisplayed;

		public CapturedMessage(IMessage message, bool forDisplay)
		{
			m_message = message;
			m_isDisplayed = forDisplay;
		}

		public IMessage Message
		{
			get { return m_message; }
		}

		public bool IsDisplayed
		{
			get { return m_isDisplayed; }
			set { m_isDisplayed = value; }
		}
	}
}
