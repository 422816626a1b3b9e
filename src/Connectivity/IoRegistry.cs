namespace Agilent.TMFramework.Connectivity
{
	using System;
	using Microsoft.Win32;

	/// <summary>
	/// Values of the IO Libraries installation. They are read from the key that the IO Monitor's
	/// GetIOLSVersionString reads.
	/// </summary>
	public static class IoRegistry
	{
		private const String registryKey = @"SOFTWARE\Agilent\IO Libraries Suite\CurrentVersion";

		/// <summary>
		/// The folder the IO Libraries are installed in, or an empty string when it is not set.
		/// </summary>
		public static String IolsInstallDir
		{
			get
			{
				object value = ReadValue("InstallDir");
				return (value == null) ? String.Empty : value.ToString();
			}
		}

		/// <summary>
		/// The local port of the trace event service; 5450 when it is not set.
		/// </summary>
		public static int EventServicePort
		{
			get
			{
				object value = ReadValue("EventServicePort");
				return (value == null) ? 5450 : Convert.ToInt32(value);
			}
		}

		private static object ReadValue(String name)
		{
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(registryKey))
			{
				return (key == null) ? null : key.GetValue(name);
			}
		}
	}
}
