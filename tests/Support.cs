namespace Agilent.TMFramework.Tests
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.IO;
	using System.Linq;
	using System.Net.Sockets;
	using System.Reflection;
	using System.Threading;
	using System.Windows.Forms;
	using Microsoft.Win32;
	using Xunit;

	/// <summary>
	/// The machine as the programs find it: the registry values, a private settings folder and
	/// the stand-in trace event service, started for the test run.
	/// </summary>
	public static class Machine
	{
		public static readonly string BinDir = Path.GetDirectoryName(new Uri(typeof(Machine).Assembly.CodeBase).LocalPath);
		public static readonly string TempDir = Path.Combine(Path.GetTempPath(), "iomonitor-tests-" + Process.GetCurrentProcess().Id);
		private static Process m_service;

		static Machine()
		{
			Directory.CreateDirectory(TempDir);
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(TempDir, "config"));
			Environment.SetEnvironmentVariable("MONO_IOMAP", "all");
			Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Agilent\IO Libraries Suite\CurrentVersion", "InstallDir", BinDir);
		}

		/// <summary>
		/// Forgets the settings the programs saved.
		/// </summary>
		public static void ResetSettings()
		{
			string config = TempFile("config");
			if (Directory.Exists(config))
			{
				Directory.Delete(config, true);
			}
		}

		public static string TempFile(string name)
		{
			return System.IO.Path.Combine(TempDir, name);
		}

		/// <summary>
		/// Starts the stand-in service unless it runs.
		/// </summary>
		public static void StartService()
		{
			if (ServiceUp())
			{
				return;
			}
			m_service = Mono("TraceEventService.exe", "serve");
			for (int i = 0; (i < 100) && !ServiceUp(); i++)
			{
				Thread.Sleep(100);
			}
			Assert.True(ServiceUp(), "the trace event service did not start");
		}

		public static void StopService()
		{
			if (m_service != null && !m_service.HasExited)
			{
				m_service.Kill();
				m_service.WaitForExit();
			}
			m_service = null;
		}

		public static bool ServiceUp()
		{
			try
			{
				new TcpClient("localhost", Agilent.TMFramework.Connectivity.IoRegistry.EventServicePort).Close();
				return true;
			}
			catch (SocketException)
			{
				return false;
			}
		}

		/// <summary>
		/// Runs a stand-in command (send FILE, enable, disable) and returns what it printed.
		/// </summary>
		public static string Service(params string[] args)
		{
			Process process = Mono("TraceEventService.exe", args);
			string output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
			process.WaitForExit();
			return output.Trim();
		}

		/// <summary>
		/// Writes records to a trace file and sends them through the service.
		/// </summary>
		public static void Send(params string[] records)
		{
			string file = TempFile("send-" + Guid.NewGuid() + ".xml");
			File.WriteAllText(file, "<TraceList>" + String.Join("", records) + "</TraceList>");
			Assert.Equal("sent " + records.Length + " records", Service("send", file));
		}

		/// <summary>
		/// Points the platform's help viewer at a script that notes each request, and returns
		/// the file it notes them in.
		/// </summary>
		public static string HelpViewer()
		{
			string requests = TempFile("help-" + Guid.NewGuid() + ".txt");
			string script = TempFile("helpviewer.sh");
			File.WriteAllText(script, "#!/bin/sh\necho \"$@\" >> \"$HELP_REQUESTS\"\n");
			Process.Start("chmod", "+x \"" + script + "\"").WaitForExit();
			Environment.SetEnvironmentVariable("HELP_REQUESTS", requests);
			Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", script);
			return requests;
		}

		/// <summary>
		/// The help requests noted so far, as "file topic" lines.
		/// </summary>
		public static string[] HelpRequests(string requests, int count)
		{
			for (int i = 0; (i < 50) && !(File.Exists(requests) && File.ReadAllLines(requests).Length >= count); i++)
			{
				Thread.Sleep(100);
			}
			return File.ReadAllLines(requests).Select(l => l.Replace("::/", " ")).ToArray();
		}

		/// <summary>
		/// Runs print, which prints to the PDF printer, and returns the text of the file it made.
		/// </summary>
		public static string Printed(Action print)
		{
			string pdfs = System.IO.Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
			string[] before = Directory.Exists(pdfs) ? Directory.GetFiles(pdfs) : new string[0];
			print();
			for (int i = 0; i < 100; i++)
			{
				string pdf = Directory.Exists(pdfs) ? Directory.GetFiles(pdfs).Except(before).FirstOrDefault() : null;
				if (pdf != null)
				{
					Process text = Process.Start(new ProcessStartInfo("pdftotext", "\"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
					string output = text.StandardOutput.ReadToEnd();
					text.WaitForExit();
					if ((text.ExitCode == 0) && (output.Trim().Length > 0))
					{
						return output;
					}
				}
				Thread.Sleep(200);
			}
			throw new Exception("no page was printed");
		}

		public static Process Mono(string exe, params string[] args)
		{
			ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + System.IO.Path.Combine(BinDir, exe) + "\" " + String.Join(" ", args));
			info.UseShellExecute = false;
			info.RedirectStandardOutput = true;
			info.RedirectStandardError = true;
			info.WorkingDirectory = BinDir;
			return Process.Start(info);
		}

		public static string Record(string source, string method, string type = "TraceMessage", int returnCode = 0,
			string timeStamp = null, string parameters = "")
		{
			return "<TraceMessage Type=\"" + type + "\" " + (timeStamp == null ? "" : "TimeStamp=\"" + timeStamp + "\" ")
				+ "Source=\"" + source + "\" Process=\"scope.exe\" ProcessId=\"4711\" ThreadId=\"1\" Session=\"GPIB0::22::INSTR\" Method=\""
				+ method + "\" ReturnCode=\"" + returnCode + "\" Description=\"\">" + parameters + "</TraceMessage>";
		}

		public const string WriteParams = "<Param Name=\"vi\" Type=\"ViSession\" Direction=\"In\" Value=\"0x1\"/>"
			+ "<Param Name=\"buf\" Type=\"ViBuf\" Direction=\"In\" Value=\"6 bytes\" InBuffer=\"2A49444E3F0A\"/>"
			+ "<Param Name=\"ranges\" Type=\"ViReal64[]\" Direction=\"Out\" Value=\"3 items\" Array=\"1.5;2.5;10\"/>";
	}

	/// <summary>
	/// The tests that use the service or show forms run one at a time, and the service started
	/// for them is stopped after the last.
	/// </summary>
	[CollectionDefinition("service")]
	public class ServiceCollection : ICollectionFixture<ServiceCollection.Fixture>
	{
		public class Fixture : IDisposable
		{
			public void Dispose()
			{
				Machine.StopService();
			}
		}
	}

	/// <summary>
	/// Runs a form on its own UI thread, as a program's Main does, and answers its modal dialogs
	/// in the order the test expects them.
	/// </summary>
	public sealed class Ui : IDisposable
	{
		private Thread m_thread;
		private Form m_form;
		private Queue<Func<Form, bool>> m_answers = new Queue<Func<Form, bool>>();
		private HashSet<Form> m_seen = new HashSet<Form>();
		private bool m_closing;
		private Exception m_error;
		public List<string> Messages = new List<string>();

		/// <summary>
		/// Runs main, which shows the program's window, on the UI thread.
		/// </summary>
		public Ui(Action main)
		{
			m_thread = new Thread(delegate()
			{
				System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
				timer.Interval = 50;
				timer.Tick += delegate { AnswerDialogs(); };
				timer.Start();
				try
				{
					main();
				}
				catch (Exception e)
				{
					m_error = e;
				}
				timer.Dispose();
			});
			m_thread.SetApartmentState(ApartmentState.STA);
			m_thread.IsBackground = true;
			Form[] before = Application.OpenForms.Cast<Form>().ToArray();
			m_thread.Start();
			for (int i = 0; (i < 600) && (m_form == null) && m_thread.IsAlive; i++)
			{
				Thread.Sleep(50);
				m_form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !f.Modal && f.Visible && f.IsHandleCreated && !before.Contains(f));
			}
			Assert.True(m_form != null, "the window did not show: " + m_error);
			Idle();
		}

		/// <summary>
		/// Runs a program's Main with these arguments.
		/// </summary>
		public static Ui Main(Type program, params string[] args)
		{
			MethodInfo main = program.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static);
			return new Ui(() => main.Invoke(null, main.GetParameters().Length == 0 ? null : new object[] { args }));
		}

		public Form Form
		{
			get { return m_form; }
		}

		/// <summary>
		/// The next modal dialog is given to answer, which returns true once it handled it.
		/// </summary>
		public void Expect(Func<Form, bool> answer)
		{
			lock (m_answers)
			{
				m_answers.Enqueue(answer);
			}
		}

		/// <summary>
		/// Answers the next message box by clicking the button with this text; its text is kept
		/// in Messages.
		/// </summary>
		public void ExpectMessage(string button)
		{
			Expect(delegate(Form dialog)
			{
				Button b = Find<Button>(dialog, x => x.Text.Replace("&", "") == button);
				if (!dialog.GetType().Name.Contains("MessageBox") || (b == null))
				{
					return false;
				}
				lock (Messages)
				{
					Messages.Add(dialog.Text + ": " + Field(dialog, "msgbox_text"));
				}
				b.PerformClick();
				return true;
			});
		}

		/// <summary>
		/// Answers the next file dialog with this path.
		/// </summary>
		public void ExpectFile(string path)
		{
			Expect(delegate(Form dialog)
			{
				FileDialog fileDialog = dialog.GetType().Name == "DialogForm" ? Field(dialog, "owner") as FileDialog : null;
				if (fileDialog == null)
				{
					return false;
				}
				((ComboBox) Field(fileDialog, "fileNameComboBox")).Text = path;
				((Button) Field(fileDialog, "openSaveButton")).PerformClick();
				return true;
			});
		}

		/// <summary>
		/// Answers the next dialog of type T.
		/// </summary>
		public void Expect<T>(Action<T> answer) where T : Form
		{
			Expect(delegate(Form dialog)
			{
				if (!(dialog is T))
				{
					return false;
				}
				answer((T) dialog);
				return true;
			});
		}

		public bool AllAnswered
		{
			get
			{
				lock (m_answers)
				{
					return m_answers.Count == 0;
				}
			}
		}

		/// <summary>
		/// Runs the action on the UI thread. It may open modal dialogs, which the expected answers
		/// close; the call returns when the action does.
		/// </summary>
		public void Do(Action action)
		{
			Exception error = null;
			m_form.Invoke(new MethodInvoker(delegate
			{
				try
				{
					action();
				}
				catch (Exception e)
				{
					error = e;
				}
			}));
			if (error != null)
			{
				throw new Exception("on the UI thread: " + error.Message, error);
			}
			Idle();
		}

		public T Get<T>(Func<T> read)
		{
			T value = default(T);
			Do(delegate { value = read(); });
			return value;
		}

		/// <summary>
		/// Waits until the condition, read on the UI thread, holds.
		/// </summary>
		public void WaitFor(Func<bool> condition, string what, int milliseconds = 10000)
		{
			DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
			while (!Get(condition))
			{
				Assert.True(DateTime.Now < end, "timed out waiting for " + what);
				Thread.Sleep(50);
			}
		}

		/// <summary>
		/// Lets posted messages and layout run.
		/// </summary>
		public void Idle()
		{
			m_form.Invoke(new MethodInvoker(Application.DoEvents));
		}

		/// <summary>
		/// Clicks a menu item of the form by its field name.
		/// </summary>
		public void Click(string menuItem)
		{
			object item = Field(m_form, menuItem);
			Do(delegate
			{
				if (item is MenuItem)
				{
					((MenuItem) item).PerformClick();
				}
				else if (item is ToolStripItem)
				{
					((ToolStripItem) item).PerformClick();
				}
				else
				{
					((ToolBarButton) item).Parent.GetType().GetMethod("OnButtonClick", BindingFlags.NonPublic | BindingFlags.Instance)
						.Invoke(((ToolBarButton) item).Parent, new object[] { new ToolBarButtonClickEventArgs((ToolBarButton) item) });
				}
			});
		}

		public void Close()
		{
			if (m_thread.IsAlive)
			{
				m_form.BeginInvoke(new MethodInvoker(m_form.Close));
				Assert.True(m_thread.Join(20000), "the form did not close; open: " + String.Join(", ",
					Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + "/" + f.Text + "/" + f.Modal)) + "; messages: " + String.Join(" | ", Messages)
					+ "; unanswered: " + m_answers.Count);
			}
		}

		public bool Closed
		{
			get { return !m_thread.IsAlive; }
		}

		/// <summary>
		/// Closes the window, answering No to what it asks, as a test's end.
		/// </summary>
		public void Dispose()
		{
			if (m_thread.IsAlive)
			{
				lock (m_answers)
				{
					m_answers.Clear();
					m_closing = true;
				}
				m_form.BeginInvoke(new MethodInvoker(m_form.Close));
				if (!m_thread.Join(15000))
				{
					m_form.BeginInvoke(new MethodInvoker(Application.ExitThread));
					m_thread.Join(5000);
				}
			}
		}

		private void AnswerDialogs()
		{
			foreach (Form open in Application.OpenForms.Cast<Form>().ToArray())
			{
				if ((open == m_form) || !open.Modal || !open.Visible || m_seen.Contains(open))
				{
					continue;
				}
				Func<Form, bool> answer;
				lock (m_answers)
				{
					if (m_closing)
					{
						Button no = Find<Button>(open, b => b.Text == "No" || b.Text == "OK" || b.Text == "Cancel");
						if (no != null)
						{
							no.PerformClick();
						}
						return;
					}
					if (m_answers.Count == 0)
					{
						return;
					}
					answer = m_answers.Peek();
				}
				if (answer(open))
				{
					m_seen.Add(open);
					lock (m_answers)
					{
						m_answers.Dequeue();
					}
				}
				return;
			}
		}

		public static object Field(object owner, string name)
		{
			for (Type type = owner.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
				if (field != null)
				{
					return field.GetValue(owner);
				}
			}
			throw new MissingFieldException(owner.GetType().Name, name);
		}

		public static T Find<T>(Control root, Func<T, bool> match) where T : Control
		{
			return All<T>(root).FirstOrDefault(match);
		}

		public static IEnumerable<T> All<T>(Control root) where T : Control
		{
			foreach (Control child in root.Controls)
			{
				if (child is T)
				{
					yield return (T) child;
				}
				foreach (T inner in All<T>(child))
				{
					yield return inner;
				}
			}
		}
	}
}
