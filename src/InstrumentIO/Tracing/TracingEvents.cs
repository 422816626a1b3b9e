namespace Agilent.TMFramework.InstrumentIO.Tracing
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// A record that the ESMonitoringCoordinator received.
	/// </summary>
	public class MessageReceivedEventArgs : EventArgs
	{
		public IMessage message;

		public MessageReceivedEventArgs(IMessage message)
		{
			this.message = message;
		}
	}

	public delegate void MessageReceivedEventHandler(Object source, MessageReceivedEventArgs args);

	/// <summary>
	/// Asks for the details of the record with inputTimeStampString; the handler fills in the
	/// call's title and its parameter rows.
	/// </summary>
	public class SelectedMessageIndexChangedEventArgs : EventArgs
	{
		public string inputTimeStampString;
		public string apiDetailTitle = String.Empty;
		public ListViewItem[] parameters = new ListViewItem[0];
	}

	public delegate void SelectedMessageIndexChangedEventHandler(Object source, SelectedMessageIndexChangedEventArgs args);

	/// <summary>
	/// Asks for the array or buffer rows of one parameter of the record with
	/// inputTimeStampString.
	/// </summary>
	public class SelectedParameterIndexChangedEventArgs : EventArgs
	{
		public string inputTimeStampString;
		public string parameterName;
		public bool isInBuffer;
		public bool isOutBuffer;
		public bool isArrayData;
		public ListViewItem[] arrayData = new ListViewItem[0];
		public ListViewItem[] inBufferData = new ListViewItem[0];
		public ListViewItem[] outBufferData = new ListViewItem[0];
	}

	public delegate void SelectedParameterIndexChangedEventHandler(Object source, SelectedParameterIndexChangedEventArgs args);

	/// <summary>
	/// Tells a form that the trace event service could not be reached, and whether its Start
	/// command may stay enabled.
	/// </summary>
	public delegate void EventNotConnectedHandler(bool enableStartTrace);
}
