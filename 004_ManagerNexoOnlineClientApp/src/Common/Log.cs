/*
 * Wraps an NLog logger behind methods named for each level, which forward a message template and
 * its arguments. Creating an instance first points NLog at a UTF-8 file in the per-user folder
 * from UserAppDataPath, so a Log must exist before messages reach that file.
 */
namespace ManagerNexoOnline.ClientApp.Common
{
    using NLog;
    using NLog.Config;
    using NLog.Targets;
    class Log
    {
        private Logger _logger = LogManager.GetCurrentClassLogger();

        public Log()
        {
            string appPath = UserAppDataPath.Get();
            string logFile = System.IO.Path.Combine(appPath, "log.txt");

            var fileTarget = new FileTarget();
            fileTarget.Layout = "${longdate} ${level} ${message}";
            fileTarget.Encoding = System.Text.Encoding.GetEncoding("utf-8");
            fileTarget.FileName = logFile;
            // The five # signs become a zero-padded sequence number for each rolled file, kept in
            // an archive subfolder.
            fileTarget.ArchiveFileName = System.IO.Path.Combine(appPath, "archive/log.{#####}.txt");
            // 200*1024 = 204800 bytes; once log.txt passes this it moves to the archive, and at
            // most 20 archived files are kept.
            fileTarget.ArchiveAboveSize = 200*1024;
            fileTarget.MaxArchiveFiles = 20;
            fileTarget.ConcurrentWrites = true;

            // Replaces NLog's global configuration with this one file target at Debug and above,
            // so Trace calls are not written; each new Log repeats this.
            SimpleConfigurator.ConfigureForTargetLogging(fileTarget, LogLevel.Debug);

            var logger = LogManager.GetLogger("Example");
        }

        private void AddLog(LogLevel logLevel, string message, object[] args)
        {
            _logger.Log(logLevel, message, args);
        }

        public void Info(string message, params object[] args)
        {       
            AddLog(LogLevel.Info, message, args);
        }

        public void Error(string message, params object[] args)
        {
            AddLog(LogLevel.Error, message, args);
        }


        public void Debug(string message, params object[] args)
        {
            AddLog(LogLevel.Debug, message, args);
        }

        public void Warning(string message, params object[] args)
        {
            AddLog(LogLevel.Warn, message, args);
        }

        public void Trace(string message, params object[] args)
        {
            AddLog(LogLevel.Trace, message, args);
        }

        public void Fatal(string message, params object[] args)
        {
            AddLog(LogLevel.Fatal, message, args);
        }
        
       
    }
}
