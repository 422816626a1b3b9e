namespace Agilent.TMFramework.InstrumentIO.Tracing
{
	using System;
	using System.IO;
	using System.Threading;
	using System.Diagnostics;
	using System.Windows.Forms;
	using System.Xml;
	using System.Runtime.InteropServices;
	using System.Drawing;
	using System.ComponentModel;
	using System.Drawing.Printing;
	using System.Globalization;
	using Microsoft.Win32;
	using Agilent.TMFramework.Connectivity;

	/// <summary>
	/// The IO Monitor is a utility that shows trace messages generated from COM servers in the IO Libraries.
	/// </summary>
	public class IOMonitor : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mnuMain;
		private System.Windows.Forms.MenuItem mnuFile;
		private System.Windows.Forms.MenuItem mnuFileSave;
		private System.Windows.Forms.MenuItem mnuFileOpen;
		private System.Windows.Forms.MenuItem mnuFileSeparator1;
		private System.Windows.Forms.MenuItem mnuFilePrint;
		private System.Windows.Forms.MenuItem mnuFileSeparator3;
		private System.Windows.Forms.MenuItem mnuFileExit;
		private System.Windows.Forms.MenuItem mnuView;
		private System.Windows.Forms.MenuItem mnuViewClearDisplay;
		private System.Windows.Forms.MenuItem mnuViewOptimize;
		private System.Windows.Forms.MenuItem mnuViewOptimizeViewing;
		private System.Windows.Forms.MenuItem mnuViewOptimizeSpeed;
		private System.Windows.Forms.MenuItem mnuMonitor;
		private System.Windows.Forms.MenuItem mnuMonitorStart;
		private System.Windows.Forms.MenuItem mnuMonitorStartNoLogging;
		private System.Windows.Forms.MenuItem mnuMonitorStartLogToNew;
		private System.Windows.Forms.MenuItem mnuMonitorStartLogToOpen;
		private System.Windows.Forms.MenuItem mnuMonitorStop;
		private System.Windows.Forms.MenuItem mnuMonitorStopStop;
		private System.Windows.Forms.MenuItem mnuMonitorStopAndClose;
		private System.Windows.Forms.MenuItem mnuTools;
		private System.Windows.Forms.MenuItem mnuToolsOptions;
		private System.Windows.Forms.MenuItem mnuHelp;
		private System.Windows.Forms.MenuItem mnuHelpIoMonitor;
		private System.Windows.Forms.MenuItem mnuHelpVisa;
		private System.Windows.Forms.MenuItem mnuHelpVisaCom;
		private System.Windows.Forms.MenuItem mnuHelpSicl;
		private System.Windows.Forms.MenuItem mnuHelpSeparator;
		private System.Windows.Forms.MenuItem mnuHelpAbout;
		private System.Windows.Forms.StatusBar statusbar;
		private System.Windows.Forms.Timer timerCheckMemory;
		private Agilent.TMFramework.InstrumentIO.Tracing.IOMonitorSettings m_settings;
		private Agilent.TMFramework.InstrumentIO.Tracing.ESMonitoringCoordinator m_esMonitoringCoordinator;
		private Agilent.TMFramework.InstrumentIO.Tracing.MessageCollection m_messageCollection;
		private Agilent.TMFramework.InstrumentIO.Tracing.IOMonitorControl m_ioMonitorControl;
		private bool m_isMonitoring = false;
		private bool m_isLogging = false;
		private bool m_isLogFileFull = false;
		/// <summary>
		/// Guards m_messageCollection and the list view between message handling and the
		/// clear-display menu item. It is created unowned.
		/// </summary>
		private Mutex m_msgUpdateLock;
		/// <summary>
		/// Static so that the background control thread can see when the form has closed.
		/// </summary>
		private static bool m_isRunning = false;
		private System.Xml.XmlTextWriter m_xmlLogWriter;
		private System.Drawing.Point m_optionsDialogLocation = new Point();
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolStripContainer toolStripContainer1;
		private System.Windows.Forms.ToolStrip tsMain;
		private System.Windows.Forms.ToolStripSeparator tss1;
		private System.Windows.Forms.ToolStripButton tsbSaveMessages;
		private System.Windows.Forms.ToolStripButton tsbOpenLogFile;
		private System.Windows.Forms.ToolStripButton tsbPrint;
		private System.Windows.Forms.ToolStripSeparator tss2;
		private System.Windows.Forms.ToolStripButton tsbClearDisplay;
		private System.Windows.Forms.ToolStripButton tsbOptions;
		private System.Windows.Forms.ToolStrip tsLoggingInfo;
		private System.Windows.Forms.ToolStripLabel tslblMaxFileSize;
		private System.Windows.Forms.ToolStripSeparator tss4;
		private System.Windows.Forms.ToolStripLabel tslblPercentOfCapacity;
		private System.Windows.Forms.ToolStripProgressBar tsprgLogFileSize;
		private System.Windows.Forms.ToolStripLabel tslblFileName;
		private System.Windows.Forms.ToolStripSplitButton tsbStartMonitoring;
		private System.Windows.Forms.ToolStripMenuItem tsmnuStartNoLogging;
		private System.Windows.Forms.ToolStripMenuItem tsmnuStartLogToNew;
		private System.Windows.Forms.ToolStripMenuItem tsmnuStartLogToOpen;
		private System.Windows.Forms.ToolStripSplitButton tsbStopMonitoring;
		private System.Windows.Forms.ToolStripMenuItem tsmnuStopStop;
		private System.Windows.Forms.ToolStripMenuItem tsmnuStopAndClose;
		private System.Windows.Forms.PrintDialog pdlgMessages;

		[DllImport("user32.dll", EntryPoint = "FindWindow", CharSet = CharSet.Auto)]
		internal static extern  int FindWindow(string lpClassName , string lpWindowName);
		[DllImport("user32.dll", EntryPoint = "GetLastActivePopup", CharSet = CharSet.Auto)]
		internal static extern int GetLastActivePopup(int hwndOwnder);
		[DllImport("user32.dll", EntryPoint = "BringWindowToTop", CharSet = CharSet.Auto)]
		internal static extern int BringWindowToTop(int hwnd);
		[DllImport("user32.dll", EntryPoint = "OpenIcon", CharSet = CharSet.Auto)]
		internal static extern int OpenIcon(int hwnd);
		[DllImport("user32.dll", EntryPoint = "IsIconic", CharSet = CharSet.Auto)]
		internal static extern int IsIconic(int hwnd);
		[DllImport("user32.dll", EntryPoint = "ShowWindow", CharSet = CharSet.Auto)]
		internal static extern int ShowWindow(int hwnd, int nCmdShow);
		[DllImport("user32.dll", EntryPoint = "SetForegroundWindow", CharSet = CharSet.Auto)]
		internal static extern int SetForegroundWindow(int hwnd);

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		private static void Main(string[] args) 
		{
			Thread.CurrentThread.Name = "GUI";
            IOMonitorExceptionHandler eh = new IOMonitorExceptionHandler();
            AppDomain currDomain = AppDomain.CurrentDomain;
            currDomain.UnhandledException += new UnhandledExceptionEventHandler(eh.UnhandledExceptionHandler);
            Application.ThreadException += new ThreadExceptionEventHandler(eh.ThreadExceptionHandler);
            // Only the first instance gets the lock and runs the monitor. Later instances bring
            // the running window forward, or show a dialog, and then exit.
            if (IOMonitorLock.CreateIOMonitorLock())
            {
                if (args.GetLength(0) > 0)
                {
                    string iolsInstallDir = IoRegistry.IolsInstallDir;
                    if (!iolsInstallDir.EndsWith(@"\"))
                    {
                        iolsInstallDir += @"\";
                    }
                    string executable = iolsInstallDir + "IOMonitorViewer.exe";

                    if (File.Exists(executable))
                    {
                        String arglist = String.Empty;
                        foreach (String arg in args)
                        {
                            // Arguments are joined with single spaces so that a file path the
                            // shell split at its spaces is rebuilt. For example, {"C:\My",
                            // "Logs\t.xml"} becomes "C:\My Logs\t.xml".
                            arglist += arg;
                            arglist += " ";	// separate file names with a space.
                        }

                        char[] charsToTrim = { ' ' };
                        arglist = arglist.TrimEnd(charsToTrim);  // get rid of the space we tacked on to the end.

                        // The arguments go to the viewer, and this process exits without showing
                        // the monitor, only when the rebuilt string names an existing file.
                        // Otherwise the monitor starts normally and the arguments are ignored.
                        if (File.Exists(arglist))
                        {
                            Process invokedProcess = new Process();
                            invokedProcess.StartInfo = new ProcessStartInfo(executable, arglist);
                            invokedProcess.Start();
                            return;
                        }
                    }
                }  // args exist on the cmd line

                IOMonitor ioMonitor = new IOMonitor();
                m_isRunning = true;

                // m_isRunning must be true before this thread starts, or its loop exits at once.
                // As a background thread it does not keep the process alive after Application.Run
                // returns.
                Thread programmaticMonitoringControlThread = new Thread(new ThreadStart(ioMonitor.ProgrammaticMonitoringControl));
                programmaticMonitoringControlThread.IsBackground = true;
                programmaticMonitoringControlThread.Start();

                Application.Run(ioMonitor);
                // This ends the background loop. The loop notices within about one second because
                // each of its waits is bounded.
                m_isRunning = false;
            } // application is not running
            else
            {
                // The running instance is found by its window title. A result of 0 means no such
                // window was found, and a dialog reports that instead.
                int ioMonitorWindow = FindWindow(null, IOMonitorStrings.IOMonitorTitle);
                if (ioMonitorWindow != 0)  
                {
                    // Another instance of the IOMonitor is already running.
                    // Bring the other instance to the forefront.
                    // OpenIcon restores a minimized window to its previous size and position.
                    int isIconic = IsIconic(ioMonitorWindow);
                    if (isIconic != 0)
                    {
                        ShowWindow(ioMonitorWindow, 5);  // Display offscreen window in current size and location.
                        OpenIcon(ioMonitorWindow);
                    }
                    else
                    {
                        BringWindowToTop(ioMonitorWindow);
                    }
                    SetForegroundWindow(ioMonitorWindow);
                    return;
                }
                else
                {
                    DialogAlreadyRunning dialog = new DialogAlreadyRunning();
                    dialog.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Initializes the IO Monitor.
        /// </summary>
        public IOMonitor()
		{
            m_settings = new IOMonitorSettings(CallingProgram.Viewer);
			InitializeComponent();

			// Read saved user preferences
			m_settings.Read();

			// Set the UI to reflect the chosen settings.
			mnuViewOptimizeViewing.Checked = !m_settings.OptimizeSpeed;
			mnuViewOptimizeSpeed.Checked = m_settings.OptimizeSpeed;
			m_ioMonitorControl.OptimizeSpeed = m_settings.OptimizeSpeed;
			m_ioMonitorControl.SetIOSettings(m_settings);

			// Create a mutex to protect access to captured message data
			m_msgUpdateLock = new Mutex(false);

			// Create a message collection to hold the captured messages
			m_messageCollection = new MessageCollection(m_settings);

			// The ESMonitoringCoordinator that is controlling the ES Tracing is instantiated now since we
			// need to know what are the empty sources so we can append them to the settings file now.
			m_esMonitoringCoordinator = new ESMonitoringCoordinator(m_settings);
			// The handler is subscribed before the coordinator thread is started below.
			m_esMonitoringCoordinator.MessageReceived += new MessageReceivedEventHandler(m_esMonitoringCoordinator_MessageReceived);
			// This must come after the settings are read, so the added sources join the saved ones
			// and are written back when the settings are saved.
			m_esMonitoringCoordinator.AddMessageSourcesToSettings();

			// The ESMonitoringCoordinator thread is started now, even tho it will be in a "not collecting" mode,
			// so it can register with the Event Service to get ES Collection, if ES Tracing is already enabled when
			// the IOMonitor starts.
			m_esMonitoringCoordinator.StartESMonitoringCoordinatorThread();

			
			m_helpPath = Agilent.TMFramework.Connectivity.IoRegistry.IolsInstallDir;
		}

		private void ioMonitorControl_Load(object sender, System.EventArgs e)
		{
			// Set up the UI to reflect the user preferences in the settings.
			Width = m_settings.MainFormWidth;
			Height = m_settings.MainFormHeight;
			m_ioMonitorControl.ApplySettings();

			// Sets menus and buttons for the initial, not-monitoring state.
			SetUiState();
		}

		private void m_ioMonitorControl_SelectedMessageChanged(Object source, SelectedMessageIndexChangedEventArgs args)
		{
			// find the message in m_messageCollection
			int messageIndex = m_messageCollection.FindMessage(args.inputTimeStampString);

			// A negative index means the message is no longer held, for example after trimming or
			// clearing, so args keep their incoming values.
			if (messageIndex >= 0)
			{
				args.apiDetailTitle = m_messageCollection[messageIndex].Message.ApiDetailTitle;
				args.parameters = m_messageCollection[messageIndex].Message.GetParamEntries();
			}
		}

		private void m_ioMonitorControl_SelectedParameterChanged(Object source, SelectedParameterIndexChangedEventArgs args)
		{
			// find the message in m_messageCollection
			int messageIndex = m_messageCollection.FindMessage(args.inputTimeStampString);

			if (messageIndex >= 0)
			{
				// Show the parameter, but show it in specal dialogs if the parameter is a buffer or array.
				IMessage msg = m_messageCollection[messageIndex].Message;

				// The flags are reset first so a previous parameter's buffer or array state does
				// not carry over. Array data takes precedence over buffers, and a parameter can be
				// both an in and an out buffer.
				args.isInBuffer = false;
				args.isOutBuffer = false;
				args.isArrayData = false;

				if (msg.HasArrayParameter(args.parameterName))
				{
					args.isArrayData = true;
					args.arrayData = msg.GetArrayParameterValues(args.parameterName);
				}
				else 
				{
					if (msg.IsBufferIn(args.parameterName))
					{
						args.inBufferData = msg.GetParamBufferValueList(args.parameterName, false);
						args.isInBuffer = true;
					}

					if (msg.IsBufferOut(args.parameterName))
					{
						args.outBufferData = msg.GetParamBufferValueList(args.parameterName, true);
						args.isOutBuffer = true;
					}
				}
			}
		}

		private void m_esMonitoringCoordinator_MessageReceived(Object source, MessageReceivedEventArgs args)
		{
			if (InvokeRequired)
			{
				// Coordinator events arrive on the coordinator's own thread. Invoke re-enters this
				// handler on the UI thread and blocks the sender until it returns, so everything
				// below runs on the UI thread.
				MessageReceivedEventHandler d = new MessageReceivedEventHandler(m_esMonitoringCoordinator_MessageReceived);
				Object[] o = {source, args};
				this.Invoke(d, o);
				return;
			}
			
			if (args.message.Type == MessageType.TraceMessage)
			{
				// Check to see if we need to stop monitoring because the capture buffer is full.
				// Stopping monitoring in here seems odd, but we need to stop monitoring when we are
				// notified that a new message has arrived strictly because of how c# marshalls data
				// across threads.  The problem is that the ESCoordinator is running on a different thread
				// than the UIMonitorControl, and .Net throws an exception when the UI thread tries to access
				// data that was created (allocated) on a different thread.  By stopping monitoring here, we
				// can use UI methods that access data created on the ESCoordinator thread in the ESCoordinator
				// thread.

				if (m_settings.IgnoreEventsOnFullBuffer && (m_messageCollection.Count >= m_settings.MaxDisplayItems))
				{
					StopMonitoring();
					string errStr = String.Empty;
					if (m_isLogging)
					{
						errStr = IOMonitorStrings.DlgMsgMessageLimitExceededLogging;
					}
					else
					{
						errStr = IOMonitorStrings.DlgMsgMessageLimitExceeded;
					}
					string title = IOMonitorStrings.IOMonitorTitle;
					MessageBox.Show(errStr, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				// Check to see if the message belongs to a source that should be displayed
				OptionSources.SourcesRow row = m_settings.Sources.Sources.FindBySource(args.message.MessageSource);
				Boolean forDisplay = (row == null) ? false : row.Display;

				// Create a new CapturedMessage object to hold the message
				CapturedMessage capturedMsg = new CapturedMessage(args.message, forDisplay);

				// Get the message collection exclusively lock, add the new capturedMessage item to the collection, 
				// and (if it needs to be displayed) append it to the large display list (listViewMessages)
				
				// How long do we wait to get the lock before we bail out?
				try
				{			
					// If the lock cannot be had within one second, the message is dropped without
					// notice. It is still logged to file below.
					if (m_msgUpdateLock.WaitOne(1000, false))
					{
						int msgIndex = m_messageCollection.AddInOrder(capturedMsg);

						// AddInOrder returns -1 when it did not add the message. In that case
						// nothing is shown and no trimming is needed.
						if (msgIndex != -1)
						{
							// Dispay it?
							if (forDisplay)
							{
								// Make the new listView item
								ListViewItem item = args.message.GetListViewItem();
                                m_ioMonitorControl.InsertIntoListView(item, (args.message.ReturnCode != 0), args.message.IsMerged);
							}

							// Remove the oldest message if we've captured the limit of messages wanted
							while (m_messageCollection.Count > m_settings.MaxDisplayItems)
							{
								if (m_messageCollection[0].IsDisplayed)
								{
									// Remove it from the display list (listViewMessages)
									m_ioMonitorControl.RemoveFirstMessage();
								}
								m_messageCollection.RemoveAt(0);
							}
						}

						// Release the lock
						m_msgUpdateLock.ReleaseMutex();
					}
				}
				catch (Exception)
				{
				}
			}		
			else if ((args.message.Type == MessageType.NamedStart) || 
				(args.message.Type == MessageType.NamedEnd))
			{
				// Merge the named start and named end messages together for better display
				try
				{
					// How long do we wait to get the lock before we bail out?
					if (m_msgUpdateLock.WaitOne(1000, false))
					{
						IMessage mergedMessage = null;
						int msgIndex = m_messageCollection.Merge(args.message, out mergedMessage);
						// The merge may yield no message, or an index outside the collection. The
						// list row is updated only for a valid index.
						if ((mergedMessage != null) && (m_messageCollection.Count > 0) && (msgIndex >= 0) && (msgIndex < m_messageCollection.Count))
						{
							// Update the merged message display
							ListViewItem item = mergedMessage.GetListViewItem();
							m_ioMonitorControl.UpdateListViewAt(item, (args.message.ReturnCode != 0), true);
						}

						// Release the lock
						m_msgUpdateLock.ReleaseMutex();

					}
				}
				catch (Exception)
				{
				}
			}

			// log to file if appropriate
			if (m_isLogging && !m_isLogFileFull)
			{
				FileInfo fileInfo = new FileInfo(m_settings.LogFile);
						
				if (fileInfo == null)
				{
					// Cannot get length, force logging to stop.
					WriteXmlEndAndClose(m_xmlLogWriter, true);
					m_xmlLogWriter = null;
					m_isLogging = false;
					SetUiState();
				}
				else if (fileInfo.Length < m_settings.MaxLogFileSize)
				{
					// Log file has not reached max - log to file.
					try
					{
						// Log trace message to XML file.
						args.message.DumpToXml(m_xmlLogWriter);

						// update progress bar displayed in status bar
						long progressLevel = Math.Min(100, (100 * fileInfo.Length) / m_settings.MaxLogFileSize);
						tsprgLogFileSize.Value = (int) progressLevel;
					}
					catch (Exception e)
					{
						// Write error 
						try
						{
							WriteXmlEndAndClose(m_xmlLogWriter, false);
						}
						catch 
						{
							// assume it failed, not much we can do now.
						}

						// Stop writing to the file
						MessageBox.Show("Warning: The log file was closed unexpectedly.  The log file data may be invalid.\n" + e.Message, IOMonitorStrings.IOMonitorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						m_xmlLogWriter = null;
						m_isLogging = false;
						SetUiState();
					}
				}
				else
				{
					// Log file has reached max - close log file.
					WriteXmlEndAndClose(m_xmlLogWriter, true);
					m_xmlLogWriter = null;
					// m_isLogging stays true so the status bar can report the full file.
					// DisableLogging checks m_isLogFileFull so it does not close this writer a
					// second time.
					m_isLogFileFull = true;
					SetUiState();
				}
			}
		}

		/// <summary>
		/// Returns context help for a selected captured message.
		/// </summary>
		public void ioMonitor_HelpRequested(Object sender, HelpEventArgs hlpevent)
		{
			// The request is marked handled so it is not passed on for default help handling.
			hlpevent.Handled = true;
			int indexSelectedItem = m_ioMonitorControl.GetFirstIndexOfSelectedItems();
			// A negative index means nothing is selected, and no help is shown.
			if (indexSelectedItem >= 0)
			{
				IMessage selectedMessage = m_messageCollection[m_messageCollection.IndexOfDisplayed(indexSelectedItem)].Message;
				ContextHelpItem contextHelp = null;
					
				// Sources are matched by lower-cased substring in this order, and the first match
				// wins. The topic is prefix + method + suffix; for example, prefix "P", method
				// "Read" and suffix ".htm" give "PRead.htm".
				if (selectedMessage.MessageSource.ToLower().Contains("visacom"))
				{
					contextHelp = new ContextHelpItem("VisaCom", "VisaCom", ".htm", m_helpPath + @"\VISACOM.chm");
				}
				else if (selectedMessage.MessageSource.ToLower().Contains("agilent visa"))
				{
					contextHelp = new ContextHelpItem("Agilent VISA", "Agilent VISA", ".htm", m_helpPath + @"\visa.chm");
				}
				else if (selectedMessage.MessageSource.ToLower().Contains("sicl top"))
				{
					contextHelp = new ContextHelpItem("Agilent SICL top", "SICL", ".htm", m_helpPath + @"\sicl.chm");
				}
				else if (selectedMessage.MessageSource.ToLower().Contains("sicl bottom"))
				{
					contextHelp = new ContextHelpItem("Agilent SICL Bottom", "SICL", ".htm", m_helpPath + @"\sicl.chm");
				}

				if (contextHelp != null)
				{
					Help.ShowHelp(this, contextHelp.FilePath, contextHelp.TopicPrefix + selectedMessage.MethodName + contextHelp.TopicSuffix);
				}
				else
				{
					MessageBox.Show("Cannot find help for message source " + selectedMessage.MessageSource + ".", "IO Monitor Viewer Help", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

		private void ioMonitor_Closing(object sender, CancelEventArgs e)
		{
			e.Cancel = false;

			// Stop monitoring, but don't "Flush" the pending messages.
			m_esMonitoringCoordinator.AppExiting();

			// Wait for the capture process to have finished before displaying the prompts
			try
			{
				// Waits up to five seconds for the coordinator to signal. On timeout, closing goes
				// on anyway.
				m_esMonitoringCoordinator.AppCloseReady.WaitOne(5000, true);    // wait for the other thread to have flushed queue
			}
			catch (Exception)
			{
				// nothing to do.
			}


			if ((m_ioMonitorControl.ListViewChanged) && (!m_ioMonitorControl.IsMainListViewBlank))
			{
				if (m_settings.ConfirmClear)
				{
					// Prompt to save data before exiting.
					string msg = IOMonitorStrings.DlgMsgSaveBeforeExit;
					string title = IOMonitorStrings.IOMonitorTitle;
					DialogResult ret = MessageBox.Show(msg, title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
					// Cancel keeps the form open. Nothing below runs, so logging and settings stay
					// as they are, and monitoring that was on goes on.
					if (ret == DialogResult.Cancel)
					{
						if (m_isMonitoring)
						{
							m_esMonitoringCoordinator.StartMonitoring();
						}
						e.Cancel = true;
						return;
					}
					else if (ret == DialogResult.Yes)
					{
						// Save the captured messages to a file.
						SaveCapturedMessages();
					}
				}
			}

			// An open log gets its closing tags here. Dispose does not touch the writer.
			if (m_isLogging)
			{
				WriteXmlEndAndClose(m_xmlLogWriter, true); // report file close errors
			}

			// The size is saved so that ioMonitorControl_Load restores it on the next start.
			m_settings.MainFormWidth = Width;
			m_settings.MainFormHeight = Height;
			m_ioMonitorControl.WriteBackActualSettings();
			m_settings.Save();
		}

		private void mnuFileSave_Click(object sender, System.EventArgs e)
		{
			// Save the captured messages to a file.
			SaveCapturedMessages();
		}

		private void mnuFileOpen_Click(object sender, System.EventArgs e)
		{
			// Open the Viewer / display the last file captured.
			OpenFile();
		}

		private void mnuFilePrint_Click(object sender, System.EventArgs e)
		{
			// Send the selected messages to the printer.
			PrintMessages();
		}

		private void mnuFileExit_Click(object sender, System.EventArgs e)
		{
			// Exit the application.
			Close();
		}

		private void mnuViewClearDisplay_Click(object sender, System.EventArgs e)
		{
			// Clear the capture display.
			try
			{
				if (m_msgUpdateLock.WaitOne(1000, true))
				{
					ClearDisplay();

					// Release the lock
					m_msgUpdateLock.ReleaseMutex();
				}
			}
			catch (Exception)
			{
			}
		}

		private void mnuViewOptimizeViewing_Click(object sender, System.EventArgs e)
		{
			// The two checks, the setting and the control are kept in step so that exactly one
			// mode is checked. The setting is saved on exit.
			mnuViewOptimizeViewing.Checked = true;
			mnuViewOptimizeSpeed.Checked = false;
			m_settings.OptimizeSpeed = false;
			m_ioMonitorControl.OptimizeSpeed = false;
		}

		private void mnuViewOptimizeSpeed_Click(object sender, System.EventArgs e)
		{
			mnuViewOptimizeViewing.Checked = false;
			mnuViewOptimizeSpeed.Checked = true;
			m_settings.OptimizeSpeed = true;
			m_ioMonitorControl.OptimizeSpeed = true;
		}

		private void mnuMonitorStart_Click(object sender, System.EventArgs e)
		{
			// Start monitoring trace messages.
			StartMonitoring();
		}

		private void mnuMonitorStartNoLogging_Click(object sender, System.EventArgs e)
		{
			// DisableLogging does nothing while monitoring, so it must run before StartMonitoring.
			if (m_isLogging)
			{
				DisableLogging();
			}

			StartMonitoring();
		}

		private void mnuMonitorStartLogToNew_Click(object sender, System.EventArgs e)
		{
			// EnableLogging refuses while monitoring, so the log file is opened before monitoring
			// starts.
			EnableLogging();
			StartMonitoring();
		}

		private void mnuMonitorStartLogToOpen_Click(object sender, System.EventArgs e)
		{
			// Messages keep going to the log file that is already open, if there is one.
			StartMonitoring();
		}

		private void mnuMonitorStop_Click(object sender, System.EventArgs e)
		{
			// Stop monitoring trace messages.
			StopMonitoring();
		}

		private void mnuMonitorStopStop_Click(object sender, System.EventArgs e)
		{
			// Stop monitoring trace messages.
			StopMonitoring();
		}

		private void mnuMonitorStopAndClose_Click(object sender, System.EventArgs e)
		{
			// Stop monitoring trace messages.
			StopMonitoring();

			// StopMonitoring runs first because DisableLogging does nothing while monitoring.
			if (m_isLogging)
			{
				DisableLogging();
			}
		}

		private void mnuMonitorEnableLog_Click(object sender, System.EventArgs e)
		{
			EnableLogging();
		}

		private void mnuMonitorDisableLog_Click(object sender, System.EventArgs e)
		{
			DisableLogging();
		}

		private void mnuToolsOptions_Click(object sender, System.EventArgs e)
		{
			// Show the Options dialog.
			ShowOptionsDialog();
		}

		private void mnuHelpIoMonitor_Click(object sender, System.EventArgs e)
		{
			ShowIOHelp("IOMonitor.chm", "IO Monitor");
		}

		private void mnuHelpVisa_Click(object sender, System.EventArgs e)
		{
			ShowIOHelp("visa.chm", "Agilent VISA");
		}

		private void mnuHelpVisaCom_Click(object sender, System.EventArgs e)
		{
			ShowIOHelp("VISACOM.chm", "Agilent VISA COM");
		}

		private void mnuHelpSicl_Click(object sender, System.EventArgs e)
		{
			ShowIOHelp("sicl.chm", "Agilent SICL");
		}

		private void mnuHelpAbout_Click(object sender, System.EventArgs e)
		{
			// Show the About Box.
			ShowAboutBox();
		}

		private void tsbStartMonitoring_ButtonClick(object sender, System.EventArgs e)
		{
			// Start monitoring trace messages.
			StartMonitoring();
		}

		private void tsmnuStartNoLogging_Click(object sender, System.EventArgs e)
		{
			// This uses the same order as the menu version: logging is closed before monitoring
			// starts.
			if (m_isLogging)
			{
				DisableLogging();
			}

			StartMonitoring();		
		}

		private void tsmnuStartLogToNew_Click(object sender, System.EventArgs e)
		{
			// The log is opened first because EnableLogging refuses while monitoring.
			EnableLogging();
			StartMonitoring();
		}

		private void tsmnuStartLogToOpenFile_Click(object sender, System.EventArgs e)
		{
			StartMonitoring();
		}

		private void tsbStopMonitoring_ButtonClick(object sender, System.EventArgs e)
		{
			// Stop monitoring.
			StopMonitoring();
		}

		private void tsmnuStopStop_Click(object sender, System.EventArgs e)
		{
			// Stop monitoring trace messages.
			StopMonitoring();
		}

		private void tsmnuStopAndClose_Click(object sender, System.EventArgs e)
		{
			// Stop monitoring trace messages.
			StopMonitoring();

			// This runs after StopMonitoring because DisableLogging does nothing while monitoring.
			if (m_isLogging)
			{
				DisableLogging();
			}		
		}

		private void tsbSaveMessages_Click(object sender, System.EventArgs e)
		{
			// Save the captured messages to a file.
			SaveCapturedMessages();
		}

		private void tsbOpenLogFile_Click(object sender, System.EventArgs e)
		{
			// Open the Viewer / display the last file captured.
			OpenFile();
		}

		private void tsbPrint_Click(object sender, System.EventArgs e)
		{
			// Send the selected messages to the printer.
			PrintMessages();
		}

		private void tsbClearDisplay_Click(object sender, System.EventArgs e)
		{
			// Clear the capture display.
			ClearDisplay();
		}

		private void tsbOptions_Click(object sender, System.EventArgs e)
		{
			// Show the Options dialog.
			ShowOptionsDialog();
		}

		private void timerCheckMemory_Tick(object sender, System.EventArgs e)
		{
			// Check memory usage only when monitoring is enabled.
			if (mnuMonitorStop.Enabled)
			{
				bool bMemoryUsageTooHigh = false; // true when process memory is > 200MB

				long iolsWorkingSet64 = 0;
				long ioMonitorViewerWorkingSet64 = 0;

				// Get working set for the IO process server.
				Process[] procSvrProcs = Process.GetProcessesByName("iprocsvr");
				Process currentProc = Process.GetCurrentProcess();
				foreach (Process proc in procSvrProcs)
				{
					iolsWorkingSet64 = proc.WorkingSet64;
					// The threshold is 200,000,000 bytes (about 190.7 MiB). It is tested against
					// each process with this name, and any one of them over it is enough.
					if (iolsWorkingSet64 > 200000000) // cut off for high memory is 200MB
					{
						bMemoryUsageTooHigh = true;
					}
				}

				// Get working set for IO Monitor Viewer (this app)
				ioMonitorViewerWorkingSet64 = currentProc.WorkingSet64;
				if (ioMonitorViewerWorkingSet64 > 200000000) // cut off for high memory is 200MB
				{
					bMemoryUsageTooHigh = true;
				}

				if (bMemoryUsageTooHigh)
				{
					// This stop flushes pending messages, because StopMonitoring() passes true.
					StopMonitoring();
					string message = "IO Monitor cannot keep up with the volume of trace messages being sent." +
						"\nMonitoring has been stopped.";
					if (!mnuViewOptimizeSpeed.Checked)
					{
						message += "\n\nConsider using the View|Optimize|Optimize for Speed menu item.";
					}
					MessageBox.Show(message, "IO Monitor - Monitoring Stopped", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

		private void SaveCapturedMessages()
		{
			XmlTextWriter xmlOutput = null;
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			// For "C:\logs\trace.xml" this gives "trace.xml", and the InitialDirectory line below
			// gives "C:\logs"; Path splits at the platform's separator.
			saveFileDialog.FileName = Path.GetFileName(m_settings.LogFile);
			saveFileDialog.Filter = IOMonitorStrings.DlgMsgOpenFileFilter;
			saveFileDialog.OverwritePrompt = true;
			saveFileDialog.Title = IOMonitorStrings.DlgMsgLogToFileAs;
			saveFileDialog.InitialDirectory = Path.GetDirectoryName(m_settings.LogFile);
			saveFileDialog.RestoreDirectory = true;
			saveFileDialog.ValidateNames = true;
			if (saveFileDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}

			// Create the output xml stream
			try
			{
				// A null encoding makes XmlTextWriter write UTF-8.
				xmlOutput = new XmlTextWriter(saveFileDialog.FileName, null);
			}
			catch(Exception)
			{
				string msg = "IO Monitor could not open file " + saveFileDialog.FileName + ".";
				MessageBox.Show(msg, "Save Captured Messages", 
					MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
				xmlOutput = null;
				return;
			}

			try
			{
				// Write the prologue
				if (WriteXmlBegin(xmlOutput))
				{
					// Write out the capture messages.
					foreach (CapturedMessage capturedMessage in m_messageCollection)
					{
						IMessage message = capturedMessage.Message;
						message.DumpToXml(xmlOutput);
					}

					// Write the epilogue and close the file.
					WriteXmlEndAndClose(xmlOutput, false);
				}
			}
			catch (Exception ex)
			{
				// The file is closed so that it is not left open; the warning covers a failed close.
				try
				{
					xmlOutput.Close();
				}
				catch (Exception)
				{
				}

				// Provide a warning to the user - but this is not critical to the operation of the Viewer
				MessageBox.Show("Warning: Error saving captured messages.  The message file data may be invalid.\n" + 
					ex.Message, IOMonitorStrings.IOMonitorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Returns false only when the user answers No. With no unsaved changes it returns true
		/// without asking.
		/// </summary>
		private bool CheckSaveBeforeExit()
		{
			if (m_ioMonitorControl.ListViewChanged)
			{
				string msg = IOMonitorStrings.DlgMsgSaveBeforeExit;
				string title = IOMonitorStrings.IOMonitorTitle;
				DialogResult ret = MessageBox.Show(msg, title, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
				if (ret == DialogResult.No)
				{
					return false;
				}
			}

			return true;
		}

		private void OpenFile()
		{
			// Will launch the Viewer.
			string iolsInstallDir = Agilent.TMFramework.Connectivity.IoRegistry.IolsInstallDir;
			if (!iolsInstallDir.EndsWith(@"\"))
			{
				iolsInstallDir += @"\";
			}

			string executable = iolsInstallDir + "IOMonitorViewer.exe";
			// The viewer is started with no arguments, so it opens without a file.
			if (!File.Exists(executable))
			{
				String msg = "IO Monitor could not find the IO Monitor Viewer executable: " + executable;
				MessageBox.Show(msg, "Save Captured Messages", 
					MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
				return;
			}
				
			Process newProc = new Process();
			newProc.StartInfo = new ProcessStartInfo(executable);
			newProc.Start();
		}

		public void PrintMessages()
		{
			PrintDocument pd = new PrintDocument();

			// Margins are in hundredths of an inch, so 25 gives a quarter inch on each side.
			pd.DefaultPageSettings.Margins.Top = 25;
			pd.DefaultPageSettings.Margins.Bottom = 25;
			pd.DefaultPageSettings.Margins.Left = 25;
			pd.DefaultPageSettings.Margins.Right = 25;

			pdlgMessages.Document = pd;
			pdlgMessages.AllowSelection = true;
			pdlgMessages.AllowSomePages = false;
			DialogResult result = pdlgMessages.ShowDialog();

			if (result != DialogResult.OK)
			{
				return;
			}

			try
			{
				// Print errors are only written to trace output.
				MessagePrinter mp = new MessagePrinter(pd, m_ioMonitorControl.SelectedMessageIndices, m_messageCollection);
				mp.Print();
			}
			catch (Exception ex)
			{
				// Not critical to the operation of the Viewer
				Trace.WriteLine(ex.Message);
			}
		}

		/// <summary>
		/// Returns false when the user cancels the clear, and true once both the collection and the
		/// list are emptied.
		/// </summary>
		private bool ClearDisplay()
		{
			if (m_ioMonitorControl.ListViewChanged)
			{
				if (!m_ioMonitorControl.IsMainListViewBlank)
				{
					// If there is data in the MainListView andthe user wants us to prompt for 
					// save / cancel, user has the option to cancel the clear opration
					if (m_settings.ConfirmClear)
					{
						// While monitoring, the user may only go on or stop. Saving is offered
						// only when monitoring is off.
						if (m_isMonitoring)
						{
							// Data in view but monitoring is enabled - warn but can't save data with monitoring enabled.
							string msg = IOMonitorStrings.DlgMsgCantSaveWhenMonitoring;
							string title = IOMonitorStrings.IOMonitorTitle;
							DialogResult ret = MessageBox.Show(msg, title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
							if (ret == DialogResult.No)
							{
								return false;
							}
						}
						else
						{
							// Data in view and monitoring is disabled - warn and save.
							string msg = IOMonitorStrings.DlgMsgSaveBeforeClear;
							string title = IOMonitorStrings.IOMonitorTitle;
							DialogResult ret = MessageBox.Show(msg, title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
							if (ret == DialogResult.Cancel)
							{
								return false;
							}
							else if (ret == DialogResult.Yes)
							{
								// Save the captured messages to a file.
								SaveCapturedMessages();
							}
						}
					}
				}  // if data in the mainListView
			}

			// Clear the capture display.
			m_messageCollection.Clear();
			m_ioMonitorControl.ClearMainListView();

			return true;
		}

		private void StartMonitoring()
		{
			this.Text = IOMonitorStrings.IOMonitorTitle;

			// At the limit with IgnoreEventsOnFullBuffer set, the first incoming message would
			// stop monitoring again, so starting is refused.
			if (m_settings.IgnoreEventsOnFullBuffer && (m_messageCollection.Count >= m_settings.MaxDisplayItems))
			{
				// Cannot start monitoring if the count of messages is already at the buffer limit when 
				// we are set to ignore events when the buffer is full.
				SetUiState();
				return;  
			}

			// This is set on every start, so a later stop flushes pending messages unless the
			// caller asks otherwise.
			m_esMonitoringCoordinator.FlushWhenStopped = true;

			// Start monitoring
			m_esMonitoringCoordinator.StartMonitoring();

			m_isMonitoring = true;
			SetUiState();
		}

		private void StopMonitoring(Boolean flushQueue)
		{
			this.Text = IOMonitorStrings.IOMonitorTitle;

			// The flag is set before StopMonitoring so the coordinator sees it when stopping.
			m_esMonitoringCoordinator.FlushWhenStopped = flushQueue;

			// Stop monitoring
			m_esMonitoringCoordinator.StopMonitoring();

			m_isMonitoring = false;

			SetUiState();
		}

		private void StopMonitoring()
		{
			StopMonitoring(true);
		}

		private void EnableLogging()
		{
			// If monitoring is enabled, don't allow logging to be enabled.
			if (m_isMonitoring)
			{
				return;
			}

			XmlTextWriter xmlLog = null;

			if (m_isLogging)
			{
				// When the file is full its writer is already closed, so only the state is reset.
				if (!m_isLogFileFull)
				{
					// Warn logging is already in progress - possibly log to a different file?
					DialogResult ret = 
						MessageBox.Show("Messages are currently being logged to file\n" + m_settings.LogFile + "\nPress 'OK' to close the current log file and log messages to a new file, or \nPress 'Cancel' to continue logging to the current log file.",
					"Enable Logging", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
					if (ret == DialogResult.Cancel)
					{
						return;
					}
					else
					{
						WriteXmlEndAndClose(m_xmlLogWriter, true);
					}
				}

				m_xmlLogWriter = null;
				m_isLogging = false;
				m_isLogFileFull = false;
			}

			LoggingDialog loggingDialog = new LoggingDialog(m_settings);
			if (loggingDialog.ShowDialog() == DialogResult.Cancel)
			{
				return;
			}

			// Open the log file specifed in the dialog box.
			try
			{
				xmlLog = new XmlTextWriter(loggingDialog.LogFile, null);
			}
			catch(Exception)
			{
				MessageBox.Show("IO Monitor could not open new log file " + loggingDialog.LogFile + ".", 
					"Enable Logging", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
				xmlLog = null;
				return;
			}

			if (WriteXmlBegin(xmlLog))
			{
				// Successfully opened and wrote header to log file - log messages.
				m_settings.LogFile = loggingDialog.LogFile;
				m_xmlLogWriter = xmlLog;
				m_isLogging = true;
				m_isLogFileFull = false;
				tsprgLogFileSize.Value = 0;
				SetUiState();
			}
		}

		private void DisableLogging()
		{
			// If monitoring is enabled, don't allow logging to be disabled.
			if (m_isMonitoring)
			{
				return;
			}

			if (!m_isLogging)
			{
				MessageBox.Show("Messages are not currently being logged.", "Disable Logging", 
					MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				return;
			}

			if (!m_isLogFileFull)  // file already handled
			{
				// Close the XML log file.
				WriteXmlEndAndClose(m_xmlLogWriter, true);  /* report file close errors */
			}

			m_xmlLogWriter = null;
			m_isLogging = false;
			m_isLogFileFull = false;

			// Progress bar turns off with isLogging / SetUIState turns off display.
			SetUiState();
		}

		/// <summary>
		/// Writes the XML prologue and opens TraceSessionDump and TraceList, leaving both open for
		/// messages. If any write fails, it closes the writer and returns false.
		/// </summary>
		private bool WriteXmlBegin(XmlTextWriter writer)
		{
			try
			{
				DateTime now = DateTime.Now;

				// Set format, indentation, quote character
				writer.Formatting = Formatting.Indented;
				writer.Indentation = 4;
				writer.IndentChar = ' ';

				// << xml version="1.0" >>
				writer.WriteStartDocument();

				// << TraceSessionDump>> 
				writer.WriteStartElement("TraceSessionDump");

				// << TraceApp>>IO Monitor << /TraceApp>> 
				writer.WriteStartElement("TraceApp");
				writer.WriteString("IOMonitor");
				writer.WriteEndElement();

				// << Date>>Tuesday, May 27, 2003 << /Date>> 
				writer.WriteStartElement("Date");
				writer.WriteString(now.ToString("dddd, MMMM dd, yyyy", CultureInfo.InvariantCulture));
				writer.WriteEndElement();

				// << Traces> 
				writer.WriteStartElement("TraceList");
			}
			catch(Exception e)
			{
				MessageBox.Show("Warning: The log file could not be written.\n" + e.Message, IOMonitorStrings.IOMonitorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				try
				{
					writer.Close();
				}
				catch
				{
					// We tried... 
				}
				writer = null;
				return false;
			}
			return true;
		}

		private void WriteXmlEndAndClose(XmlTextWriter writer, bool reportCloseErrors)
		{
			// A null writer is skipped, so calls made after the file is already closed do nothing.
			if (writer == null)
			{
				return;
			}

			try
			{
				// <traces>... </trace> 
				writer.WriteEndElement();

				// <TraceSessionDump>...</TraceSessionDump>
				writer.WriteEndElement();

				writer.WriteEndDocument();
				writer.Flush();
				writer.Close();
				writer = null;
			}
			catch(Exception e)
			{
				if (reportCloseErrors)
				{
					MessageBox.Show("Warning: There was an error closing the log.  The log file data may be invalid.\n" + e.Message, IOMonitorStrings.IOMonitorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				return;
			}
		}

		private void SetUiState()
		{
			// Enable/disable appropriate menu items.
			mnuFileSave.Enabled = !m_isMonitoring;
			mnuFileOpen.Enabled = !m_isMonitoring;
			mnuFilePrint.Enabled = !m_isMonitoring;
			mnuFileExit.Enabled = !m_isMonitoring;

			mnuMonitorStart.Enabled = !m_isMonitoring;
			mnuMonitorStart.Visible = !m_isMonitoring;
			// Logging to the open file and closing it are offered only while a log is open and not
			// full.
			mnuMonitorStartLogToOpen.Enabled = (m_isLogging && !m_isLogFileFull);
			mnuMonitorStop.Enabled = m_isMonitoring;
			mnuMonitorStop.Visible = m_isMonitoring;
			mnuMonitorStopAndClose.Enabled = (m_isLogging && !m_isLogFileFull);

			mnuToolsOptions.Enabled = !m_isMonitoring;
		
			tsbSaveMessages.Enabled = !m_isMonitoring;
			tsbPrint.Enabled = !m_isMonitoring;
			tsbStartMonitoring.Enabled = !m_isMonitoring;
			tsbStartMonitoring.Visible = !m_isMonitoring;
			tsmnuStartLogToOpen.Enabled = (m_isLogging && !m_isLogFileFull);
			tsbStopMonitoring.Enabled = m_isMonitoring;
			tsbStopMonitoring.Visible = m_isMonitoring;
			tsmnuStopAndClose.Enabled = (m_isLogging && !m_isLogFileFull);

			tsbOptions.Enabled = !m_isMonitoring;
			tsbOpenLogFile.Enabled = !m_isMonitoring;

			// Load the status bar accordingly.
			tsLoggingInfo.Visible = m_isLogging;

			statusbar.Text = m_isMonitoring ? IOMonitorStrings.StatusBarMonitoringEnabled : IOMonitorStrings.StatusBarMonitoringDisabled;
			if (m_isLogging)
			{
				if (m_isLogFileFull)
				{
					statusbar.Text += ", " + String.Format(IOMonitorStrings.StatusBarLogFileFull, m_settings.LogFile);
					tslblFileName.Text = IOMonitorStrings.LogFileFull;
				}
				else
				{
					statusbar.Text += ", " + String.Format(IOMonitorStrings.StatusBarLoggingEnabled, m_settings.LogFile);
					tslblFileName.Text = String.Format(IOMonitorStrings.StatusBarLoggingEnabled, m_settings.LogFile);
				}
			}
			else
			{
				statusbar.Text += ", " + IOMonitorStrings.StatusBarLoggingDisabled;
				tslblFileName.Text = IOMonitorStrings.StatusBarLoggingDisabled;
			}

			// 0x100000 is one MiB, so 10485760 bytes shows 10. Integer division drops any
			// remainder, so a maximum under 1 MiB shows 0.
			long maxFileSizeMb = (m_settings.MaxLogFileSize / 0x100000);
			tslblMaxFileSize.Text = String.Format(IOMonitorStrings.MaxFileSize, maxFileSizeMb.ToString());
		}

		private void ShowOptionsDialog()
		{
			OptionsDialog dialog = new OptionsDialog(m_settings);
			dialog.Location = m_optionsDialogLocation;
			DialogResult dialogResult = dialog.ShowDialog();
			// The location is kept so the dialog reopens where the user last left it during this
			// session.
			m_optionsDialogLocation = dialog.Location;
			if (dialogResult == DialogResult.OK)
			{
				// The list is rebuilt only when display settings changed. Every message's
				// IsDisplayed is recomputed so that trimming removes the right list rows.
				if (dialog.DisplayCodesChanged)  // only clear and
				{
					m_ioMonitorControl.ClearMainListView();

					// Move the messages that are now set for display onto the list view.
					foreach (CapturedMessage message in m_messageCollection)
					{
						// Display the message in the main list / see if forDisplay changes
						OptionSources.SourcesRow row = m_settings.Sources.Sources.FindBySource(message.Message.MessageSource);
						Boolean forDisplay = (row == null) ? false : row.Display;
						message.IsDisplayed = forDisplay;

						if (forDisplay)
						{
							ListViewItem item = message.Message.GetListViewItem();
							m_ioMonitorControl.InsertIntoListView(item, (message.Message.ReturnCode != 0), message.Message.IsMerged);
						}
					}

					// Remove the oldest message if we've captured the limit of messages wanted
					while (m_messageCollection.Count > m_settings.MaxDisplayItems)
					{
						if (m_messageCollection[0].IsDisplayed)
						{
							// Remove it from the display list (listViewMessages)
							m_ioMonitorControl.RemoveFirstMessage();
						}
						m_messageCollection.RemoveAt(0);
					}
				}
			}
		}

		private void ShowIOHelp(String helpFile, String helpFileName)
		{
			try 
			{
				// Any exception while locating or opening the file is shown as the same not-found
				// message.
				string fullHelpFilePath = Path.Combine(m_helpPath, helpFile);

				if (!File.Exists(fullHelpFilePath))
				{
					MessageBox.Show(helpFileName + " help file cannot be found.", IOMonitorStrings.HelpTitle, MessageBoxButtons.OK);
					return;
				}

				Help.ShowHelp(this, fullHelpFilePath);
			} 
			catch 
			{
				MessageBox.Show(helpFileName + " help file cannot be found.", IOMonitorStrings.HelpTitle, MessageBoxButtons.OK);
			}
		}

		private void ShowAboutBox()
		{
			Agilent.TMFramework.InternalUtils.WinForms.AboutBoxForm aBoxFormRef = null;
			try
			{
				// Show an About Box with description and the version of the
				// application
				aBoxFormRef = new Agilent.TMFramework.InternalUtils.WinForms.AboutBoxForm();

				aBoxFormRef.Icon = this.Icon;
				aBoxFormRef.Text = String.Format(IOMonitorStrings.AboutBoxTitle, IOMonitorStrings.IOMonitorTitle);
				aBoxFormRef.AboutText = IOMonitorStrings.AboutBoxDesc;
				aBoxFormRef.VersionInfo = GetIOLSVersionString();
				string aboutBoxResourceName = this.GetType().Namespace + ".AboutBox.bmp";
				// Any failure here, such as a missing resource, skips the About box without a
				// message.
				Stream stream = this.GetType().Module.Assembly.GetManifestResourceStream(aboutBoxResourceName);
				Bitmap bitmap = new Bitmap(stream);
				stream.Close();
				aBoxFormRef.PictureBox.Image = bitmap;

				aBoxFormRef.ShowDialog(this);
			}
			catch (Exception)
			{
			}
			finally
			{
				if (aBoxFormRef != null)
				{
					aBoxFormRef.Dispose();
				}
			}
		}

		private string _iolsVersion = String.Empty;

		public string GetIOLSVersionString()
		{
			// The value is cached. An empty result, including a missing key or value, is read
			// again on the next call.
			if (String.IsNullOrEmpty(_iolsVersion))
			{
				const String registryVersionKey = @"SOFTWARE\Agilent\IO Libraries Suite\CurrentVersion";
				const String versionName = "CurrentVersion";
				String result = String.Empty;

				using (RegistryKey iols = Registry.LocalMachine.OpenSubKey(registryVersionKey))
				{
					if (iols != null)
					{
						result = (String) iols.GetValue(versionName);
						if (result == null)
						{
							result = String.Empty;
						}
					}
				}

				_iolsVersion = result;
			}

			return _iolsVersion;
		}

		private string m_helpPath = String.Empty;

		private void ProgrammaticMonitoringControl()
		{
			const uint ONE_SECOND = 1000;

			// Each wait times out after one second, so this loop re-checks m_isRunning and exits
			// soon after the form closes.
			while (m_isRunning)
			{
				AgtTraceHelper.Status status;

				if (AgtTraceHelper.GlobalEnabled)
				{
					// wait for global state to change
					status = AgtTraceHelper.WaitForTracingNotEnabled(ONE_SECOND);
					// Success means tracing was switched off elsewhere before the one-second
					// timeout ran out.
					if (status == AgtTraceHelper.Status.Success)
					{
						if (AgtTraceHelper.LogToIoMonitor == true)
						{
							// A stop caused by tracing being switched off elsewhere does not flush
							// pending messages. The form is changed on its own thread.
							Invoke(new MethodInvoker(delegate { StopMonitoring(false); }));  // Don't Flush
						}
					}
				}
				else
				{
					// wait for global state to change
					status = AgtTraceHelper.WaitForTracingEnabled(ONE_SECOND);
					if (status == AgtTraceHelper.Status.Success)
					{
						// Monitoring starts here only when the records are to go to the IO Monitor.
						if (AgtTraceHelper.LogToIoMonitor == true)
						{
							Invoke(new MethodInvoker(StartMonitoring));
						}
					}
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IOMonitor));
			this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
			this.m_ioMonitorControl = new Agilent.TMFramework.InstrumentIO.Tracing.IOMonitorControl();
			this.statusbar = new System.Windows.Forms.StatusBar();
			this.tsMain = new System.Windows.Forms.ToolStrip();
			this.tsbStartMonitoring = new System.Windows.Forms.ToolStripSplitButton();
			this.tsmnuStartNoLogging = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmnuStartLogToNew = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmnuStartLogToOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbStopMonitoring = new System.Windows.Forms.ToolStripSplitButton();
			this.tsmnuStopStop = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmnuStopAndClose = new System.Windows.Forms.ToolStripMenuItem();
			this.tss1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbSaveMessages = new System.Windows.Forms.ToolStripButton();
			this.tsbOpenLogFile = new System.Windows.Forms.ToolStripButton();
			this.tsbPrint = new System.Windows.Forms.ToolStripButton();
			this.tss2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbClearDisplay = new System.Windows.Forms.ToolStripButton();
			this.tsbOptions = new System.Windows.Forms.ToolStripButton();
			this.tsLoggingInfo = new System.Windows.Forms.ToolStrip();
			this.tslblFileName = new System.Windows.Forms.ToolStripLabel();
			this.tss4 = new System.Windows.Forms.ToolStripSeparator();
			this.tslblPercentOfCapacity = new System.Windows.Forms.ToolStripLabel();
			this.tsprgLogFileSize = new System.Windows.Forms.ToolStripProgressBar();
			this.tslblMaxFileSize = new System.Windows.Forms.ToolStripLabel();
			this.mnuMain = new System.Windows.Forms.MainMenu(this.components);
			this.mnuFile = new System.Windows.Forms.MenuItem();
			this.mnuFileSave = new System.Windows.Forms.MenuItem();
			this.mnuFileOpen = new System.Windows.Forms.MenuItem();
			this.mnuFileSeparator1 = new System.Windows.Forms.MenuItem();
			this.mnuFilePrint = new System.Windows.Forms.MenuItem();
			this.mnuFileSeparator3 = new System.Windows.Forms.MenuItem();
			this.mnuFileExit = new System.Windows.Forms.MenuItem();
			this.mnuView = new System.Windows.Forms.MenuItem();
			this.mnuViewClearDisplay = new System.Windows.Forms.MenuItem();
			this.mnuViewOptimize = new System.Windows.Forms.MenuItem();
			this.mnuViewOptimizeViewing = new System.Windows.Forms.MenuItem();
			this.mnuViewOptimizeSpeed = new System.Windows.Forms.MenuItem();
			this.mnuMonitor = new System.Windows.Forms.MenuItem();
			this.mnuMonitorStart = new System.Windows.Forms.MenuItem();
			this.mnuMonitorStartNoLogging = new System.Windows.Forms.MenuItem();
			this.mnuMonitorStartLogToNew = new System.Windows.Forms.MenuItem();
			this.mnuMonitorStartLogToOpen = new System.Windows.Forms.MenuItem();
			this.mnuMonitorStop = new System.Windows.Forms.MenuItem();
			this.mnuMonitorStopStop = new System.Windows.Forms.MenuItem();
			this.mnuMonitorStopAndClose = new System.Windows.Forms.MenuItem();
			this.mnuTools = new System.Windows.Forms.MenuItem();
			this.mnuToolsOptions = new System.Windows.Forms.MenuItem();
			this.mnuHelp = new System.Windows.Forms.MenuItem();
			this.mnuHelpIoMonitor = new System.Windows.Forms.MenuItem();
			this.mnuHelpVisa = new System.Windows.Forms.MenuItem();
			this.mnuHelpVisaCom = new System.Windows.Forms.MenuItem();
			this.mnuHelpSicl = new System.Windows.Forms.MenuItem();
			this.mnuHelpSeparator = new System.Windows.Forms.MenuItem();
			this.mnuHelpAbout = new System.Windows.Forms.MenuItem();
			this.timerCheckMemory = new System.Windows.Forms.Timer(this.components);
			this.pdlgMessages = new System.Windows.Forms.PrintDialog();
			this.toolStripContainer1.ContentPanel.SuspendLayout();
			this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
			this.toolStripContainer1.SuspendLayout();
			this.tsMain.SuspendLayout();
			this.tsLoggingInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStripContainer1.ContentPanel
			// 
			resources.ApplyResources(this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
			this.toolStripContainer1.ContentPanel.Controls.Add(this.m_ioMonitorControl);
			this.toolStripContainer1.ContentPanel.Controls.Add(this.statusbar);
			resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
			this.toolStripContainer1.Name = "toolStripContainer1";
			// 
			// toolStripContainer1.TopToolStripPanel
			// 
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.tsMain);
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.tsLoggingInfo);
			// 
			// m_ioMonitorControl
			// 
			resources.ApplyResources(this.m_ioMonitorControl, "m_ioMonitorControl");
			this.m_ioMonitorControl.ListViewChanged = false;
			this.m_ioMonitorControl.MainListViewHeight = 255;
			this.m_ioMonitorControl.Name = "m_ioMonitorControl";
			this.m_ioMonitorControl.ParamDetailListViewWidth = 470;
			this.m_ioMonitorControl.Load += new System.EventHandler(this.ioMonitorControl_Load);
			this.m_ioMonitorControl.SelectedParameterIndexChanged += new Agilent.TMFramework.InstrumentIO.Tracing.SelectedParameterIndexChangedEventHandler(this.m_ioMonitorControl_SelectedParameterChanged);
			this.m_ioMonitorControl.SelectedMessageIndexChanged += new Agilent.TMFramework.InstrumentIO.Tracing.SelectedMessageIndexChangedEventHandler(this.m_ioMonitorControl_SelectedMessageChanged);
			// 
			// statusbar
			// 
			resources.ApplyResources(this.statusbar, "statusbar");
			this.statusbar.Name = "statusbar";
			// 
			// tsMain
			// 
			resources.ApplyResources(this.tsMain, "tsMain");
			this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbStartMonitoring,
            this.tsbStopMonitoring,
            this.tss1,
            this.tsbSaveMessages,
            this.tsbOpenLogFile,
            this.tsbPrint,
            this.tss2,
            this.tsbClearDisplay,
            this.tsbOptions});
			this.tsMain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.tsMain.Name = "tsMain";
			this.tsMain.Stretch = true;
			// 
			// tsbStartMonitoring
			// 
			this.tsbStartMonitoring.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.tsbStartMonitoring.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmnuStartNoLogging,
            this.tsmnuStartLogToNew,
            this.tsmnuStartLogToOpen});
			resources.ApplyResources(this.tsbStartMonitoring, "tsbStartMonitoring");
			this.tsbStartMonitoring.Name = "tsbStartMonitoring";
			this.tsbStartMonitoring.ButtonClick += new System.EventHandler(this.tsbStartMonitoring_ButtonClick);
			// 
			// tsmnuStartNoLogging
			// 
			this.tsmnuStartNoLogging.Name = "tsmnuStartNoLogging";
			resources.ApplyResources(this.tsmnuStartNoLogging, "tsmnuStartNoLogging");
			this.tsmnuStartNoLogging.Click += new System.EventHandler(this.tsmnuStartNoLogging_Click);
			// 
			// tsmnuStartLogToNew
			// 
			this.tsmnuStartLogToNew.Name = "tsmnuStartLogToNew";
			resources.ApplyResources(this.tsmnuStartLogToNew, "tsmnuStartLogToNew");
			this.tsmnuStartLogToNew.Click += new System.EventHandler(this.tsmnuStartLogToNew_Click);
			// 
			// tsmnuStartLogToOpen
			// 
			this.tsmnuStartLogToOpen.Name = "tsmnuStartLogToOpen";
			resources.ApplyResources(this.tsmnuStartLogToOpen, "tsmnuStartLogToOpen");
			this.tsmnuStartLogToOpen.Click += new System.EventHandler(this.tsmnuStartLogToOpenFile_Click);
			// 
			// tsbStopMonitoring
			// 
			this.tsbStopMonitoring.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmnuStopStop,
            this.tsmnuStopAndClose});
			resources.ApplyResources(this.tsbStopMonitoring, "tsbStopMonitoring");
			this.tsbStopMonitoring.Name = "tsbStopMonitoring";
			this.tsbStopMonitoring.ButtonClick += new System.EventHandler(this.tsbStopMonitoring_ButtonClick);
			// 
			// tsmnuStopStop
			// 
			this.tsmnuStopStop.Name = "tsmnuStopStop";
			resources.ApplyResources(this.tsmnuStopStop, "tsmnuStopStop");
			this.tsmnuStopStop.Click += new System.EventHandler(this.tsmnuStopStop_Click);
			// 
			// tsmnuStopAndClose
			// 
			this.tsmnuStopAndClose.Name = "tsmnuStopAndClose";
			resources.ApplyResources(this.tsmnuStopAndClose, "tsmnuStopAndClose");
			this.tsmnuStopAndClose.Click += new System.EventHandler(this.tsmnuStopAndClose_Click);
			// 
			// tss1
			// 
			this.tss1.Name = "tss1";
			resources.ApplyResources(this.tss1, "tss1");
			// 
			// tsbSaveMessages
			// 
			resources.ApplyResources(this.tsbSaveMessages, "tsbSaveMessages");
			this.tsbSaveMessages.Margin = new System.Windows.Forms.Padding(1, 1, 1, 2);
			this.tsbSaveMessages.Name = "tsbSaveMessages";
			this.tsbSaveMessages.Click += new System.EventHandler(this.tsbSaveMessages_Click);
			// 
			// tsbOpenLogFile
			// 
			resources.ApplyResources(this.tsbOpenLogFile, "tsbOpenLogFile");
			this.tsbOpenLogFile.Margin = new System.Windows.Forms.Padding(1, 1, 1, 2);
			this.tsbOpenLogFile.Name = "tsbOpenLogFile";
			this.tsbOpenLogFile.Click += new System.EventHandler(this.tsbOpenLogFile_Click);
			// 
			// tsbPrint
			// 
			resources.ApplyResources(this.tsbPrint, "tsbPrint");
			this.tsbPrint.Margin = new System.Windows.Forms.Padding(1, 1, 1, 2);
			this.tsbPrint.Name = "tsbPrint";
			this.tsbPrint.Click += new System.EventHandler(this.tsbPrint_Click);
			// 
			// tss2
			// 
			this.tss2.Name = "tss2";
			resources.ApplyResources(this.tss2, "tss2");
			// 
			// tsbClearDisplay
			// 
			resources.ApplyResources(this.tsbClearDisplay, "tsbClearDisplay");
			this.tsbClearDisplay.Margin = new System.Windows.Forms.Padding(1, 1, 1, 2);
			this.tsbClearDisplay.Name = "tsbClearDisplay";
			this.tsbClearDisplay.Click += new System.EventHandler(this.tsbClearDisplay_Click);
			// 
			// tsbOptions
			// 
			resources.ApplyResources(this.tsbOptions, "tsbOptions");
			this.tsbOptions.Margin = new System.Windows.Forms.Padding(1, 1, 1, 2);
			this.tsbOptions.Name = "tsbOptions";
			this.tsbOptions.Click += new System.EventHandler(this.tsbOptions_Click);
			// 
			// tsLoggingInfo
			// 
			resources.ApplyResources(this.tsLoggingInfo, "tsLoggingInfo");
			this.tsLoggingInfo.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsLoggingInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslblFileName,
            this.tss4,
            this.tslblPercentOfCapacity,
            this.tsprgLogFileSize,
            this.tslblMaxFileSize});
			this.tsLoggingInfo.Name = "tsLoggingInfo";
			this.tsLoggingInfo.Stretch = true;
			// 
			// tslblFileName
			// 
			this.tslblFileName.ActiveLinkColor = System.Drawing.Color.RosyBrown;
			resources.ApplyResources(this.tslblFileName, "tslblFileName");
			this.tslblFileName.Name = "tslblFileName";
			// 
			// tss4
			// 
			this.tss4.Name = "tss4";
			resources.ApplyResources(this.tss4, "tss4");
			// 
			// tslblPercentOfCapacity
			// 
			resources.ApplyResources(this.tslblPercentOfCapacity, "tslblPercentOfCapacity");
			this.tslblPercentOfCapacity.Margin = new System.Windows.Forms.Padding(1, 1, 0, 2);
			this.tslblPercentOfCapacity.Name = "tslblPercentOfCapacity";
			// 
			// tsprgLogFileSize
			// 
			this.tsprgLogFileSize.Margin = new System.Windows.Forms.Padding(1, 3, 1, 4);
			this.tsprgLogFileSize.Name = "tsprgLogFileSize";
			resources.ApplyResources(this.tsprgLogFileSize, "tsprgLogFileSize");
			this.tsprgLogFileSize.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			// 
			// tslblMaxFileSize
			// 
			resources.ApplyResources(this.tslblMaxFileSize, "tslblMaxFileSize");
			this.tslblMaxFileSize.Margin = new System.Windows.Forms.Padding(1, 1, 1, 2);
			this.tslblMaxFileSize.Name = "tslblMaxFileSize";
			// 
			// mnuMain
			// 
			this.mnuMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuFile,
            this.mnuView,
            this.mnuMonitor,
            this.mnuTools,
            this.mnuHelp});
			// 
			// mnuFile
			// 
			this.mnuFile.Index = 0;
			this.mnuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuFileSave,
            this.mnuFileOpen,
            this.mnuFileSeparator1,
            this.mnuFilePrint,
            this.mnuFileSeparator3,
            this.mnuFileExit});
			resources.ApplyResources(this.mnuFile, "mnuFile");
			// 
			// mnuFileSave
			// 
			this.mnuFileSave.Index = 0;
			resources.ApplyResources(this.mnuFileSave, "mnuFileSave");
			this.mnuFileSave.Click += new System.EventHandler(this.mnuFileSave_Click);
			// 
			// mnuFileOpen
			// 
			this.mnuFileOpen.Index = 1;
			resources.ApplyResources(this.mnuFileOpen, "mnuFileOpen");
			this.mnuFileOpen.Click += new System.EventHandler(this.mnuFileOpen_Click);
			// 
			// mnuFileSeparator1
			// 
			this.mnuFileSeparator1.Index = 2;
			resources.ApplyResources(this.mnuFileSeparator1, "mnuFileSeparator1");
			// 
			// mnuFilePrint
			// 
			this.mnuFilePrint.Index = 3;
			resources.ApplyResources(this.mnuFilePrint, "mnuFilePrint");
			this.mnuFilePrint.Click += new System.EventHandler(this.mnuFilePrint_Click);
			// 
			// mnuFileSeparator3
			// 
			this.mnuFileSeparator3.Index = 4;
			resources.ApplyResources(this.mnuFileSeparator3, "mnuFileSeparator3");
			// 
			// mnuFileExit
			// 
			this.mnuFileExit.Index = 5;
			resources.ApplyResources(this.mnuFileExit, "mnuFileExit");
			this.mnuFileExit.Click += new System.EventHandler(this.mnuFileExit_Click);
			// 
			// mnuView
			// 
			this.mnuView.Index = 1;
			this.mnuView.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuViewClearDisplay,
            this.mnuViewOptimize});
			resources.ApplyResources(this.mnuView, "mnuView");
			// 
			// mnuViewClearDisplay
			// 
			this.mnuViewClearDisplay.Index = 0;
			resources.ApplyResources(this.mnuViewClearDisplay, "mnuViewClearDisplay");
			this.mnuViewClearDisplay.Click += new System.EventHandler(this.mnuViewClearDisplay_Click);
			// 
			// mnuViewOptimize
			// 
			this.mnuViewOptimize.Index = 1;
			this.mnuViewOptimize.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuViewOptimizeViewing,
            this.mnuViewOptimizeSpeed});
			this.mnuViewOptimize.RadioCheck = true;
			resources.ApplyResources(this.mnuViewOptimize, "mnuViewOptimize");
			// 
			// mnuViewOptimizeViewing
			// 
			this.mnuViewOptimizeViewing.Checked = true;
			this.mnuViewOptimizeViewing.Index = 0;
			resources.ApplyResources(this.mnuViewOptimizeViewing, "mnuViewOptimizeViewing");
			this.mnuViewOptimizeViewing.Click += new System.EventHandler(this.mnuViewOptimizeViewing_Click);
			// 
			// mnuViewOptimizeSpeed
			// 
			this.mnuViewOptimizeSpeed.Index = 1;
			resources.ApplyResources(this.mnuViewOptimizeSpeed, "mnuViewOptimizeSpeed");
			this.mnuViewOptimizeSpeed.Click += new System.EventHandler(this.mnuViewOptimizeSpeed_Click);
			// 
			// mnuMonitor
			// 
			this.mnuMonitor.Index = 2;
			this.mnuMonitor.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuMonitorStart,
            this.mnuMonitorStop});
			resources.ApplyResources(this.mnuMonitor, "mnuMonitor");
			// 
			// mnuMonitorStart
			// 
			this.mnuMonitorStart.Index = 0;
			this.mnuMonitorStart.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuMonitorStartNoLogging,
            this.mnuMonitorStartLogToNew,
            this.mnuMonitorStartLogToOpen});
			resources.ApplyResources(this.mnuMonitorStart, "mnuMonitorStart");
			this.mnuMonitorStart.Click += new System.EventHandler(this.mnuMonitorStart_Click);
			// 
			// mnuMonitorStartNoLogging
			// 
			this.mnuMonitorStartNoLogging.Index = 0;
			resources.ApplyResources(this.mnuMonitorStartNoLogging, "mnuMonitorStartNoLogging");
			this.mnuMonitorStartNoLogging.Click += new System.EventHandler(this.mnuMonitorStartNoLogging_Click);
			// 
			// mnuMonitorStartLogToNew
			// 
			this.mnuMonitorStartLogToNew.Index = 1;
			resources.ApplyResources(this.mnuMonitorStartLogToNew, "mnuMonitorStartLogToNew");
			this.mnuMonitorStartLogToNew.Click += new System.EventHandler(this.mnuMonitorStartLogToNew_Click);
			// 
			// mnuMonitorStartLogToOpen
			// 
			this.mnuMonitorStartLogToOpen.Index = 2;
			resources.ApplyResources(this.mnuMonitorStartLogToOpen, "mnuMonitorStartLogToOpen");
			this.mnuMonitorStartLogToOpen.Click += new System.EventHandler(this.mnuMonitorStartLogToOpen_Click);
			// 
			// mnuMonitorStop
			// 
			this.mnuMonitorStop.Index = 1;
			this.mnuMonitorStop.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuMonitorStopStop,
            this.mnuMonitorStopAndClose});
			resources.ApplyResources(this.mnuMonitorStop, "mnuMonitorStop");
			this.mnuMonitorStop.Click += new System.EventHandler(this.mnuMonitorStop_Click);
			// 
			// mnuMonitorStopStop
			// 
			this.mnuMonitorStopStop.Index = 0;
			resources.ApplyResources(this.mnuMonitorStopStop, "mnuMonitorStopStop");
			this.mnuMonitorStopStop.Click += new System.EventHandler(this.mnuMonitorStopStop_Click);
			// 
			// mnuMonitorStopAndClose
			// 
			this.mnuMonitorStopAndClose.Index = 1;
			resources.ApplyResources(this.mnuMonitorStopAndClose, "mnuMonitorStopAndClose");
			this.mnuMonitorStopAndClose.Click += new System.EventHandler(this.mnuMonitorStopAndClose_Click);
			// 
			// mnuTools
			// 
			this.mnuTools.Index = 3;
			this.mnuTools.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuToolsOptions});
			resources.ApplyResources(this.mnuTools, "mnuTools");
			// 
			// mnuToolsOptions
			// 
			this.mnuToolsOptions.Index = 0;
			resources.ApplyResources(this.mnuToolsOptions, "mnuToolsOptions");
			this.mnuToolsOptions.Click += new System.EventHandler(this.mnuToolsOptions_Click);
			// 
			// mnuHelp
			// 
			this.mnuHelp.Index = 4;
			this.mnuHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuHelpIoMonitor,
            this.mnuHelpVisa,
            this.mnuHelpVisaCom,
            this.mnuHelpSicl,
            this.mnuHelpSeparator,
            this.mnuHelpAbout});
			resources.ApplyResources(this.mnuHelp, "mnuHelp");
			// 
			// mnuHelpIoMonitor
			// 
			this.mnuHelpIoMonitor.Index = 0;
			resources.ApplyResources(this.mnuHelpIoMonitor, "mnuHelpIoMonitor");
			this.mnuHelpIoMonitor.Click += new System.EventHandler(this.mnuHelpIoMonitor_Click);
			// 
			// mnuHelpVisa
			// 
			this.mnuHelpVisa.Index = 1;
			resources.ApplyResources(this.mnuHelpVisa, "mnuHelpVisa");
			this.mnuHelpVisa.Click += new System.EventHandler(this.mnuHelpVisa_Click);
			// 
			// mnuHelpVisaCom
			// 
			this.mnuHelpVisaCom.Index = 2;
			resources.ApplyResources(this.mnuHelpVisaCom, "mnuHelpVisaCom");
			this.mnuHelpVisaCom.Click += new System.EventHandler(this.mnuHelpVisaCom_Click);
			// 
			// mnuHelpSicl
			// 
			this.mnuHelpSicl.Index = 3;
			resources.ApplyResources(this.mnuHelpSicl, "mnuHelpSicl");
			this.mnuHelpSicl.Click += new System.EventHandler(this.mnuHelpSicl_Click);
			// 
			// mnuHelpSeparator
			// 
			this.mnuHelpSeparator.Index = 4;
			resources.ApplyResources(this.mnuHelpSeparator, "mnuHelpSeparator");
			// 
			// mnuHelpAbout
			// 
			this.mnuHelpAbout.Index = 5;
			resources.ApplyResources(this.mnuHelpAbout, "mnuHelpAbout");
			this.mnuHelpAbout.Click += new System.EventHandler(this.mnuHelpAbout_Click);
			// 
			// timerCheckMemory
			// 
			this.timerCheckMemory.Enabled = true;
			this.timerCheckMemory.Interval = 10000;
			this.timerCheckMemory.Tick += new System.EventHandler(this.timerCheckMemory_Tick);
			// 
			// pdlgMessages
			// 
			this.pdlgMessages.UseEXDialog = true;
			// 
			// IOMonitor
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.toolStripContainer1);
			this.Menu = this.mnuMain;
			this.Name = "IOMonitor";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.ioMonitor_Closing);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ioMonitor_HelpRequested);
			this.toolStripContainer1.ContentPanel.ResumeLayout(false);
			this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
			this.toolStripContainer1.TopToolStripPanel.PerformLayout();
			this.toolStripContainer1.ResumeLayout(false);
			this.toolStripContainer1.PerformLayout();
			this.tsMain.ResumeLayout(false);
			this.tsMain.PerformLayout();
			this.tsLoggingInfo.ResumeLayout(false);
			this.tsLoggingInfo.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

	}
}
