using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace CE
{
	public enum DllInjectionResult { DllNotFound, GameProcessNotFound, InjectionFailed, Success };

	//Loads a DLL into a running process: its path is written into the process, and LoadLibraryA is run there
	public sealed class Injector
	{
		private const uint PROCESS_CREATE_THREAD = 0x0002;
		private const uint PROCESS_QUERY_INFORMATION = 0x0400;
		private const uint PROCESS_VM_OPERATION = 0x0008;
		private const uint PROCESS_VM_WRITE = 0x0020;
		private const uint PROCESS_VM_READ = 0x0010;
		private const uint MEM_COMMIT = 0x00001000;
		private const uint MEM_RESERVE = 0x00002000;
		private const uint PAGE_READWRITE = 0x04;

		private static readonly Injector instance = new Injector();

		[DllImport("kernel32.dll", SetLastError = true)]
		private static extern IntPtr OpenProcess(uint dwDesiredAccess, bool bInheritHandle, int dwProcessId);

		[DllImport("kernel32.dll", CharSet = CharSet.Ansi)]
		private static extern IntPtr GetModuleHandle(string lpModuleName);

		[DllImport("kernel32.dll", CharSet = CharSet.Ansi, ExactSpelling = true)]
		private static extern IntPtr GetProcAddress(IntPtr hModule, string procName);

		[DllImport("kernel32.dll", SetLastError = true)]
		private static extern IntPtr VirtualAllocEx(IntPtr hProcess, IntPtr lpAddress, IntPtr dwSize, uint flAllocationType, uint flProtect);

		[DllImport("kernel32.dll", SetLastError = true)]
		private static extern bool WriteProcessMemory(IntPtr hProcess, IntPtr lpBaseAddress, byte[] lpBuffer, IntPtr nSize, out IntPtr lpNumberOfBytesWritten);

		[DllImport("kernel32.dll", SetLastError = true)]
		private static extern IntPtr CreateRemoteThread(IntPtr hProcess, IntPtr lpThreadAttributes, IntPtr dwStackSize, IntPtr lpStartAddress, IntPtr lpParameter, uint dwCreationFlags, IntPtr lpThreadId);

		[DllImport("kernel32.dll", SetLastError = true)]
		private static extern bool CloseHandle(IntPtr hObject);

		private Injector()
		{
		}

		public static Injector GetInstance
		{
			get { return instance; }
		}

		public DllInjectionResult Inject(string processName, string dllPath)
		{
			if (!File.Exists(dllPath))
				return DllInjectionResult.DllNotFound;

			Process[] procs = Process.GetProcessesByName(processName);
			if (procs.Length == 0)
				return DllInjectionResult.GameProcessNotFound;

			IntPtr hProcess = OpenProcess(PROCESS_CREATE_THREAD | PROCESS_QUERY_INFORMATION | PROCESS_VM_OPERATION | PROCESS_VM_WRITE | PROCESS_VM_READ, false, procs[0].Id);
			if (hProcess == IntPtr.Zero)
				return DllInjectionResult.InjectionFailed;
			try
			{
				IntPtr loadLibrary = GetProcAddress(GetModuleHandle("kernel32.dll"), "LoadLibraryA");
				if (loadLibrary == IntPtr.Zero)
					return DllInjectionResult.InjectionFailed;

				byte[] path = Encoding.Default.GetBytes(dllPath + "\0");
				IntPtr remotePath = VirtualAllocEx(hProcess, IntPtr.Zero, (IntPtr)path.Length, MEM_COMMIT | MEM_RESERVE, PAGE_READWRITE);
				if (remotePath == IntPtr.Zero)
					return DllInjectionResult.InjectionFailed;

				IntPtr written;
				if (!WriteProcessMemory(hProcess, remotePath, path, (IntPtr)path.Length, out written))
					return DllInjectionResult.InjectionFailed;

				IntPtr thread = CreateRemoteThread(hProcess, IntPtr.Zero, IntPtr.Zero, loadLibrary, remotePath, 0, IntPtr.Zero);
				if (thread == IntPtr.Zero)
					return DllInjectionResult.InjectionFailed;
				CloseHandle(thread);
				return DllInjectionResult.Success;
			}
			finally
			{
				CloseHandle(hProcess);
			}
		}
	}
}
