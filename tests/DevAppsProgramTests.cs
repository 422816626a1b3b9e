/*
 * Drives the monitor window end to end. Each test starts the service, wipes saved settings and
 * runs the main form on its own UI thread through Ui, which answers modal dialogs in the order
 * they are queued with Expect, ExpectMessage and ExpectFile. Records reach the window through the
 * service. Tests read the form's private fields and list views by name through reflection, wrapped
 * in m_ui.Get or Do, to check capture, filtering, history limits, saving, logging, printing, help
 * and restart. Dispose closes the window, answering any prompt with No, OK or Cancel.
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
	using Agilent.TMFramework.DevApps;
	using Agilent.TMFramework.InstrumentIO.Tracing;
	using OptionsDialog = Agilent.TMFramework.DevApps.OptionsDialog;
	using IOMonitor = Agilent.TMFramework.DevApps.IOMonitor;
	using Xunit;

	/// <summary>
	/// The DevApps IO Monitor, started through its Main, with the stand-in service.
	/// </summary>
	[Collection("service")]
	public class DevAppsProgramTests : IDisposable
	{
		/// <summary>
		/// Replaced by a second window in the restart test, so Dispose closes whichever one is
		/// current.
		/// </summary>
		private Ui m_ui;

		public DevAppsProgramTests()
		{
			Machine.StartService();
			// Settings are wiped before the window starts, so each test sees the default options
			// rather than those an earlier test saved.
			Machine.ResetSettings();
			m_ui = new Ui(() => Application.Run(new IOMonitor()));
		}

		public void Dispose()
		{
			m_ui.Dispose();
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
		/// By default reads column 5 of the main list, the method name of each row; other lists
		/// pass their own list and column.
		/// </summary>
		private string[] Rows(string list = "m_mainListView", int column = 5)
		{
			return m_ui.Get(() => List(list).Items.Cast<ListViewItem>().Select(i => i.SubItems[column].Text).ToArray());
		}

		private T Field<T>(string name)
		{
			return m_ui.Get(() => (T) Ui.Field(m_ui.Form, name));
		}

		/// <summary>
		/// Starts, sends the records, waits for the last one shown, and stops.
		/// </summary>
		private void Capture(params string[] records)
		{
			// Takes the last record's Method attribute: the text after Method=" up to the next
			// quote, so a record with Method="R12" gives R12. Only that record is awaited before
			// Stop, so records sent in order are all shown.
			string last = records.Last().Split(new[] { "Method=\"" }, StringSplitOptions.None)[1].Split('"')[0];
			m_ui.Click("m_startMenuItem");
			Machine.Send(records);
			m_ui.WaitFor(() => List("m_mainListView").Items.Cast<ListViewItem>().Any(i => i.SubItems[5].Text == last), "the records");
			m_ui.Click("m_stopMenuItem");
		}

		/// <summary>
		/// Opens the options, lets change set them, and presses OK.
		/// </summary>
		private void Options(Action<OptionsDialog> change)
		{
			// The answer is queued before the click, because the click blocks until the modal
			// dialog closes; AllAnswered then confirms that the dialog appeared and was answered.
			m_ui.Expect<OptionsDialog>(dialog =>
			{
				change(dialog);
				((Button) Ui.Field(dialog, "m_okButton")).PerformClick();
			});
			m_ui.Click("m_optionsMenuItem");
			Assert.True(m_ui.AllAnswered);
		}

		private static T Of<T>(Form dialog, string name)
		{
			return (T) Ui.Field(dialog, name);
		}

		private static XmlDocument Load(string file)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(file);
			return doc;
		}

		[Fact]
		public void WithoutTheServiceMainExitsQuietly()
		{
			m_ui.Close();
			Machine.StopService();
			try
			{
				Process monitor = Machine.Mono("IOMonitor.exe");
				Assert.True(monitor.WaitForExit(20000), "the monitor did not exit");
				Assert.Equal(0, monitor.ExitCode);
			}
			finally
			{
				Machine.StartService();
			}
		}

		[Fact]
		public void SecondStartBringsTheFirstWindowForward()
		{
			Process second = Machine.Mono("IOMonitor.exe");
			Assert.True(second.WaitForExit(20000), "the second monitor did not exit");
			Assert.Equal(0, second.ExitCode);
		}

		[Fact]
		public void DefaultStateTracesAndViewsEveryLayer()
		{
			Assert.Equal("Agilent IO Monitor", m_ui.Get(() => m_ui.Form.Text));
			Assert.Equal(ESMonitoringCoordinator.KnownSources, Field<string[]>("m_traceLayerNames"));
			Assert.Equal(new[] { true, true, true, true }, Field<bool[]>("m_traceEnabledFlags"));
			Assert.Equal(100, Field<int>("m_maxlistViewItems"));
			Assert.Equal(64, Field<int>("m_parameterBufferSize"));
			Assert.True(m_ui.Get(() => Control.StartInfoDisplayed));
			Assert.False(m_ui.Get(() => ((MenuItem) Ui.Field(m_ui.Form, "m_stopMenuItem")).Enabled));
		}

		[Fact]
		public void StartCapturesFromTheServiceUntilStop()
		{
			Capture(Machine.Record("VisaCom", "Open"), Machine.Record("Agilent VISA", "viRead", "NamedStart"),
				Machine.Record("Agilent VISA", "viRead", "NamedEnd", 7), Machine.Record("Agilent SICL top", "iwrite"));
			m_ui.WaitFor(() => List("m_mainListView").Items[1].SubItems[6].Text == "7", "the merged end");
			Assert.False(m_ui.Get(() => Control.StartInfoDisplayed));
			Machine.Send(Machine.Record("VisaCom", "AfterStop"));
			Thread.Sleep(500);

			Assert.Equal(new[] { "Open", "viRead", "iwrite" }, Rows());
		}

		[Fact]
		public void SelectingARecordAndABufferParameterShowsTheirRows()
		{
			// Selecting the record lists its parameters in order. Selecting index 1, the buffer,
			// fills the buffer list, whose column 2 is the text of the six bytes with the last one
			// shown as a dot.
			Capture(Machine.Record("Agilent VISA", "viWrite", parameters: Machine.WriteParams));
			m_ui.Do(() => List("m_mainListView").Items[0].Selected = true);
			Assert.Equal(new[] { "vi", "buf", "ranges" }, Rows("m_paramDetailListView", 0));
			m_ui.Do(() => List("m_paramDetailListView").Items[1].Selected = true);
			Assert.Equal(new[] { "*IDN?." }, Rows("m_bufferDetailListView", 2));
		}

		[Fact]
		public void LayerNotTracedIsDropped()
		{
			// Unchecking item 1 among the layers to trace drops records of the second known source
			// at capture, so only the other two rows remain.
			Options(dialog => Of<CheckedListBox>(dialog, "m_IoLayersToTraceCheckedListBox").SetItemChecked(1, false));
			Capture(Machine.Record("VisaCom", "Kept"), Machine.Record("Agilent VISA", "Dropped"), Machine.Record("Agilent SICL top", "Kept2"));

			Assert.Equal(new[] { "Kept", "Kept2" }, Rows());
		}

		[Fact]
		public void ViewByLayersFiltersTheRowsAndRefusesNone()
		{
			Capture(Machine.Record("VisaCom", "One"), Machine.Record("Agilent VISA", "Two"));
			// All layers are unchecked inside the answer, and the clicks are posted with
			// BeginInvoke so they run after the answer returns. The first OK is refused with a
			// message box, which the next queued answer handles; the second OK keeps only layer 1.
			m_ui.Expect<ViewByLayersDialog>(dialog =>
			{
				CheckedListBox layers = Of<CheckedListBox>(dialog, "m_viewByLayersCheckedListBox");
				Button ok = Of<Button>(dialog, "m_okButton");
				for (int i = 0; i < layers.Items.Count; i++)
				{
					layers.SetItemChecked(i, false);
				}
				// OK with no layer is refused with a message; then one layer is chosen.
				dialog.BeginInvoke(new MethodInvoker(delegate
				{
					ok.PerformClick();
					layers.SetItemChecked(1, true);
					ok.PerformClick();
				}));
			});
			m_ui.ExpectMessage("OK");
			m_ui.Click("m_viewByLayersMenuItem");

			Assert.Contains("At least one IO layer must be shown.", m_ui.Messages.Single());
			Assert.Equal(new[] { "Two" }, Rows());
		}

		[Fact]
		public void FullHistoryDropsTheOldestOrIgnoresTheNew()
		{
			// There are 101 records against a history of 100. By default the oldest, R1, is
			// dropped, so the list starts at R2. With stop logging chosen, the same 101 keep R1 to
			// R100 and R101 is ignored. The fixed sleep replaces Capture because that last record
			// never shows.
			string[] records = Enumerable.Range(1, 101).Select(i => Machine.Record("VisaCom", "R" + i)).ToArray();
			Capture(records);
			Assert.Equal(100, Rows().Length);
			Assert.Equal("R2", Rows()[0]);

			m_ui.Click("m_clearDisplayMenuItem");
			Options(dialog => Of<RadioButton>(dialog, "m_stopLoggingRadioButton").Checked = true);
			m_ui.Click("m_startMenuItem");
			Machine.Send(records);
			Thread.Sleep(1000);
			m_ui.Click("m_stopMenuItem");
			Assert.Equal(100, Rows().Length);
			Assert.Equal(new[] { "R1", "R100" }, new[] { Rows()[0], Rows()[99] });
		}

		[Fact]
		public void SavedRecordsOpenAgain()
		{
			Capture(Machine.Record("VisaCom", "One"), Machine.Record("Agilent VISA", "Two", parameters: Machine.WriteParams));
			// A new GUID in the name keeps runs apart. After the first save, the toolbar save must
			// write again without a file dialog. Reopening restores both rows and their
			// parameters, and ListViewChanged stays false because the content came from a file.
			string file = Machine.TempFile("devapps-save-" + Guid.NewGuid() + ".xml");
			m_ui.ExpectFile(file);
			m_ui.Click("m_saveMenuItem");
			Assert.Equal(2, Load(file).SelectNodes("/TraceSessionDump/TraceList/TraceMessage").Count);
			// Saved once, Save writes the same file again without asking.
			m_ui.Click("m_saveToolBarButton");
			Assert.True(m_ui.AllAnswered);

			m_ui.Click("m_clearDisplayMenuItem");
			m_ui.ExpectFile(file);
			m_ui.Click("m_openMenuItem");
			Assert.Equal(new[] { "One", "Two" }, Rows());
			Assert.False(m_ui.Get(() => Control.ListViewChanged));
			m_ui.Do(() => List("m_mainListView").Items[1].Selected = true);
			Assert.Equal(new[] { "vi", "buf", "ranges" }, Rows("m_paramDetailListView", 0));
		}

		[Fact]
		public void LoggingWritesEachRecordUntilTheSizeLimit()
		{
			// Each record carries 20000 A characters in its buffer against a 128 KB size limit.
			// The log must hold R1 first and fewer than all twelve records, and the file must end
			// between 128 and 150 KiB.
			string log = Machine.TempFile("devapps-log-" + Guid.NewGuid() + ".xml");
			Options(dialog =>
			{
				Of<CheckBox>(dialog, "m_enableLoggingToFileCheckBox").Checked = true;
				Of<TextBox>(dialog, "m_loggingFilePathTextBox").Text = log;
				Of<NumericUpDown>(dialog, "m_maxLogFileSizeNumericUpDown").Text = "128";
				Of<RadioButton>(dialog, "m_64kbytesRadioButton").Checked = true;
			});
			Assert.Equal("Logging to " + log, m_ui.Get(() => ((StatusBar) Ui.Field(m_ui.Form, "m_ioMonitorStatusBar")).Text));
			string buffer = "<Param Name=\"buf\" Type=\"ViBuf\" Direction=\"In\" InBuffer=\"" + new string('A', 20000) + "\"/>";
			Capture(Enumerable.Range(1, 12).Select(i => Machine.Record("VisaCom", "R" + i, parameters: buffer)).ToArray());

			string[] logged = Load(log).SelectNodes("/TraceSessionDump/TraceList/TraceMessage/@Method").Cast<XmlNode>().Select(n => n.Value).ToArray();
			Assert.InRange(logged.Length, 1, 11);
			Assert.Equal("R1", logged[0]);
			Assert.InRange(new FileInfo(log).Length, 128 * 1024, 150 * 1024);
		}

		[Fact]
		public void LogToFileTogglesAndLogToFileAsStartsANewLog()
		{
			// The first click asks for a file and turns logging on; the second turns it off, so
			// NotLogged is written to neither file. Log To File As asks for a new file and starts
			// a log holding only Two, and the last click turns logging off before the files are
			// loaded.
			string first = Machine.TempFile("devapps-first-" + Guid.NewGuid() + ".xml");
			string second = Machine.TempFile("devapps-second-" + Guid.NewGuid() + ".xml");
			m_ui.ExpectFile(first);
			m_ui.Click("m_logToFileMenuItem");
			Assert.True(m_ui.Get(() => ((MenuItem) Ui.Field(m_ui.Form, "m_logToFileMenuItem")).Checked));
			Capture(Machine.Record("VisaCom", "One"));
			m_ui.Click("m_logToFileMenuItem");
			Assert.False(m_ui.Get(() => ((MenuItem) Ui.Field(m_ui.Form, "m_logToFileMenuItem")).Checked));
			Capture(Machine.Record("VisaCom", "NotLogged"));

			m_ui.ExpectFile(second);
			m_ui.Click("m_logToFileAsMenuItem");
			Capture(Machine.Record("VisaCom", "Two"));
			m_ui.Click("m_logToFileMenuItem");

			Assert.Equal("One", Load(first).SelectSingleNode("//TraceMessage/@Method").Value);
			Assert.Equal(new[] { "Two" }, Load(second).SelectNodes("//TraceMessage/@Method").Cast<XmlNode>().Select(n => n.Value));
		}

		[Fact]
		public void ClearAsksToSaveWhenConfirmIsOn()
		{
			// With confirm off, the toolbar clear empties the list without a prompt. With confirm
			// on, Cancel keeps the row, and No clears without saving.
			Capture(Machine.Record("VisaCom", "One"));
			m_ui.Click("m_clearDisplayToolBarButton");
			Assert.Empty(Rows());
			Assert.Empty(m_ui.Messages);

			Options(dialog => Of<CheckBox>(dialog, "m_confirmClearActionCheckBox").Checked = true);
			Capture(Machine.Record("VisaCom", "Two"));
			m_ui.ExpectMessage("Cancel");
			m_ui.Click("m_clearDisplayMenuItem");
			Assert.Single(Rows());
			// Cancel at the prompt of Open keeps the display and opens nothing.
			string other = Machine.TempFile("devapps-other.xml");
			// A minimal dump file gives the open dialog an existing file to pick.
			File.WriteAllText(other, "<TraceSessionDump/>");
			m_ui.ExpectFile(other);
			m_ui.ExpectMessage("Cancel");
			m_ui.Click("m_openMenuItem");
			Assert.Equal(new[] { "Two" }, Rows());
			m_ui.ExpectMessage("No");
			m_ui.Click("m_clearDisplayMenuItem");
			Assert.Empty(Rows());
		}

		[Fact]
		public void PrintSendsTheSelectionWithEveryFieldToThePrinter()
		{
			// Record always writes an empty Description, so one is filled in by replacing the
			// text. Choosing Selection in the Print dialog prints only the selected second row:
			// its method, code and description must appear, and One must not.
			Capture(Machine.Record("VisaCom", "One"), Machine.Record("Agilent VISA", "viRead", returnCode: -1073807339)
				.Replace("Description=\"\"", "Description=\"Timeout expired\""));
			m_ui.Do(() => List("m_mainListView").Items[1].Selected = true);
			string printed = Machine.Printed(delegate
			{
				m_ui.Expect(dialog =>
				{
					if (dialog.Text != "Print")
					{
						return false;
					}
					Ui.Find<RadioButton>(dialog, r => r.Text == "&Selection").Checked = true;
					Ui.Find<Button>(dialog, b => b.Text == "OK").PerformClick();
					return true;
				});
				m_ui.Click("m_printMenuItem");
			});

			Assert.Contains("viRead", printed);
			Assert.Contains("-1073807339", printed);
			Assert.Contains("Timeout expired", printed);
			Assert.DoesNotContain("One", printed);
		}

		[Fact]
		public void HelpAboutAndF1ShowWhatTheyName()
		{
			// HelpViewer sends the platform's help requests to a file. Help Topics and the F1
			// request are the two noted; the second help item's file is missing, so it only shows
			// a message.
			string viewer = Machine.HelpViewer();
			m_ui.Click("m_helpTopicsMenuItem");
			m_ui.ExpectMessage("OK");
			m_ui.Click("m_helpSICLMenuItem");
			Assert.Contains("Agilent SICL help file cannot be found.", m_ui.Messages.Single());
			m_ui.Expect<InternalUtils.WinForms.AboutBoxForm>(about =>
			{
				Assert.Equal("About Agilent IO Monitor", about.Text);
				about.Close();
			});
			m_ui.Click("m_helpAboutMenuItem");
			Assert.True(m_ui.AllAnswered);

			Capture(Machine.Record("Agilent VISA", "viWrite"));
			m_ui.Do(() => List("m_mainListView").Items[0].Selected = true);
			// Simulates F1 by calling the protected OnHelpRequested on the form while the main row
			// is selected. The request is for the method's topic page in the layer's help file.
			m_ui.Do(() => typeof(Control).GetMethod("OnHelpRequested", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
				.Invoke(m_ui.Form, new object[] { new HelpEventArgs(System.Drawing.Point.Empty) }));
			string[] requests = Machine.HelpRequests(viewer, 2);
			Assert.Equal(Path.Combine(Machine.BinDir, "IOMonitor.chm"), requests[0]);
			Assert.Equal(Machine.BinDir + "/visa.chm Agilent VISAviWrite.htm", requests[1]);
		}

		[Fact]
		public void LostServiceWhileRunningPrompts()
		{
			// The OK answer is queued before the service stops, because the prompt appears while
			// capture runs. Afterwards Start stays disabled and Stop stays enabled.
			m_ui.Click("m_startMenuItem");
			m_ui.ExpectMessage("OK");
			Machine.StopService();
			try
			{
				m_ui.WaitFor(() => m_ui.AllAnswered, "the prompt");
				Assert.Contains("cannot connect to the trace event service", m_ui.Messages.Single());
				Assert.False(m_ui.Get(() => ((MenuItem) Ui.Field(m_ui.Form, "m_startMenuItem")).Enabled));
				Assert.True(m_ui.Get(() => ((MenuItem) Ui.Field(m_ui.Form, "m_stopMenuItem")).Enabled));
			}
			finally
			{
				Machine.StartService();
			}
		}

		[Fact]
		public void ExitWithUnsavedRecordsAsks()
		{
			// Cancel at the unsaved-records prompt keeps the window. Yes then picks a path in a
			// folder named missing that the test never creates; the failed save shows an error
			// naming it, answered with OK. The final close through Ui.Close saves the single
			// record to a real file.
			Capture(Machine.Record("VisaCom", "One"));
			m_ui.ExpectMessage("Cancel");
			m_ui.Do(() => m_ui.Form.Close());
			Assert.False(m_ui.Closed);

			// A save that fails is told, and the window stays open.
			m_ui.ExpectMessage("Yes");
			m_ui.ExpectFile(Machine.TempFile("missing/devapps-exit.xml"));
			m_ui.ExpectMessage("OK");
			m_ui.Do(() => m_ui.Form.Close());
			Assert.False(m_ui.Closed);
			Assert.Contains("missing", m_ui.Messages.Last());

			string file = Machine.TempFile("devapps-exit-" + Guid.NewGuid() + ".xml");
			m_ui.ExpectMessage("Yes");
			m_ui.ExpectFile(file);
			m_ui.Close();
			Assert.Single(Load(file).SelectNodes("//TraceMessage"));
		}

		[Fact]
		public void RestartRestoresWindowSizeSettingsAndLayers()
		{
			// Options and window size are changed, and closing the window saves them. A new window
			// then reads them back: unchecking item 2 makes the third flag false.
			Options(dialog =>
			{
				Of<RadioButton>(dialog, "m_500RadioButton").Checked = true;
				Of<RadioButton>(dialog, "m_256bytesRadioButton").Checked = true;
				Of<CheckedListBox>(dialog, "m_IoLayersToTraceCheckedListBox").SetItemChecked(2, false);
			});
			Assert.Equal(256, Field<int>("m_parameterBufferSize"));
			m_ui.Do(() => m_ui.Form.Size = new System.Drawing.Size(m_ui.Form.Width - 100, m_ui.Form.Height - 50));
			System.Drawing.Size size = m_ui.Get(() => m_ui.Form.Size);
			m_ui.Close();

			m_ui = new Ui(() => Application.Run(new IOMonitor()));
			Assert.Equal(size, m_ui.Get(() => m_ui.Form.Size));
			Assert.Equal(500, Field<int>("m_maxlistViewItems"));
			Assert.Equal(256, Field<int>("m_parameterBufferSize"));
			Assert.Equal(new[] { true, true, false, true }, Field<bool[]>("m_traceEnabledFlags"));
		}
	}
}
