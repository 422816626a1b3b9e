/*
 * Holds the fixed texts of the IO Monitor window as constants: dialog messages, status bar parts,
 * a file dialog filter and titles. Entries with {0} are format strings that callers fill, and \n
 * splits a dialog message into lines.
 */
namespace Agilent.TMFramework.InstrumentIO.Tracing
{
	using System;

	/// <summary>
	/// The texts of the IO Monitor form.
	/// </summary>
	public static class IOMonitorStrings
	{
		/// <summary>
		/// The window title; a second instance finds the running window by it.
		/// </summary>
		public const string IOMonitorTitle = "IO Monitor";
		public const string DlgMsgMessageLimitExceeded = "The display holds the maximum number of messages, so monitoring has stopped.\nClear the display, or raise the limit in Tools > Options, to capture more.";
		public const string DlgMsgMessageLimitExceededLogging = "The display holds the maximum number of messages, so monitoring has stopped.\nThe log file stays open; clear the display, or raise the limit in Tools > Options, and start again to log more.";
		public const string DlgMsgSaveBeforeExit = "The captured messages have not been saved.\nDo you want to save them before exiting?";
		public const string DlgMsgSaveBeforeClear = "The captured messages have not been saved.\nDo you want to save them before clearing the display?";
		public const string DlgMsgCantSaveWhenMonitoring = "The captured messages cannot be saved while monitoring.\nDo you want to clear them anyway?";
		/// <summary>
		/// Pairs of description and pattern separated by '|', as file dialogs expect;
		/// LoggingDialog's browse dialog uses it.
		/// </summary>
		public const string DlgMsgOpenFileFilter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
		public const string DlgMsgLogToFileAs = "Save Captured Messages As";
		public const string StatusBarMonitoringEnabled = "Monitoring";
		public const string StatusBarMonitoringDisabled = "Not monitoring";
		/// <summary>
		/// {0} takes the log file name here and in StatusBarLogFileFull.
		/// </summary>
		public const string StatusBarLoggingEnabled = "logging to {0}";
		public const string StatusBarLoggingDisabled = "not logging";
		public const string StatusBarLogFileFull = "log file {0} is full";
		public const string LogFileFull = "Log file full";
		/// <summary>
		/// {0} takes a size in megabytes.
		/// </summary>
		public const string MaxFileSize = "Maximum: {0} MB";
		public const string HelpTitle = "IO Monitor Help";
		public const string AboutBoxTitle = "About {0}";
		public const string AboutBoxDesc = "The IO Monitor shows the calls that the instrument IO libraries trace, with their parameters and buffers.";
	}
}
