using Moons.Common20.Communications;

namespace Moons.Common20.ProtocolImplements
{
    /// <summary>
    /// Base of a byte protocol: sends whole packages and reads exact byte counts over
    /// Communication.
    /// </summary>
    public abstract class ByteProtocolImplementBase
    {
        public ByteCommunicationWrapper Communication { get; set; }

        /// <summary>
        /// Writes the whole package.
        /// </summary>
        protected void SendBytes_PackageSize(byte[] package)
        {
            Communication.Send(package);
        }

        /// <summary>
        /// Fills the whole buffer, or throws when the port's read timeout passes first.
        /// </summary>
        protected void ReceiveBytes(byte[] buffer)
        {
            Communication.Receive(buffer);
        }
    }
}
