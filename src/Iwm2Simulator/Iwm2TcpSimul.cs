/*
 * Exposes two native simulator libraries, one for readers and one for IO modules, as static cdecl
 * P/Invoke entry points, plus three helpers that drive both at once. Callers register managed
 * delegates through SetReaderCallbacks and SetModuleCallbacks, and native code then calls them
 * back with a reader or module index. Per-device calls identify a device by a byte index, and
 * EnableReader or EnableModule pair that index with a TCP port. Init, Start and Stop call the
 * reader library first and then the module library. They do not stop after a failure and return
 * true only when both calls succeed.
 */
using System.Runtime.InteropServices;

namespace Iwm2Simulator
{
	public abstract class Iwm2TcpSimul
	{
		#region DLLIMPORT READER SIMUL LIB

		/// <summary>
		/// The bool returns here and below use the default P/Invoke marshaling, a 4-byte Win32
		/// BOOL, so the native side must return an int-sized value.
		/// </summary>
		[DllImport("iwm2tcp_rdr_simul.dll", EntryPoint = "Iwm2Tcp_InitReaderLibrary", CallingConvention = CallingConvention.Cdecl)]
		private static extern bool InitReaderLibrary();

		/// <summary>
		/// The marshaller does not keep delegates alive once the call returns, so the caller must
		/// hold references to these callbacks for as long as native code may invoke them, or they
		/// can be garbage-collected.
		/// </summary>
		[DllImport("iwm2tcp_rdr_simul.dll", EntryPoint = "Iwm2Tcp_SetReaderCallbacks", CallingConvention = CallingConvention.Cdecl)]
		public static extern bool SetReaderCallbacks(ReaderConnectCallback connectCb, 
													 ReaderDisconnectCallback disconnectCb, 
													 ReaderLedsCallback ledsCb,
													 ReaderBuzzerCallback buzzerCb);

		[DllImport("iwm2tcp_rdr_simul.dll", EntryPoint = "Iwm2Tcp_EnableReader", CallingConvention = CallingConvention.Cdecl)]
		public static extern bool EnableReader(byte idx, ushort tcp_port);

		[DllImport("iwm2tcp_rdr_simul.dll", EntryPoint = "Iwm2Tcp_DisableReader", CallingConvention = CallingConvention.Cdecl)]
		public static extern bool DisableReader(byte idx);

		/// <summary>
		/// The buffer is passed as a pointer to its first element. Because size is a byte, at most
		/// 255 can be stated, and it should not exceed buffer.Length.
		/// </summary>
		[DllImport("iwm2tcp_rdr_simul.dll", EntryPoint = "Iwm2Tcp_ReaderPushConfig", CallingConvention = CallingConvention.Cdecl)]
		public static extern bool ReaderPushConfig(byte idx, byte address, byte[] buffer, byte size);

		/// <summary>
		/// With CharSet.Ansi the tag is sent as a null-terminated ANSI string, so characters
		/// outside the system code page may be altered.
		/// </summary>
		[DllImport("iwm2tcp_rdr_simul.dll", EntryPoint = "Iwm2Tcp_ReaderSendTag", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		public static extern bool ReaderSendTag(byte idx, string tag);

		[DllImport("iwm2tcp_rdr_simul.dll", EntryPoint = "Iwm2Tcp_ReaderSendTagRemoved", CallingConvention = CallingConvention.Cdecl)]
		public static extern bool ReaderSendTagRemoved(byte idx);

		[DllImport("iwm2tcp_rdr_simul.dll", EntryPoint = "Iwm2Tcp_ReadersStop", CallingConvention = CallingConvention.Cdecl)]
		private static extern bool ReadersStop();

		[DllImport("iwm2tcp_rdr_simul.dll", EntryPoint = "Iwm2Tcp_ReadersStart", CallingConvention = CallingConvention.Cdecl)]
		private static extern bool ReadersStart();

		/* readers - callback delegates */

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void ReaderConnectCallback(byte rdr_idx);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void ReaderDisconnectCallback(byte rdr_idx);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void ReaderLedsCallback(byte rdr_idx, ushort leds_value, ushort leds_time_ms, ushort leds_next_value);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void ReaderBuzzerCallback(byte rdr_idx, ushort buzzer_time_ms);

		#endregion

		#region DLLIMPORT MODULE IO SIMUL LIB

		[DllImport("iwm2tcp_mio_simul.dll", EntryPoint = "Iwm2Tcp_InitModuleLibrary", CallingConvention = CallingConvention.Cdecl)]
		private static extern bool InitModuleLibrary();

		[DllImport("iwm2tcp_mio_simul.dll", EntryPoint = "Iwm2Tcp_SetModuleCallbacks", CallingConvention = CallingConvention.Cdecl)]
		public static extern bool SetModuleCallbacks(ModuleConnectCallback connectCb, 
													 ModuleDisconnectCallback disconnectCb, 
													 ModuleSetOutputCallback setOutputCb,
													 ModuleClearOutputCallback clearOutputCb);

		[DllImport("iwm2tcp_mio_simul.dll", EntryPoint = "Iwm2Tcp_EnableModule", CallingConvention = CallingConvention.Cdecl)]
		public static extern bool EnableModule(byte idx, ushort tcp_port);

		[DllImport("iwm2tcp_mio_simul.dll", EntryPoint = "Iwm2Tcp_DisableModule", CallingConvention = CallingConvention.Cdecl)]
		public static extern bool DisableModule(byte idx);

		[DllImport("iwm2tcp_mio_simul.dll", EntryPoint = "Iwm2Tcp_ModulePushConfig", CallingConvention = CallingConvention.Cdecl)]
		public static extern bool ModulePushConfig(byte idx, byte address, byte[] buffer, byte size);

		/// <summary>
		/// The value is also marshaled as a 4-byte BOOL rather than a single byte.
		/// </summary>
		[DllImport("iwm2tcp_mio_simul.dll", EntryPoint = "Iwm2Tcp_ModuleInputChange", CallingConvention = CallingConvention.Cdecl)]
		public static extern bool ModuleInputChange(byte idx, byte in_idx, bool value);

		[DllImport("iwm2tcp_mio_simul.dll", EntryPoint = "Iwm2Tcp_ModulesStop", CallingConvention = CallingConvention.Cdecl)]
		private static extern bool ModulesStop();

		[DllImport("iwm2tcp_mio_simul.dll", EntryPoint = "Iwm2Tcp_ModulesStart", CallingConvention = CallingConvention.Cdecl)]
		private static extern bool ModulesStart();

		/* modules - callback delegates */

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void ModuleConnectCallback(byte mio_idx);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void ModuleDisconnectCallback(byte mio_idx);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void ModuleSetOutputCallback(byte mio_idx, byte out_idx, ushort out_set_time_ms);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void ModuleClearOutputCallback(byte mio_idx, byte out_idx);

		#endregion

		/// <summary>
		/// The module library is initialized even when reader initialization fails. For example,
		/// reader false and module true gives false, with the module library still initialized.
		/// </summary>
		public static bool Init()
		{
			bool result = true;
			if (!InitReaderLibrary())
				result = false;
			if (!InitModuleLibrary())
				result = false;
			return result;
		}

		/// <summary>
		/// Both start calls always run, so one group can be running while the method reports
		/// failure.
		/// </summary>
		public static bool Start()
		{
			bool result = true;
			if (!ReadersStart())
				result = false;
			if (!ModulesStart())
				result = false;
			return result;
		}

		/// <summary>
		/// Modules are stopped even if stopping readers fails, so a partial stop still attempts
		/// both libraries before returning false.
		/// </summary>
		public static bool Stop()
		{
			bool result = true;
			if (!ReadersStop())
				result = false;
			if (!ModulesStop())
				result = false;
			return result;
		}
	}
}
