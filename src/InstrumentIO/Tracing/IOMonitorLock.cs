namespace Agilent.TMFramework.InstrumentIO.Tracing
{
	using System;
	using System.IO;

	/// <summary>
	/// Lets one IO Monitor run at a time: the first instance holds an exclusive lock on a file
	/// for as long as its process lives.
	/// </summary>
	public static class IOMonitorLock
	{
		private static FileStream m_lockFile;

		/// <summary>
		/// Returns true when this process holds the lock, false when another instance does.
		/// </summary>
		public static bool CreateIOMonitorLock()
		{
			// Closing a second handle on the file would drop the process's lock.
			if (m_lockFile != null)
			{
				return true;
			}
			FileStream lockFile = new FileStream(Path.Combine(Path.GetTempPath(), "IOMonitor.lock"),
				FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
			try
			{
				lockFile.Lock(0, 1);
			}
			catch (IOException)
			{
				lockFile.Close();
				return false;
			}
			m_lockFile = lockFile;
			return true;
		}
	}
}
