namespace Agilent.TMFramework.InternalUtils.WinForms
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Masks floating-point exceptions, which native code loaded into the process may have
	/// unmasked.
	/// </summary>
	public static class FPUExceptionDisabler
	{
		private const uint MCW_EM = 0x0008001f;

		[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern uint _controlfp(uint newControl, uint mask);

		/// <summary>
		/// Sets the C runtime's control word to mask every floating-point exception on Windows.
		/// Elsewhere (Mono on Linux) they are masked already, and nothing is done.
		/// </summary>
		public static void Disable()
		{
			if (Environment.OSVersion.Platform == PlatformID.Win32NT)
			{
				_controlfp(MCW_EM, MCW_EM);
			}
		}
	}
}
