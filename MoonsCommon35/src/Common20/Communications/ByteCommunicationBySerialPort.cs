using System;
using System.Diagnostics;
using System.IO.Ports;
using System.Threading;

namespace Moons.Common20.Communications
{
    /// <summary>
    /// Byte channel over an already open serial port. Reads and writes give up after the port's
    /// own timeouts.
    /// </summary>
    public class ByteCommunicationBySerialPort : IDisposable
    {
        private readonly SerialPort _serialPort;
        private readonly bool _closePortOnDispose;

        /// <param name="closePortOnDispose">true: disposing this object closes the port</param>
        public ByteCommunicationBySerialPort(SerialPort serialPort, bool closePortOnDispose)
        {
            _serialPort = serialPort;
            _closePortOnDispose = closePortOnDispose;
        }

        public void Send(byte[] buffer)
        {
            _serialPort.Write(buffer, 0, buffer.Length);
        }

        /// <summary>
        /// Blocks until the whole buffer is filled; a TimeoutException ends the wait. A port
        /// whose peer has gone reads nothing at once, so the time is kept here too.
        /// </summary>
        public void Receive(byte[] buffer)
        {
            int offset = 0;
            Stopwatch watch = Stopwatch.StartNew();
            while (offset < buffer.Length)
            {
                int count = _serialPort.Read(buffer, offset, buffer.Length - offset);
                offset += count;
                if (count == 0)
                {
                    if (watch.ElapsedMilliseconds > _serialPort.ReadTimeout)
                    {
                        throw new TimeoutException("The read timed out.");
                    }
                    Thread.Sleep(1);
                }
            }
        }

        public void Dispose()
        {
            if (_closePortOnDispose)
            {
                _serialPort.Dispose();
            }
        }
    }
}
