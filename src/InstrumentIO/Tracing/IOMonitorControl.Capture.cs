namespace Agilent.TMFramework.InstrumentIO.Tracing
{
	using System;
	using System.Drawing.Printing;
	using System.IO;
	using System.Threading;
	using System.Windows.Forms;
	using System.Xml;
	using Agilent.TMFramework.Connectivity;

	/// <summary>
	/// The whole capture job, for a form that hands it to the control: the control then owns the
	/// captured records, the coordinator that receives them, the trace and view flags of each IO
	/// layer, the limits and the log file, and answers its own selection events.
	/// </summary>
	public partial class IOMonitorControl
	{
		/// <summary>
		/// The help file and topic prefix of each layer's calls, in layer order.
		/// </summary>
		private static readonly string[,] m_layerHelp = { { @"\VISACOM.chm", "VisaCom" }, { @"\visa.chm", "Agilent VISA" },
			{ @"\sicl.chm", "SICL" }, { @"\sicl.chm", "SICL" } };
		private static readonly int[] m_historySizes = { 100, 500, 1000, 10000 };
		private static readonly int[] m_parameterBufferSizes = { 64, 256, 1024, 65536 };
		private const long m_minLogFileSize = 128;
		private const long m_maxLogFileSize = 32768;

		private MessageCollection m_messageCollection;
		private ESMonitoringCoordinator m_coordinator;
		private EventNotConnectedHandler m_eventNotConnectedHandler;
		private string[] m_layerNames = new string[0];
		private bool[] m_traceEnabledFlags = new bool[0];
		private bool[] m_viewEnabledFlags = new bool[0];
		private int m_maxListViewItems;
		/// <summary>
		/// In KB.
		/// </summary>
		private long m_logFileSizeLimit;
		private bool m_continueAfterEventBufferFull;
		private int m_parameterBufferSize;
		private volatile bool m_isRunning;
		private bool m_isLogging;
		private string m_logFilePath;
		private XmlTextWriter m_logWriter;

		/// <summary>
		/// True when the trace event service can be reached.
		/// </summary>
		public static bool DoesEventServerLoad()
		{
			try
			{
				AgtTraceHelper.Connect().Close();
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Takes over the capture job with its defaults, and hands them out: the four IO layers
		/// (IDs 0 to 3), all traced and viewed, 100 items, a 1024 KB log, continue after the
		/// history is full, 64-byte parameter buffers, no logging.
		/// </summary>
		public void GetIoMonitorDefault(ref string[] traceLayerNames, ref int[] traceLayerIDs,
			ref string[] viewLayerNames, ref int[] viewLayerIDs,
			ref bool[] traceEnabledFlags, ref bool[] viewEnabledFlags,
			ref int maxListViewItems, ref long maxLogFileSize,
			ref bool continueAfterEventBufferFull,
			ref int parameterBufferSize, ref bool logToFileEnabled)
		{
			if (m_messageCollection == null)
			{
				m_messageCollection = new MessageCollection(new IOMonitorSettings(CallingProgram.Viewer));
				SelectedMessageIndexChanged += new SelectedMessageIndexChangedEventHandler(AnswerSelectedMessage);
				SelectedParameterIndexChanged += new SelectedParameterIndexChangedEventHandler(AnswerSelectedParameter);
			}
			m_layerNames = (string[]) ESMonitoringCoordinator.KnownSources.Clone();
			m_traceEnabledFlags = new bool[] { true, true, true, true };
			m_viewEnabledFlags = new bool[] { true, true, true, true };
			m_maxListViewItems = 100;
			m_logFileSizeLimit = 1024;
			m_continueAfterEventBufferFull = true;
			m_parameterBufferSize = 64;

			traceLayerNames = (string[]) m_layerNames.Clone();
			viewLayerNames = (string[]) m_layerNames.Clone();
			traceLayerIDs = new int[] { 0, 1, 2, 3 };
			viewLayerIDs = new int[] { 0, 1, 2, 3 };
			traceEnabledFlags = (bool[]) m_traceEnabledFlags.Clone();
			viewEnabledFlags = (bool[]) m_viewEnabledFlags.Clone();
			maxListViewItems = m_maxListViewItems;
			maxLogFileSize = m_logFileSizeLimit;
			continueAfterEventBufferFull = m_continueAfterEventBufferFull;
			parameterBufferSize = m_parameterBufferSize;
			logToFileEnabled = false;
		}

		/// <summary>
		/// Takes a restored state. Unless AllowAnyValue, the limits are adjusted to values the
		/// options dialog can show and handed back.
		/// </summary>
		public void InitializeState(bool[] traceEnabledFlags, bool[] viewEnabledFlags,
			ref int maxListViewItems, ref long maxLogFileSize,
			bool continueAfterEventBufferFull, ref int parameterBufferSize)
		{
			if (!m_allowAnyValue)
			{
				maxListViewItems = Choice(m_historySizes, maxListViewItems);
				parameterBufferSize = Choice(m_parameterBufferSizes, parameterBufferSize);
				maxLogFileSize = Math.Max(m_minLogFileSize, Math.Min(m_maxLogFileSize, maxLogFileSize));
			}
			traceEnabledFlags.CopyTo(m_traceEnabledFlags, 0);
			viewEnabledFlags.CopyTo(m_viewEnabledFlags, 0);
			m_maxListViewItems = maxListViewItems;
			m_logFileSizeLimit = maxLogFileSize;
			m_continueAfterEventBufferFull = continueAfterEventBufferFull;
			m_parameterBufferSize = parameterBufferSize;
		}

		/// <summary>
		/// The smallest choice at least value, or the largest choice.
		/// </summary>
		private static int Choice(int[] choices, int value)
		{
			foreach (int choice in choices)
			{
				if (choice >= value)
				{
					return choice;
				}
			}
			return choices[choices.Length - 1];
		}

		public void SetEventNotConnectedHandler(EventNotConnectedHandler handler)
		{
			m_eventNotConnectedHandler = handler;
		}

		/// <summary>
		/// Starts receiving from the trace event service.
		/// </summary>
		public void MainFormLoaded()
		{
			m_coordinator = new ESMonitoringCoordinator(new IOMonitorSettings(CallingProgram.Viewer));
			m_coordinator.MessageReceived += new MessageReceivedEventHandler(CoordinatorMessageReceived);
			m_coordinator.ConnectionLost += new EventHandler(CoordinatorConnectionLost);
			m_coordinator.StartESMonitoringCoordinatorThread();
		}

		public bool EventSourcesConnected
		{
			get { return (m_coordinator != null) && m_coordinator.IsConnected; }
		}

		/// <summary>
		/// Starts capturing. The traced layers become the viewed ones.
		/// </summary>
		public void RunButtonClicked()
		{
			m_traceEnabledFlags.CopyTo(m_viewEnabledFlags, 0);
			RefillMainListView();
			// The coordinator may still be connecting.
			for (int i = 0; (i < 20) && !m_coordinator.IsConnected; i++)
			{
				Thread.Sleep(100);
			}
			m_coordinator.FlushWhenStopped = true;
			m_coordinator.StartMonitoring();
			m_isRunning = true;
		}

		public void StopButtonClicked()
		{
			m_coordinator.StopMonitoring();
			m_isRunning = false;
		}

		/// <summary>
		/// Hands out the control's own view names and flags, which the caller may set in place.
		/// </summary>
		public void ViewLayerState(ref string[] viewLayerNames, ref bool[] viewEnabledFlags)
		{
			viewLayerNames = m_layerNames;
			viewEnabledFlags = m_viewEnabledFlags;
		}

		/// <summary>
		/// Shows the rows of the layers now viewed.
		/// </summary>
		public void ViewEnabledFlagChanged(bool[] viewEnabledFlags)
		{
			viewEnabledFlags.CopyTo(m_viewEnabledFlags, 0);
			RefillMainListView();
		}

		public void TraceOptionsChanged(bool[] traceEnabledFlags, string[] traceLayerNames, int maxListViewItems,
			long maxLogFileSize, bool confirmClearAction, bool continueAfterEventBufferFull, int parameterBufferSize)
		{
			traceEnabledFlags.CopyTo(m_traceEnabledFlags, 0);
			m_maxListViewItems = maxListViewItems;
			m_logFileSizeLimit = maxLogFileSize;
			m_continueAfterEventBufferFull = continueAfterEventBufferFull;
			m_parameterBufferSize = parameterBufferSize;
			bool trimmed = false;
			while (m_messageCollection.Count > m_maxListViewItems)
			{
				m_messageCollection.RemoveAt(0);
				trimmed = true;
			}
			if (trimmed)
			{
				RefillMainListView();
			}
		}

		public void ClearDisplayMenuItemClicked()
		{
			m_messageCollection.Clear();
			ClearMainListView();
		}

		/// <summary>
		/// Stops receiving and closes the log.
		/// </summary>
		public void ExitMenuItemClicked()
		{
			if (m_coordinator != null)
			{
				m_coordinator.AppExiting();
				m_coordinator.AppCloseReady.WaitOne(1000, false);
			}
			CloseLog();
		}

		public bool MainListViewBlank
		{
			get { return IsMainListViewBlank; }
		}

		/// <summary>
		/// Saves every captured record to a trace file.
		/// </summary>
		public void SaveToFile(string path)
		{
			XmlTextWriter writer = new XmlTextWriter(path, null);
			TraceDump.WriteBegin(writer);
			foreach (CapturedMessage message in m_messageCollection)
			{
				message.Message.DumpToXml(writer);
			}
			TraceDump.WriteEndAndClose(writer);
			m_listViewChanged = false;
		}

		/// <summary>
		/// Adds the records of a trace file and shows those of the viewed layers.
		/// </summary>
		public void LoadFromFile(string path)
		{
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.Load(path);
			foreach (XmlElement element in doc.GetElementsByTagName("TraceMessage"))
			{
				m_messageCollection.AddInOrder(new CapturedMessage(TraceMessage.FromXml(element), false));
			}
			RefillMainListView();
			m_listViewChanged = false;
		}

		/// <summary>
		/// Logs each captured record to a trace file at path while enabled, until the file
		/// reaches the size limit. Logging goes on where it is when nothing changed.
		/// </summary>
		public void SaveLogToFile(bool enabled, string path)
		{
			if (m_isLogging && (!enabled || (path != m_logFilePath)))
			{
				CloseLog();
				m_isLogging = false;
			}
			if (enabled && !m_isLogging)
			{
				m_logWriter = new XmlTextWriter(path, null);
				TraceDump.WriteBegin(m_logWriter);
				m_logFilePath = path;
				m_isLogging = true;
			}
		}

		private void CloseLog()
		{
			if (m_logWriter != null)
			{
				TraceDump.WriteEndAndClose(m_logWriter);
				m_logWriter = null;
			}
		}

		/// <summary>
		/// Prints the selected records when the print dialog asked for the selection, else all.
		/// </summary>
		public void PrintMenuItemClicked(PrintDocument printDocument)
		{
			int[] indices = null;
			if (printDocument.PrinterSettings.PrintRange == PrintRange.Selection)
			{
				indices = SelectedMessageIndices;
			}
			new MessagePrinter(printDocument, indices, m_messageCollection).Print();
		}

		/// <summary>
		/// Shows the help of the selected record's call.
		/// </summary>
		public void IOMonitorHelpRequested(object sender, HelpEventArgs hlpevent)
		{
			hlpevent.Handled = true;
			int row = GetFirstIndexOfSelectedItems();
			if (row < 0)
			{
				return;
			}
			IMessage message = m_messageCollection[RecordIndex(row)].Message;
			int layer = Array.IndexOf(m_layerNames, message.MessageSource);
			ContextHelpItem contextHelp = new ContextHelpItem(message.MessageSource, m_layerHelp[layer, 1], ".htm",
				IoRegistry.IolsInstallDir + m_layerHelp[layer, 0]);
			Help.ShowHelp(this, contextHelp.FilePath, contextHelp.TopicPrefix + message.MethodName + contextHelp.TopicSuffix);
		}

		private int RecordIndex(int row)
		{
			return m_messageCollection.FindMessage(m_mainListView.Items[row].Text);
		}

		/// <summary>
		/// Takes a received record on the UI thread: a record of a layer not traced is dropped,
		/// its buffers are cut to the parameter buffer size, and when the history is full the
		/// oldest record goes or the new one is ignored.
		/// </summary>
		private void CoordinatorMessageReceived(Object source, MessageReceivedEventArgs args)
		{
			if (InvokeRequired)
			{
				Invoke(new MessageReceivedEventHandler(CoordinatorMessageReceived), new Object[] { source, args });
				return;
			}
			int layer = Array.IndexOf(m_layerNames, args.message.MessageSource);
			if ((layer < 0) || !m_traceEnabledFlags[layer])
			{
				return;
			}
			((TraceMessage) args.message).TruncateBuffers(m_parameterBufferSize);
			bool isViewed = m_viewEnabledFlags[layer];
			if (args.message.Type != MessageType.NamedEnd && m_messageCollection.Count >= m_maxListViewItems)
			{
				if (!m_continueAfterEventBufferFull)
				{
					return;
				}
				if (m_messageCollection[0].IsDisplayed)
				{
					RemoveFirstMessage();
				}
				m_messageCollection.RemoveAt(0);
			}

			if (args.message.Type == MessageType.TraceMessage)
			{
				if ((m_messageCollection.AddInOrder(new CapturedMessage(args.message, isViewed)) >= 0) && isViewed)
				{
					InsertIntoListView(args.message.GetListViewItem(), args.message.ReturnCode != 0, false);
				}
			}
			else
			{
				IMessage mergedMessage;
				int index = m_messageCollection.Merge(args.message, out mergedMessage);
				if (mergedMessage != null)
				{
					m_messageCollection[index].IsDisplayed = isViewed;
					if (isViewed)
					{
						UpdateListViewAt(mergedMessage.GetListViewItem(), mergedMessage.ReturnCode != 0, true);
					}
				}
			}
			LogMessage(args.message);
		}

		private void LogMessage(IMessage message)
		{
			if (m_logWriter == null)
			{
				return;
			}
			message.DumpToXml(m_logWriter);
			m_logWriter.Flush();
			if (m_logWriter.BaseStream.Length >= m_logFileSizeLimit * 1024)
			{
				// The full log is closed; logging resumes only in a new file.
				CloseLog();
			}
		}

		private void CoordinatorConnectionLost(object sender, EventArgs e)
		{
			if (m_eventNotConnectedHandler != null)
			{
				m_eventNotConnectedHandler(!m_isRunning);
			}
		}

		/// <summary>
		/// Fills the main list anew with the records of the viewed layers.
		/// </summary>
		private void RefillMainListView()
		{
			bool listViewChanged = m_listViewChanged;
			m_mainListView.BeginUpdate();
			ClearMainListView();
			foreach (CapturedMessage message in m_messageCollection)
			{
				int layer = Array.IndexOf(m_layerNames, message.Message.MessageSource);
				message.IsDisplayed = (layer >= 0) && m_viewEnabledFlags[layer];
				if (message.IsDisplayed)
				{
					InsertIntoListView(message.Message.GetListViewItem(), message.Message.ReturnCode != 0, message.Message.IsMerged);
				}
			}
			m_mainListView.EndUpdate();
			m_listViewChanged = listViewChanged;
		}

		private void AnswerSelectedMessage(Object source, SelectedMessageIndexChangedEventArgs args)
		{
			int index = m_messageCollection.FindMessage(args.inputTimeStampString);
			if (index >= 0)
			{
				args.apiDetailTitle = m_messageCollection[index].Message.ApiDetailTitle;
				args.parameters = m_messageCollection[index].Message.GetParamEntries();
			}
		}

		private void AnswerSelectedParameter(Object source, SelectedParameterIndexChangedEventArgs args)
		{
			int index = m_messageCollection.FindMessage(args.inputTimeStampString);
			if (index < 0)
			{
				return;
			}
			IMessage message = m_messageCollection[index].Message;
			args.isArrayData = message.HasArrayParameter(args.parameterName);
			if (args.isArrayData)
			{
				args.arrayData = message.GetArrayParameterValues(args.parameterName);
				return;
			}
			args.isInBuffer = message.IsBufferIn(args.parameterName);
			args.isOutBuffer = message.IsBufferOut(args.parameterName);
			args.inBufferData = message.GetParamBufferValueList(args.parameterName, false);
			args.outBufferData = message.GetParamBufferValueList(args.parameterName, true);
		}
	}
}
