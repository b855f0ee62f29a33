/*
 * Starts socat to link a pseudo-terminal under the given port name with a peer process on the
 * other end, and collects the peer's stderr lines from an async event. For its lifetime it swaps
 * ComHelp.ComName to that port, and Dispose restores the old name and stops socat. The constructor
 * waits for the link to appear before returning.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace dmx.Tests
{
    /// <summary>
    /// Runs a peer on a pseudo-terminal that socat links under a COM-port name in the working
    /// directory, and points ComHelp.ComName at it: by default the toolbox stand-in of stubs/, or
    /// a shell command of the test's own. Keeps the lines the peer writes to stderr.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        private readonly Process _socat;
        /// <summary>
        /// This list is filled on the stderr event thread and read by Lines, so both sides lock it.
        /// </summary>
        private readonly List<string> _lines = new List<string>();
        private readonly string _oldPort;

        public StandIn(string port, string peerCommand = null)
        {
            Port = port;
            // This removes a leftover link, so the wait loop below cannot mistake an old file for
            // the new one.
            File.Delete(port);
            string peer = peerCommand ?? "python3 " + Path.Combine(StubsPath, "toolbox_standin.py");
            // The peer command sits inside double quotes in socat's SYSTEM address, so its own
            // quotes are escaped. The raw and echo=0 options keep bytes unaltered and keep
            // requests from being echoed back.
            var info = new ProcessStartInfo("socat", string.Format("PTY,link={0},raw,echo=0 SYSTEM:\"{1}\"", port, peer.Replace("\"", "\\\"")))
            {
                UseShellExecute = false,
                RedirectStandardError = true
            };
            _socat = Process.Start(info);
            _socat.ErrorDataReceived += (s, e) =>
            {
                if (e.Data != null)
                {
                    lock (_lines)
                    {
                        _lines.Add(e.Data);
                    }
                }
            };
            // Reading starts only after the handler is attached, so no line arrives unhandled.
            _socat.BeginErrorReadLine();
            // This waits at most 100 × 50 ms = 5 s for socat to create the link, and carries on
            // even if it never appears.
            for (int i = 0; i < 100 && !File.Exists(port); i++)
            {
                Thread.Sleep(50);
            }
            // This runs before the old name is saved, so _oldPort holds the value as it stands
            // after SetConfigFile.
            new Configure().SetConfigFile();
            _oldPort = ComHelp.ComName;
            ComHelp.ComName = port;
        }

        public string Port { get; private set; }

        public static string StubsPath
        {
            get
            {
                var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                // Walks up from the test binaries' folder to the first ancestor that contains a
                // stubs folder.
                while (!Directory.Exists(Path.Combine(dir.FullName, "stubs")))
                {
                    dir = dir.Parent;
                }
                return Path.Combine(dir.FullName, "stubs");
            }
        }

        public string[] Lines
        {
            get
            {
                // The pause gives the async stderr reader time to deliver lines the peer has just
                // written.
                Thread.Sleep(100);
                lock (_lines)
                {
                    return _lines.ToArray();
                }
            }
        }

        public void Dispose()
        {
            ComHelp.ComName = _oldPort;
            try
            {
                // Kill throws InvalidOperationException when socat has already exited, which is
                // ignored here. The wait after it is capped at 2 s.
                _socat.Kill();
            }
            catch (InvalidOperationException)
            {
            }
            _socat.WaitForExit(2000);
        }
    }
}
