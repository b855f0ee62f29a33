/*
 * Adds logging to a serial-port byte channel. When Send or Receive fails, one info line holding
 * Title and the exception message goes through TraceUtils, and then the same exception is rethrown
 * so the caller still handles it.
 */
using System;

namespace Moons.Common20.Communications
{
    /// <summary>
    /// Passes bytes to the raw channel and logs a failed send or receive under Title.
    /// </summary>
    public class ByteCommunicationWrapper : IDisposable
    {
        private readonly ByteCommunicationBySerialPort _raw;

        public ByteCommunicationWrapper(ByteCommunicationBySerialPort raw)
        {
            _raw = raw;
        }

        public string Title { get; set; }

        public void Send(byte[] buffer)
        {
            try
            {
                _raw.Send(buffer);
            }
            catch (Exception ex)
            {
                TraceUtils.Info(Title + " send error: " + ex.Message);
                throw;
            }
        }

        public void Receive(byte[] buffer)
        {
            try
            {
                _raw.Receive(buffer);
            }
            catch (Exception ex)
            {
                TraceUtils.Info(Title + " receive error: " + ex.Message);
                throw;
            }
        }

        public void Dispose()
        {
            // Whether the port itself closes depends on the raw channel's closePortOnDispose flag.
            _raw.Dispose();
        }
    }
}
