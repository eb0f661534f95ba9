/*
 * Lists the phone's running processes through the toolhelp API and ends one by its process ID.
 * ProcessName is the program's file name with its extension, as the process list gives it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace NightStand
{
    /// <summary>
    /// Each instance holds one row of a process snapshot; only GetProcesses creates instances and
    /// sets processId and ProcessName, and Kill acts on the stored ID.
    /// </summary>
    public class ProcessWrapper
    {
        /// <summary>
        /// Toolhelp flags: the snapshot takes the process list and leaves heap information out.
        /// </summary>
        private const uint TH32CS_SNAPPROCESS = 0x00000002;
        private const uint TH32CS_SNAPNOHEAPS = 0x40000000;
        private int processId;

        public string ProcessName { get; private set; }

        /// <summary>
        /// The struct is marshalled sequentially into the layout toolhelp fills, so the field order
        /// must stay as it is; szExeFile is an inline 260-character Unicode buffer, and the two
        /// fields after it belong to that layout even though nothing here reads them.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct PROCESSENTRY32
        {
            public int dwSize;
            public int cntUsage;
            public int th32ProcessID;
            public int th32DefaultHeapID;
            public int th32ModuleID;
            public int cntThreads;
            public int th32ParentProcessID;
            public int pcPriClassBase;
            public int dwFlags;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szExeFile;
            public int th32MemoryBase;
            public int th32AccessKey;
        }

        [DllImport("toolhelp.dll")]
        private static extern IntPtr CreateToolhelp32Snapshot(uint flags, int processId);

        [DllImport("toolhelp.dll")]
        private static extern bool Process32First(IntPtr snapshot, ref PROCESSENTRY32 entry);

        [DllImport("toolhelp.dll")]
        private static extern bool Process32Next(IntPtr snapshot, ref PROCESSENTRY32 entry);

        [DllImport("toolhelp.dll")]
        private static extern bool CloseToolhelp32Snapshot(IntPtr snapshot);

        [DllImport("coredll.dll")]
        private static extern IntPtr OpenProcess(int access, bool inherit, int processId);

        [DllImport("coredll.dll")]
        private static extern bool TerminateProcess(IntPtr process, int exitCode);

        public static ProcessWrapper[] GetProcesses()
        {
            List<ProcessWrapper> processes = new List<ProcessWrapper>();
            IntPtr snapshot = CreateToolhelp32Snapshot(TH32CS_SNAPPROCESS | TH32CS_SNAPNOHEAPS, 0);
            PROCESSENTRY32 entry = new PROCESSENTRY32();
            // Toolhelp reads dwSize to know which struct it was handed, so it is set before the
            // first call and carried through every Process32Next by the ref entry.
            entry.dwSize = Marshal.SizeOf(typeof(PROCESSENTRY32));

            // Process32First starts the walk and Process32Next continues it; the first false
            // return ends the loop, so a snapshot with no entries gives an empty array.
            for (bool found = Process32First(snapshot, ref entry); found; found = Process32Next(snapshot, ref entry))
            {
                ProcessWrapper process = new ProcessWrapper();
                process.processId = entry.th32ProcessID;
                process.ProcessName = entry.szExeFile;
                processes.Add(process);
            }
            // The snapshot is closed only after the walk, because Process32Next reads from it on
            // every pass.
            CloseToolhelp32Snapshot(snapshot);
            return processes.ToArray();
        }

        public void Kill()
        {
            // Kill opens the process by its stored ID, ends it with exit code 0, then hands the
            // handle to SystemCalls.CloseHandle.
            IntPtr process = OpenProcess(0, false, processId);
            TerminateProcess(process, 0);
            SystemCalls.CloseHandle(process);
        }
    }
}
