namespace Agilent.TMFramework.InstrumentIO.Tracing
{
	using System;
	using System.Windows.Forms;
	using System.Xml;

	/// <summary>
	/// How a traced call was reported: whole, or in two halves that are merged for display.
	/// </summary>
	public enum MessageType
	{
		TraceMessage,
		NamedStart,
		NamedEnd
	}

	/// <summary>
	/// One traced IO call, as the monitors show, save and print it.
	/// </summary>
	public interface IMessage
	{
		MessageType Type { get; }

		/// <summary>
		/// The record's key, formatted HH:mm:ss.ffffff.
		/// </summary>
		string TimeStamp { get; }

		string MessageSource { get; }

		string MethodName { get; }

		int ReturnCode { get; }

		bool IsMerged { get; }

		/// <summary>
		/// "Method (Source)".
		/// </summary>
		string ApiDetailTitle { get; }

		/// <summary>
		/// The row of the main list: TimeStamp, then Source, Process, Thread, Session, Function,
		/// Status and Description.
		/// </summary>
		ListViewItem GetListViewItem();

		/// <summary>
		/// One row for each parameter: Name, Type, Value.
		/// </summary>
		ListViewItem[] GetParamEntries();

		bool IsBufferIn(string parameterName);

		bool IsBufferOut(string parameterName);

		/// <summary>
		/// The parameter's buffer, eight bytes a row: offset, hex bytes, ASCII.
		/// </summary>
		ListViewItem[] GetParamBufferValueList(string parameterName, bool isOut);

		bool HasArrayParameter(string parameterName);

		/// <summary>
		/// One row for each array element: "[i]", value.
		/// </summary>
		ListViewItem[] GetArrayParameterValues(string parameterName);

		/// <summary>
		/// Writes the record as one TraceMessage element.
		/// </summary>
		void DumpToXml(XmlWriter writer);
	}
}
