using System;
using System.IO;
using Moons.Log;

namespace Moons.Common20
{
    public static class ConfigBase
    {
        /// <summary>
        /// Without a file path the log goes to Log\app.log beside the executable.
        /// </summary>
        public static Logger InitLogConfigAndGetDefaultLogger(string logFilePath)
        {
            if (string.IsNullOrWhiteSpace(logFilePath))
            {
                logFilePath = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log"), "app.log");
            }
            Directory.CreateDirectory(Path.GetDirectoryName(logFilePath));
            return new Logger(logFilePath);
        }
    }
}
