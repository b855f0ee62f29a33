/*
 * Checks the byte layouts that ToolboxPackage builds and the parsing done by
 * RdmPackage.ReceiveContent. A toolbox frame is a 7-byte header, an optional RDM packet and one
 * trailing sum byte.
 */
using System.Linq;
using dmx;
using Xunit;

namespace dmx.Tests
{
    public class PackageTests
    {
        private static readonly byte[] Uid = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06 };

        /// <summary>
        /// Adds the first count bytes and keeps the low 8 bits, as the trailing frame sum does. For
        /// example, bytes summing to 0x1F3 give 0xF3.
        /// </summary>
        private static byte LowSum(byte[] bytes, int count)
        {
            return (byte)bytes.Take(count).Sum(b => b);
        }

        [Fact]
        public void GetRequestIsRdmInsideToolboxFrame()
        {
            byte[] frame = ToolboxPackage.GetEE06(Uid, 0x00);

            // 7 header bytes, 26 RDM bytes (24 + pdl 0 + 2 checksum), 1 sum
            Assert.Equal(34, frame.Length);
            // Byte 0 is 0x99, byte 1 is the last argument passed in (0x05 in the next test), and
            // bytes 2 and 3 hold the RDM length 26 as high and low bytes.
            Assert.Equal(new byte[] { 0x99, 0x00, 0x00, 26, 0x81, 0x00, 0x64 }, frame.Take(7).ToArray());
            byte[] rdm = frame.Skip(7).Take(26).ToArray();
            // In the RDM packet, bytes 0 to 2 are 0xCC, 0x01 and the message length 24. The
            // destination UID is at 3 to 8, the source UID at 9 to 14, the command class at 20,
            // the PID at 21 and 22, and the data length at 23.
            Assert.Equal(new byte[] { 0xCC, 0x01, 24 }, rdm.Take(3).ToArray());
            Assert.Equal(Uid, rdm.Skip(3).Take(6).ToArray());
            Assert.Equal(RdmPackage.SourceUid, rdm.Skip(9).Take(6).ToArray());
            Assert.Equal(RdmPackage.GET_COMMAND, rdm[20]);
            Assert.Equal(new byte[] { 0xEE, 0x06 }, rdm.Skip(21).Take(2).ToArray());
            Assert.Equal(0, rdm[23]);
            int rdmSum = rdm.Take(24).Sum(b => b);
            // The RDM checksum is the 16-bit sum of the first 24 bytes, stored high byte first.
            Assert.Equal((byte)(rdmSum >> 8), rdm[24]);
            Assert.Equal((byte)rdmSum, rdm[25]);
            Assert.Equal(LowSum(frame, frame.Length - 1), frame[frame.Length - 1]);
        }

        [Fact]
        public void SetRequestCarriesDataAndTwoByteLength()
        {
            byte[] content = Enumerable.Range(0, 37).Select(i => (byte)i).ToArray();
            byte[] frame = ToolboxPackage.SetEE0A(Uid, content, 0x05);

            Assert.Equal(0x05, frame[1]);
            Assert.Equal(0x00, frame[2]);
            // The RDM length is 24 + 37 + 2 = 63, which fits in frame[3], so frame[2] stays 0.
            Assert.Equal(24 + 37 + 2, frame[3]);
            byte[] rdm = frame.Skip(7).ToArray();
            Assert.Equal(24 + 37, rdm[2]);
            Assert.Equal(RdmPackage.SET_COMMAND, rdm[20]);
            Assert.Equal(37, rdm[23]);
            Assert.Equal(content, rdm.Skip(24).Take(37).ToArray());
            Assert.Equal(LowSum(frame, frame.Length - 1), frame[frame.Length - 1]);
        }

        [Fact]
        public void DmxFrameLongerThan255KeepsHighLengthByte()
        {
            // Raw DMX data goes into the frame without an RDM wrapper. 513 is 0x0201, so the high
            // byte 0x02 goes to frame[2] and the low byte 0x01 to frame[3].
            byte[] frame = ToolboxPackage.GetDmxDimming(new byte[513], 0x00);

            Assert.Equal(7 + 513 + 1, frame.Length);
            Assert.Equal(0x02, frame[2]);
            Assert.Equal(0x01, frame[3]);
        }

        [Fact]
        public void TimeoutFrameIsAaCommand()
        {
            byte[] frame = ToolboxPackage.ChangeRDMTimeout(0x01, new byte[] { 0x0A });

            // The timeout command is a fixed six-byte frame starting with 0xAA, not the 0x99
            // header layout.
            Assert.Equal(new byte[] { 0xAA, 0x01, 0x01, 0xF4, 0x0A, 0xAA }, frame);
        }

        [Fact]
        public void FactoryResetIsSentAsSet()
        {
            byte[] frame = ToolboxPackage.GetEE05(Uid, 0x00);

            // Offset 7 + 20 is the command class inside the RDM packet. EE05 is expected there as
            // SET, despite the Get in the method name.
            Assert.Equal(RdmPackage.SET_COMMAND, frame[7 + 20]);
            Assert.Equal(new byte[] { 0xEE, 0x05 }, frame.Skip(7 + 21).Take(2).ToArray());
        }

        [Fact]
        public void ReceiveContentReturnsParameterDataOrNull()
        {
            // The reply has one leading byte before 0xCC, so every RDM offset shifts by one. The
            // data length 2 sits at index 24 and the data 0x0B, 0xB8 at 25 and 26.
            byte[] reply = new byte[] { 0x00, 0xCC, 0x01, 26 }
                .Concat(Uid).Concat(RdmPackage.SourceUid)
                .Concat(new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x21, 0xEE, 0x22, 2, 0x0B, 0xB8, 0x00, 0x00 })
                .ToArray();

            Assert.Equal(new byte[] { 0x0B, 0xB8 }, RdmPackage.ReceiveContent(reply));
            // A data length of zero makes ReceiveContent return null rather than an empty array.
            reply[24] = 0;
            Assert.Null(RdmPackage.ReceiveContent(reply));
        }
    }
}
