using System;
using System.IO.Ports;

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
        /// Blocks until the whole buffer is filled; a TimeoutException ends the wait.
        /// </summary>
        public void Receive(byte[] buffer)
        {
            int offset = 0;
            while (offset < buffer.Length)
            {
                offset += _serialPort.Read(buffer, offset, buffer.Length - offset);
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
