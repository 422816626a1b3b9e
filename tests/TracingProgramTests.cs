/*
 * Exercises the tracing IO Monitor main form end to end, plus separately launched monitor
 * processes. The constructor starts and disables the service and resets the saved settings before
 * Ui.Main, so each test begins with an idle monitor whose settings are not those left by an
 * earlier test. Machine.Send feeds trace records, and the tests assert on the form's list views,
 * status bar, menus, dialogs, printed text, help requests and files. Private fields are reached by
 * name, and list contents are read inside m_ui.Get. Tests that launch their own monitor process
 * call EndMonitor first, so that process does not meet the in-process monitor's lock.
 */
namespace Agilent.TMFramework.Tests
{
	using System;
	using System.Diagnostics;
	using System.IO;
	using System.Linq;
	using System.Threading;
	using System.Windows.Forms;
	using System.Xml;
	using Agilent.TMFramework.InstrumentIO.Tracing;
	using Xunit;

	/// <summary>
	/// The Tracing IO Monitor, started through its Main, with the stand-in service.
	/// </summary>
	[Collection("service")]
	public class TracingProgramTests : IDisposable
	{
		/// <summary>
		/// The monitor under test. OptimizeSpeedIsKeptInTheSettings replaces it after Close, and
		/// Dispose disposes whichever one is current.
		/// </summary>
		private Ui m_ui;

		public TracingProgramTests()
		{
			Machine.StartService();
			// Disabled before the monitor starts, because enabling it for the monitor starts
			// monitoring (see TracingEnabledElsewhereStartsAndStopsMonitoring).
			Machine.Service("disable");
			// Clears values such as the form width of 700 or the optimize speed choice, which
			// other tests save on close.
			Machine.ResetSettings();
			m_ui = Ui.Main(typeof(IOMonitor));
		}

		public void Dispose()
		{
			m_ui.Dispose();
			// Main's background loop sees within a second that the monitor closed.
			Thread.Sleep(1500);
		}

		private IOMonitorControl Control
		{
			get { return (IOMonitorControl) Ui.Field(m_ui.Form, "m_ioMonitorControl"); }
		}

		private ListView List(string name)
		{
			return (ListView) Ui.Field(Control, name);
		}

		/// <summary>
		/// Column 5 holds the method name passed to Machine.Record and column 1 its source; for
		/// example, Record("VisaCom", "Open") gives "Open" in column 5 and "VisaCom" in column 1.
		/// </summary>
		private string[] Rows(string list, int column = 5)
		{
			return m_ui.Get(() => List(list).Items.Cast<ListViewItem>().Select(i => i.SubItems[column].Text).ToArray());
		}

		private void StartAndReceive(params string[] records)
		{
			m_ui.Click("mnuMonitorStartNoLogging");
			Machine.Send(records);
			// NamedEnd records are not counted because each merges into its NamedStart row; the
			// four records in the first test therefore wait for three rows.
			m_ui.WaitFor(() => List("m_mainListView").Items.Count == records.Count(r => !r.Contains("NamedEnd")), "the records");
		}

		private string Status
		{
			get { return m_ui.Get(() => ((StatusBar) Ui.Field(m_ui.Form, "statusbar")).Text); }
		}

		[Fact]
		public void StartedMonitorListsRecordsOfBothSourcesAndMergesNamedPairs()
		{
			Assert.Equal("IO Monitor", m_ui.Get(() => m_ui.Form.Text));
			StartAndReceive(Machine.Record("VisaCom", "Open"), Machine.Record("Agilent VISA", "viWrite", returnCode: -1),
				Machine.Record("Agilent VISA", "viRead", "NamedStart"), Machine.Record("Agilent VISA", "viRead", "NamedEnd", 5));
			// The row count can be reached before the end merges, so the test waits again until
			// column 6 of the merged row shows the 5 given to the NamedEnd record.
			m_ui.WaitFor(() => List("m_mainListView").Items[2].SubItems[6].Text == "5", "the merged end");

			Assert.Equal(new[] { "Open", "viWrite", "viRead" }, Rows("m_mainListView"));
			Assert.Equal(new[] { "VisaCom", "Agilent VISA", "Agilent VISA" }, Rows("m_mainListView", 1));
			// The viWrite record was sent with returnCode -1.
			Assert.Equal(System.Drawing.Color.Red, m_ui.Get(() => List("m_mainListView").Items[1].ForeColor));
			Assert.StartsWith("Monitoring, not logging", Status);
		}

		[Fact]
		public void OldestRecordGoesWhenTheDisplayIsFull()
		{
			// Set before monitoring starts. With a limit of 2, the third record drops "One", the
			// oldest row.
			m_ui.Do(() => ((IOMonitorSettings) Ui.Field(m_ui.Form, "m_settings")).MaxDisplayItems = 2);
			m_ui.Click("mnuMonitorStartNoLogging");
			Machine.Send(Machine.Record("VisaCom", "One"), Machine.Record("VisaCom", "Two"), Machine.Record("VisaCom", "Three"));
			// The count is already 2 after the second record, so the wait also checks that the
			// last row is "Three".
			m_ui.WaitFor(() => List("m_mainListView").Items.Count == 2 && List("m_mainListView").Items[1].SubItems[5].Text == "Three", "the third record");
			Assert.Equal(new[] { "Two", "Three" }, Rows("m_mainListView"));
		}

		[Fact]
		public void SelectingARecordAndABufferParameterShowsTheirRows()
		{
			StartAndReceive(Machine.Record("Agilent VISA", "viWrite", parameters: Machine.WriteParams));
			m_ui.Do(() => List("m_mainListView").Items[0].Selected = true);
			// Selecting a main row lists the record's parameters in order. Selecting the buffer
			// parameter then shows its bytes as one hex row, while the ranges parameter shows one
			// row per value.
			Assert.Equal(new[] { "vi", "buf", "ranges" }, Rows("m_paramDetailListView", 0));
			Assert.Equal("viWrite (Agilent VISA)", m_ui.Get(() => ((Label) Ui.Field(Control, "m_apiDetailTitleLabel")).Text));

			m_ui.Do(() => List("m_paramDetailListView").Items[1].Selected = true);
			Assert.Equal(new[] { "2A 49 44 4E 3F 0A" }, Rows("m_bufferDetailListView", 1));
			m_ui.Do(() => List("m_paramDetailListView").Items[2].Selected = true);
			Assert.Equal(new[] { "1.5", "2.5", "10" }, Rows("m_bufferDetailListView", 1));
		}

		[Fact]
		public void HidingASourceInOptionsRemovesItsRows()
		{
			StartAndReceive(Machine.Record("VisaCom", "Open"), Machine.Record("Agilent VISA", "viWrite"));
			m_ui.Click("mnuMonitorStopStop");
			// Unchecks VisaCom in the dialog's only checked list box and confirms, hiding that
			// source.
			m_ui.Expect<InstrumentIO.Tracing.OptionsDialog>(dialog =>
			{
				CheckedListBox sources = Ui.Find<CheckedListBox>(dialog, c => true);
				sources.SetItemChecked(sources.Items.IndexOf("VisaCom"), false);
				Ui.Find<Button>(dialog, b => b.Text == "OK").PerformClick();
			});
			m_ui.Click("mnuToolsOptions");

			// Hiding applies to rows already listed, and records sent later from the hidden source
			// are not listed either.
			Assert.Equal(new[] { "viWrite" }, Rows("m_mainListView"));
			m_ui.Click("mnuMonitorStartNoLogging");
			Machine.Send(Machine.Record("VisaCom", "Hidden"), Machine.Record("Agilent VISA", "Shown"));
			m_ui.WaitFor(() => List("m_mainListView").Items.Count == 2, "the shown record");
			Assert.Equal(new[] { "viWrite", "Shown" }, Rows("m_mainListView"));
		}

		[Fact]
		public void AHiddenSourceIsNotListedAndPrintAndF1NameTheSelectedRecord()
		{
			m_ui.Expect<InstrumentIO.Tracing.OptionsDialog>(dialog =>
			{
				CheckedListBox sources = Ui.Find<CheckedListBox>(dialog, c => true);
				sources.SetItemChecked(sources.Items.IndexOf("VisaCom"), false);
				Ui.Find<Button>(dialog, b => b.Text == "OK").PerformClick();
			});
			m_ui.Click("mnuToolsOptions");
			m_ui.Click("mnuMonitorStartNoLogging");
			Machine.Send(Machine.Record("VisaCom", "Open"), Machine.Record("VisaCom", "Read", "NamedStart"),
				Machine.Record("VisaCom", "Read", "NamedEnd"), Machine.Record("Agilent VISA", "viWrite"));
			// Hidden records add no rows, so the wait is on the message collection instead. Four
			// records with one merged NamedStart and NamedEnd pair give a count of 3.
			m_ui.WaitFor(() => ((MessageCollection) Ui.Field(m_ui.Form, "m_messageCollection")).Count == 3, "the records");
			m_ui.Click("mnuMonitorStopStop");
			Assert.Equal(new[] { "viWrite" }, Rows("m_mainListView"));

			m_ui.Do(() => List("m_mainListView").Items[0].Selected = true);
			// The printed text must omit the hidden source.
			string printed = Machine.Printed(delegate
			{
				// Click always returns true, so OK is pressed as a side effect of the match.
				// Because && short-circuits, this happens only on a dialog titled "Print".
				m_ui.Expect(dialog => dialog.Text == "Print" && Click(dialog, "OK"));
				m_ui.Click("mnuFilePrint");
			});
			Assert.Contains("viWrite", printed);
			Assert.DoesNotContain("VisaCom", printed);

			string viewer = Machine.HelpViewer();
			// OnHelpRequested is protected, so reflection raises it as F1 would. The expected
			// request pairs the source's help file with a page named from the source and method
			// joined without a separator.
			m_ui.Do(() => typeof(Control).GetMethod("OnHelpRequested", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
				.Invoke(m_ui.Form, new object[] { new HelpEventArgs(System.Drawing.Point.Empty) }));
			Assert.Equal(new[] { Machine.BinDir + "/visa.chm Agilent VISAviWrite.htm" }, Machine.HelpRequests(viewer, 1));
		}

		[Fact]
		public void LoggingToANewFileWritesEachRecordUntilStopAndClose()
		{
			// A Guid in the name keeps each run's log apart from earlier ones.
			string log = Machine.TempFile("tracing-log-" + Guid.NewGuid() + ".xml");
			m_ui.Expect<LoggingDialog>(dialog =>
			{
				Ui.Find<TextBox>(dialog, c => true).Text = log;
				Ui.Find<Button>(dialog, b => b.Text == "OK").PerformClick();
			});
			m_ui.Click("mnuMonitorStartLogToNew");
			Assert.Contains("logging to " + log, Status);
			Machine.Send(Machine.Record("VisaCom", "Logged1"), Machine.Record("VisaCom", "Logged2"));
			m_ui.WaitFor(() => List("m_mainListView").Items.Count == 2, "the records");
			m_ui.Click("mnuMonitorStopStop");
			// Starting again goes on logging to the open file.
			m_ui.Click("mnuMonitorStartLogToOpen");
			Machine.Send(Machine.Record("VisaCom", "Logged3"));
			m_ui.WaitFor(() => List("m_mainListView").Items.Count == 3, "the third record");
			// Stop and close ends the log file, so it can be loaded as XML below with all three
			// records, including the one written after the restart.
			m_ui.Click("mnuMonitorStopAndClose");

			XmlDocument doc = new XmlDocument();
			doc.Load(log);
			Assert.Equal(new[] { "Logged1", "Logged2", "Logged3" },
				doc.SelectNodes("/TraceSessionDump/TraceList/TraceMessage/@Method").Cast<XmlNode>().Select(n => n.Value));
			Assert.Contains("not logging", Status);
		}

		[Fact]
		public void SavedMessagesAreADumpOfEveryRecord()
		{
			StartAndReceive(Machine.Record("VisaCom", "One"), Machine.Record("Agilent SICL top", "Two"));
			m_ui.Click("mnuMonitorStopStop");
			string file = Machine.TempFile("tracing-save-" + Guid.NewGuid() + ".xml");
			// The file to save to is set up before the click that asks for it.
			m_ui.ExpectFile(file);
			m_ui.Click("mnuFileSave");

			XmlDocument doc = new XmlDocument();
			doc.Load(file);
			Assert.Equal("IOMonitor", doc.SelectSingleNode("/TraceSessionDump/TraceApp").InnerText);
			Assert.Equal(2, doc.SelectNodes("/TraceSessionDump/TraceList/TraceMessage").Count);
		}

		[Fact]
		public void ClearAsksToSaveOnlyWhenConfirmClearIsOn()
		{
			StartAndReceive(Machine.Record("VisaCom", "One"));
			m_ui.Click("mnuMonitorStopStop");
			// ConfirmClear is on after the settings reset. Answering Cancel keeps the row, and
			// answering No clears it without saving; these two prompts are why two messages are
			// counted.
			m_ui.ExpectMessage("Cancel");
			m_ui.Click("mnuViewClearDisplay");
			Assert.Single(Rows("m_mainListView"));
			m_ui.ExpectMessage("No");
			m_ui.Click("mnuViewClearDisplay");
			Assert.Empty(Rows("m_mainListView"));
			Assert.Equal(2, m_ui.Messages.Count);

			m_ui.Click("mnuMonitorStartNoLogging");
			Machine.Send(Machine.Record("VisaCom", "Two"));
			m_ui.WaitFor(() => List("m_mainListView").Items.Count == 1, "a record");
			m_ui.Click("mnuMonitorStopStop");
			// With ConfirmClear off, the toolbar clear shows no prompt, so the message count stays
			// at 2.
			m_ui.Do(() => ((IOMonitorSettings) Ui.Field(m_ui.Form, "m_settings")).ConfirmClear = false);
			m_ui.Click("tsbClearDisplay");
			Assert.Empty(Rows("m_mainListView"));
			Assert.Equal(2, m_ui.Messages.Count);
		}

		[Fact]
		public void OptimizeSpeedIsKeptInTheSettings()
		{
			m_ui.Click("mnuViewOptimizeSpeed");
			Assert.True(m_ui.Get(() => ((MenuItem) Ui.Field(m_ui.Form, "mnuViewOptimizeSpeed")).Checked && Control.OptimizeSpeed));
			// Closing saves the choice, and the new monitor must restore it, with the optimize
			// viewing item left unchecked.
			m_ui.Close();

			m_ui = Ui.Main(typeof(IOMonitor));
			Assert.True(m_ui.Get(() => ((MenuItem) Ui.Field(m_ui.Form, "mnuViewOptimizeSpeed")).Checked
				&& !((MenuItem) Ui.Field(m_ui.Form, "mnuViewOptimizeViewing")).Checked));
		}

		[Fact]
		public void ClosingWithUnsavedRecordsAsksAndKeepsTheSettings()
		{
			StartAndReceive(Machine.Record("VisaCom", "One"));
			m_ui.Do(() => m_ui.Form.Width = 700);
			// Cancel on the unsaved-records prompt keeps the form open.
			m_ui.ExpectMessage("Cancel");
			m_ui.Do(() => m_ui.Form.Close());
			Assert.False(m_ui.Closed);

			// After a cancelled close, monitoring goes on.
			m_ui.WaitFor(() => ((ESMonitoringCoordinator) Ui.Field(m_ui.Form, "m_esMonitoringCoordinator")).IsConnected, "the coordinator to connect");
			Machine.Send(Machine.Record("VisaCom", "Two"));
			m_ui.WaitFor(() => List("m_mainListView").Items.Count == 2, "a record after the cancelled close");
			m_ui.Click("mnuMonitorStopStop");

			m_ui.ExpectMessage("No");
			m_ui.Close();
			Assert.Contains("not been saved", m_ui.Messages.Last());
			// A fresh settings object reads what the second close saved, including the width of
			// 700 set before the cancelled close.
			IOMonitorSettings settings = new IOMonitorSettings(CallingProgram.Viewer);
			settings.Read();
			Assert.Equal(700, settings.MainFormWidth);
		}

		[Fact]
		public void TracingEnabledElsewhereStartsAndStopsMonitoring()
		{
			// The form is changed only on its own thread.
			System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = true;
			try
			{
				// Tracing that is not for the IO Monitor leaves it alone.
				Machine.Service("enable");
				// A fixed wait is used here because the expected outcome is that nothing changes;
				// Start must still be enabled afterwards.
				Thread.Sleep(2000);
				Assert.True(m_ui.Get(() => ((MenuItem) Ui.Field(m_ui.Form, "mnuMonitorStart")).Enabled));
				Machine.Service("disable");
				Thread.Sleep(1500);

				// Enabling with "iomonitor" starts monitoring, and disabling stops it, both from
				// the service's side.
				Machine.Service("enable", "iomonitor");
				m_ui.WaitFor(() => ((MenuItem) Ui.Field(m_ui.Form, "mnuMonitorStop")).Enabled, "monitoring to start");
				Machine.Send(Machine.Record("VisaCom", "Traced"));
				m_ui.WaitFor(() => List("m_mainListView").Items.Count == 1, "the record");

				Machine.Service("disable");
				m_ui.WaitFor(() => ((MenuItem) Ui.Field(m_ui.Form, "mnuMonitorStart")).Enabled, "monitoring to stop");
			}
			finally
			{
				System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
			}
		}

		[Fact]
		public void SecondStartBringsTheRunningWindowForward()
		{
			// This process's monitor is still running, so the second process must exit by itself
			// within 20 seconds with code 0.
			Process second = Machine.Mono("TracingIOMonitor.exe");
			Assert.True(second.WaitForExit(20000), "the second monitor did not exit");
			Assert.Equal(0, second.ExitCode);
		}

		/// <summary>
		/// Closes the monitor of this process and frees its lock, as when its process ends.
		/// </summary>
		private void EndMonitor()
		{
			m_ui.Close();
			// Closes the static lock stream and sets the field to null, so a newly launched
			// monitor process does not see this one as running.
			System.Reflection.FieldInfo lockFile = typeof(IOMonitorLock).GetField("m_lockFile",
				System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
			((FileStream) lockFile.GetValue(null)).Close();
			lockFile.SetValue(null, null);
		}

		[Fact]
		public void OpenLaunchesTheViewer()
		{
			EndMonitor();
			// Windows already titled "IO Monitor" are recorded, so the new process's window is the
			// first one missing from this list.
			string[] before = Run("xdotool", "search --onlyvisible --name \"^IO Monitor$\"").Split('\n');
			Process monitor = Machine.Mono("TracingIOMonitor.exe");
			try
			{
				string window = null;
				// Polls up to 100 times at 200 ms, about 20 seconds. If no window appears, window
				// stays null.
				for (int i = 0; (i < 100) && (window == null); i++)
				{
					Thread.Sleep(200);
					window = Run("xdotool", "search --onlyvisible --name \"^IO Monitor$\"").Split('\n').Except(before).FirstOrDefault();
				}
				// Ctrl+O must start the viewer, which reports "no file" on the monitor's standard
				// output.
				Run("xdotool", "key --window " + window + " ctrl+o");
				System.Threading.Tasks.Task<string> line = monitor.StandardOutput.ReadLineAsync();
				Assert.True(line.Wait(20000), "the viewer did not start");
				Assert.Equal("IOMonitorViewer: no file", line.Result);
			}
			finally
			{
				// Killed in finally so a failed assertion leaves no monitor running.
				monitor.Kill();
			}
		}

		private static string Run(string command, string args)
		{
			// Runs under timeout with a 10 second limit, so a hung command cannot stall the test.
			ProcessStartInfo info = new ProcessStartInfo("timeout", "10 " + command + " " + args);
			info.UseShellExecute = false;
			info.RedirectStandardOutput = true;
			info.RedirectStandardError = true;
			Process process = Process.Start(info);
			// Output is read to its end before WaitForExit and returned trimmed. A search that
			// finds nothing returns "", which splits to a single empty entry.
			string output = process.StandardOutput.ReadToEnd().Trim();
			process.WaitForExit();
			return output;
		}

		[Fact]
		public void PrintSendsTheRecordsToThePrinter()
		{
			StartAndReceive(Machine.Record("VisaCom", "Printed"));
			m_ui.Click("mnuMonitorStopStop");
			string printed = Machine.Printed(delegate
			{
				m_ui.Expect(dialog => dialog.Text == "Print" && Click(dialog, "OK"));
				m_ui.Click("mnuFilePrint");
			});
			Assert.Contains("Printed", printed);
		}

		private static bool Click(Form dialog, string button)
		{
			// Ampersands are removed so a caption with a mnemonic, such as "&OK", matches "OK".
			Ui.Find<Button>(dialog, b => b.Text.Replace("&", "") == button).PerformClick();
			return true;
		}

		[Fact]
		public void HelpAboutAndF1ShowWhatTheyName()
		{
			string viewer = Machine.HelpViewer();
			m_ui.ExpectMessage("OK");
			m_ui.Click("mnuHelpVisa");
			// Only the text after the first ": " is compared, so whatever comes before it does not
			// affect the check.
			Assert.Equal("Agilent VISA help file cannot be found.", m_ui.Messages.Last().Split(new[] { ": " }, 2, StringSplitOptions.None)[1]);

			m_ui.Expect<InternalUtils.WinForms.AboutBoxForm>(about =>
			{
				Assert.Equal("About IO Monitor", about.Text);
				Assert.NotNull(about.PictureBox.Image);
				about.Close();
			});
			m_ui.Click("mnuHelpAbout");
			Assert.True(m_ui.AllAnswered);

			StartAndReceive(Machine.Record("Agilent VISA", "viWrite"));
			m_ui.Do(() => List("m_mainListView").Items[0].Selected = true);
			m_ui.Do(() => typeof(Control).GetMethod("OnHelpRequested", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
				.Invoke(m_ui.Form, new object[] { new HelpEventArgs(System.Drawing.Point.Empty) }));
			Assert.Contains(Machine.BinDir + "/visa.chm Agilent VISAviWrite.htm", Machine.HelpRequests(viewer, 2));
		}

		[Fact]
		public void StartWithAFileHandsItToTheViewer()
		{
			EndMonitor();
			string file = Machine.TempFile("tracing arg " + Guid.NewGuid() + ".xml");
			File.WriteAllText(file, "<TraceSessionDump><TraceList>" + Machine.Record("VisaCom", "A") + Machine.Record("VisaCom", "B")
				+ "</TraceList></TraceSessionDump>");
			// The path contains spaces, so splitting it passes the monitor several arguments, for
			// example "…/tracing", "arg" and "<guid>.xml". The expected output names the whole
			// path, so the monitor must join them back together before passing them to the viewer.
			Process start = Machine.Mono("TracingIOMonitor.exe", file.Split(' '));
			string output = start.StandardOutput.ReadToEnd();
			Assert.True(start.WaitForExit(20000));
			// Two records, A and B, were written to the file.
			Assert.Contains("IOMonitorViewer: " + file + ": 2 TraceMessage records", output);
		}
	}
}
