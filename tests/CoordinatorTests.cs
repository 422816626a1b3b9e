/*
 * Tests the monitoring coordinator against a running trace event service. Each test starts from a
 * connected coordinator whose message handler records method names, and feeds it records through
 * Machine. The handler blocks on m_release before it records anything, so a test can hold the
 * coordinator inside one delivery while later records queue up. Dispose releases any held handler
 * before telling the coordinator to exit, then awaits its close signal. Other tests check the
 * global trace state helpers and that settings with added sources are saved and read back
 * unchanged.
 */
namespace Agilent.TMFramework.Tests
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Threading;
	using Agilent.TMFramework.InstrumentIO.Tracing;
	using Xunit;

	/// <summary>
	/// The coordinator, the trace state and the settings, through the stand-in service.
	/// </summary>
	[Collection("service")]
	public class CoordinatorTests : IDisposable
	{
		private ESMonitoringCoordinator m_coordinator;
		/// <summary>
		/// Filled on the coordinator's delivery thread and read through Received, both under a lock
		/// on the list.
		/// </summary>
		private List<string> m_received = new List<string>();
		/// <summary>
		/// Starts signaled, so the handler passes straight through; resetting it stalls delivery
		/// inside the handler, and setting it lets the held record and the queue go on.
		/// </summary>
		private ManualResetEvent m_release = new ManualResetEvent(true);

		/// <summary>
		/// Waiting for IsConnected before returning means no test sends records before the
		/// coordinator is linked to the service.
		/// </summary>
		public CoordinatorTests()
		{
			Machine.StartService();
			m_coordinator = new ESMonitoringCoordinator(new IOMonitorSettings(CallingProgram.Viewer));
			m_coordinator.MessageReceived += delegate(object source, MessageReceivedEventArgs args)
			{
				m_release.WaitOne();
				lock (m_received)
				{
					m_received.Add(args.message.MethodName);
				}
			};
			m_coordinator.StartESMonitoringCoordinatorThread();
			WaitFor(() => m_coordinator.IsConnected, "the coordinator to connect");
		}

		/// <summary>
		/// m_release is set first, so no handler call is left blocked when the coordinator is told
		/// to exit; the test fails if AppCloseReady is not signaled within 5000 ms.
		/// </summary>
		public void Dispose()
		{
			m_release.Set();
			m_coordinator.AppExiting();
			Assert.True(m_coordinator.AppCloseReady.WaitOne(5000));
		}

		/// <summary>
		/// Returns a copy taken under the lock, so callers can check Length or contents while the
		/// handler keeps adding.
		/// </summary>
		private string[] Received
		{
			get
			{
				lock (m_received)
				{
					return m_received.ToArray();
				}
			}
		}

		/// <summary>
		/// Polls up to 200 times at 50 ms, about ten seconds, then tests the condition once more so
		/// a condition met during the last sleep still passes.
		/// </summary>
		private static void WaitFor(Func<bool> condition, string what)
		{
			for (int i = 0; (i < 200) && !condition(); i++)
			{
				Thread.Sleep(50);
			}
			Assert.True(condition(), "timed out waiting for " + what);
		}

		[Fact]
		public void RecordsSentToTheServiceArriveInOrderWhileCollecting()
		{
			Machine.Send(Machine.Record("VisaCom", "Before"));
			m_coordinator.StartMonitoring();
			Machine.Send(Machine.Record("VisaCom", "First"), Machine.Record("Agilent VISA", "Second"), Machine.Record("VisaCom", "Third"));
			WaitFor(() => Received.Length == 3, "three records");
			m_coordinator.StopMonitoring();
			Machine.Send(Machine.Record("VisaCom", "After"));
			Thread.Sleep(500);

			Assert.Equal(new[] { "First", "Second", "Third" }, Received);
		}

		[Fact]
		public void StopDeliversOrDropsTheQueueAsFlushWhenStoppedSays()
		{
			foreach (bool flush in new[] { false, true })
			{
				m_received.Clear();
				m_release.Reset();
				m_coordinator.StartMonitoring();
				// The first record holds the coordinator in the handler, so the others queue.
				Machine.Send(Machine.Record("VisaCom", "Held"), Machine.Record("VisaCom", "Queued1"), Machine.Record("VisaCom", "Queued2"));
				Thread.Sleep(500);
				m_coordinator.FlushWhenStopped = flush;
				m_coordinator.StopMonitoring();
				m_release.Set();
				Thread.Sleep(500);

				Assert.Equal(flush ? new[] { "Held", "Queued1", "Queued2" } : new[] { "Held" }, Received);
			}
		}

		[Fact]
		public void CoordinatorReconnectsWhenTheServiceIsBack()
		{
			bool lost = false;
			m_coordinator.ConnectionLost += delegate { lost = true; };
			m_coordinator.StartMonitoring();
			Machine.StopService();
			WaitFor(() => lost && !m_coordinator.IsConnected, "the connection to drop");

			Machine.StartService();
			WaitFor(() => m_coordinator.IsConnected, "the coordinator to reconnect");
			Machine.Send(Machine.Record("VisaCom", "Again"));
			WaitFor(() => Received.Contains("Again"), "a record after reconnecting");
		}

		[Fact]
		public void TraceStateFollowsTheService()
		{
			Assert.Equal("OK", Machine.Service("enable"));
			Assert.True(AgtTraceHelper.GlobalEnabled);
			Assert.False(AgtTraceHelper.LogToIoMonitor);
			Assert.Equal(AgtTraceHelper.Status.Success, AgtTraceHelper.WaitForTracingEnabled(1000));
			Assert.Equal(AgtTraceHelper.Status.Timeout, AgtTraceHelper.WaitForTracingNotEnabled(300));

			Machine.Service("enable", "iomonitor");
			Assert.True(AgtTraceHelper.LogToIoMonitor);
			Machine.Service("disable");
			Assert.False(AgtTraceHelper.GlobalEnabled);
			Assert.Equal(AgtTraceHelper.Status.Success, AgtTraceHelper.WaitForTracingNotEnabled(1000));
		}

		[Fact]
		public void WaitsAreBoundedWhenTheServiceIsDown()
		{
			Machine.StopService();
			try
			{
				DateTime start = DateTime.Now;
				Assert.Equal(AgtTraceHelper.Status.NotConnected, AgtTraceHelper.WaitForTracingEnabled(500));
				Assert.InRange((DateTime.Now - start).TotalMilliseconds, 450, 3000);
				Assert.False(AgtTraceHelper.GlobalEnabled);
			}
			finally
			{
				Machine.StartService();
			}
		}

		[Fact]
		public void SettingsAreKeptAndKnownSourcesAddedOnce()
		{
			IOMonitorSettings settings = new IOMonitorSettings(CallingProgram.Viewer);
			settings.Sources.Sources.AddSourcesRow("Agilent VISA", false);
			settings.MaxLogFileSize = 2 * 1048576;
			settings.MainListViewColumnWidths = new[] { 1, 2, 3, 4, 5, 6, 7, 8 };
			new ESMonitoringCoordinator(settings).AddMessageSourcesToSettings();
			settings.Save();

			IOMonitorSettings read = new IOMonitorSettings(CallingProgram.Viewer);
			read.Read();

			Assert.Equal(new[] { "Agilent VISA", "VisaCom", "Agilent SICL top", "Agilent SICL Bottom" },
				read.Sources.Sources.Rows.Cast<OptionSources.SourcesRow>().Select(r => r.Source));
			Assert.False(read.Sources.Sources.FindBySource("Agilent VISA").Display);
			Assert.True(read.Sources.Sources.FindBySource("VisaCom").Display);
			Assert.Equal(2 * 1048576, read.MaxLogFileSize);
			Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, 8 }, read.MainListViewColumnWidths);
		}
	}
}
