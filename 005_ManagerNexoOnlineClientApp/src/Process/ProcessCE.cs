using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace ManagerNexoOnline.ClientApp.Process
{
    /// <summary>
    /// Ends a running program by its exe through the CE tool help API (the Compact Framework has
    /// no process list). Where the API is missing nothing is ended and no error is raised.
    /// </summary>
    public static class ProcessCE
    {
        private const uint TH32CS_SNAPPROCESS = 0x00000002;
        private const int PROCESS_TERMINATE = 0x0001;
        // PROCESSENTRY32 on CE: nine DWORDs, szExeFile[MAX_PATH] in UTF-16, two DWORDs.
        private const int EntrySize = 9 * 4 + 260 * 2 + 2 * 4;
        private const int ProcessIdOffset = 8;
        private const int ExeFileOffset = 36;

        [DllImport("toolhelp.dll", SetLastError = true)]
        private static extern IntPtr CreateToolhelp32Snapshot(uint flags, uint processId);
        [DllImport("toolhelp.dll")]
        private static extern int CloseToolhelp32Snapshot(IntPtr snapshot);
        [DllImport("toolhelp.dll")]
        private static extern int Process32First(IntPtr snapshot, byte[] entry);
        [DllImport("toolhelp.dll")]
        private static extern int Process32Next(IntPtr snapshot, byte[] entry);
        [DllImport("CoreDll.DLL", SetLastError = true)]
        private static extern IntPtr OpenProcess(int access, bool inherit, uint processId);
        [DllImport("CoreDll.DLL", SetLastError = true)]
        private static extern int TerminateProcess(IntPtr process, uint exitCode);
        [DllImport("CoreDll.DLL")]
        private static extern int CloseHandle(IntPtr handle);

        /// <summary>
        /// Ends every running process whose exe has the file name of exePath (the tool help list
        /// holds names without folders).
        /// </summary>
        public static void FindAndKill(string exePath)
        {
            string exeName = Path.GetFileName(exePath);
            try
            {
                IntPtr snapshot = CreateToolhelp32Snapshot(TH32CS_SNAPPROCESS, 0);
                if (snapshot == IntPtr.Zero || snapshot == new IntPtr(-1))
                {
                    return;
                }
                byte[] entry = new byte[EntrySize];
                BitConverter.GetBytes(EntrySize).CopyTo(entry, 0);
                int found = Process32First(snapshot, entry);
                while (found != 0)
                {
                    string name = Encoding.Unicode.GetString(entry, ExeFileOffset, 260 * 2);
                    name = name.Substring(0, name.IndexOf('\0') < 0 ? name.Length : name.IndexOf('\0'));
                    if (string.Compare(name, exeName, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        IntPtr process = OpenProcess(PROCESS_TERMINATE, false, BitConverter.ToUInt32(entry, ProcessIdOffset));
                        if (process != IntPtr.Zero)
                        {
                            TerminateProcess(process, 0);
                            CloseHandle(process);
                        }
                    }
                    found = Process32Next(snapshot, entry);
                }
                CloseToolhelp32Snapshot(snapshot);
            }
            catch { }
        }
    }
}
