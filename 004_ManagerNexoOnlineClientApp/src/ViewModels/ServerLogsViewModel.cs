using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using ManagerNexoOnline.ClientApp.Common;

namespace ManagerNexoOnline.ClientApp.ViewModels
{
    /// <summary>
    /// The server's events line by line, as LogController writes them to the program's log: the
    /// log file is followed from where it ended when this view model was made.
    /// </summary>
    class ServerLogsViewModel : INotifyPropertyChanged, IDisposable
    {
        private const int READ_INTERVAL = 500;

        private readonly string _logFile = Path.Combine(UserAppDataPath.Get(), "log.txt");
        private readonly List<string> _lines = new List<string>();
        private readonly object _locker = new object();
        private readonly object _reading = new object();
        private System.Threading.Timer _timer;
        private long _position;
        private string _unfinishedLine = string.Empty;

        public event PropertyChangedEventHandler PropertyChanged;

        public ServerLogsViewModel()
        {
            _position = File.Exists(_logFile) ? new FileInfo(_logFile).Length : 0;
            _timer = new System.Threading.Timer(ReadNewLines, null, READ_INTERVAL, READ_INTERVAL);
        }

        public string[] Lines
        {
            get
            {
                lock (_locker)
                {
                    return _lines.ToArray();
                }
            }
        }

        private void ReadNewLines(object state)
        {
            // Runs on a pool thread: an exception here would end the process, so a failed read
            // is tried again at the next tick. A tick that comes while the last one still reads
            // is skipped.
            if (!System.Threading.Monitor.TryEnter(_reading))
            {
                return;
            }

            try
            {
                if (!File.Exists(_logFile))
                {
                    return;
                }

                string text;
                using (var stream = new FileStream(_logFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
                {
                    // A shorter file was archived and started anew.
                    if (stream.Length < _position)
                    {
                        _position = 0;
                    }
                    if (stream.Length == _position)
                    {
                        return;
                    }

                    stream.Position = _position;
                    var bytes = new byte[stream.Length - _position];
                    int read = stream.Read(bytes, 0, bytes.Length);
                    _position += read;
                    text = _unfinishedLine + Encoding.UTF8.GetString(bytes, 0, read);
                }

                string[] newLines = text.Replace("\r", "").Split('\n');
                // The last piece has no line end yet; it is completed at the next read.
                _unfinishedLine = newLines[newLines.Length - 1];

                lock (_locker)
                {
                    for (int i = 0; i < newLines.Length - 1; i++)
                    {
                        _lines.Add(newLines[i].TrimStart('\uFEFF'));
                    }
                }

                if (newLines.Length > 1)
                {
                    OnPropertyChanged("Lines");
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                System.Threading.Monitor.Exit(_reading);
            }
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public void Dispose()
        {
            if (_timer != null)
            {
                _timer.Dispose();
                _timer = null;
            }
        }
    }
}
