using System;
using System.IO;

namespace Moons.Log
{
    /// <summary>
    /// Appends timestamped lines to one log file. Lines from several threads are written one at a
    /// time.
    /// </summary>
    public class Logger
    {
        private readonly object _sync = new object();

        public Logger(string filePath)
        {
            FilePath = filePath;
        }

        public string FilePath { get; private set; }

        public void Info(string message)
        {
            Write("INFO", message);
        }

        public void Error(string message, Exception ex)
        {
            Write("ERROR", message + " " + ex);
        }

        private void Write(string level, string message)
        {
            lock (_sync)
            {
                string line = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}{3}", DateTime.Now, level, message, Environment.NewLine);
                File.AppendAllText(FilePath, line);
            }
        }
    }
}
