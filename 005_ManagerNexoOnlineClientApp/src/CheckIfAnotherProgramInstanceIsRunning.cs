using System.IO;

namespace ManagerNexoOnline.ClientApp
{
    /// <summary>
    /// Tells whether a copy of the program is already running. The running copy holds a lock on
    /// a file beside the exe for as long as it lives; the system drops the lock when the process
    /// ends, so a copy that crashed does not block the next start.
    /// </summary>
    public class CheckIfAnotherProgramInstanceIsRunning
    {
        private const string LockFileName = "ManagerNexoOnline.lock";

        // Kept open for the whole run, because closing the file releases the lock.
        private static FileStream _lockFile;

        public bool Do()
        {
            FileStream lockFile = null;
            try
            {
                lockFile = new FileStream(new ApplicationPath().Get() + "\\" + LockFileName, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                lockFile.Lock(0, 1);
                _lockFile = lockFile;
                return false;
            }
            catch (IOException)
            {
                // The lock is held by the other copy.
                if (lockFile != null)
                {
                    lockFile.Close();
                }
                return true;
            }
        }
    }
}
