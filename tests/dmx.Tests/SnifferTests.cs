using System;
using System.IO;
using System.Linq;
using dmx;
using Xunit;

namespace dmx.Tests
{
    [Collection("Port")]
    public class SnifferTests
    {
        /// <summary>
        /// ReplyFrame places this UID in the source field. The first test expects Sniffer to adopt
        /// it as TargetAddress.
        /// </summary>
        private static readonly byte[] StandInUid = { 0x02, 0x9A, 0x00, 0x00, 0x12, 0x34 };

        /// <summary>
        /// A shell command that reads one request of requestLength bytes before each reply, and
        /// then keeps reading so that the last reply is not lost with the pseudo-terminal.
        /// </summary>
        public static string Answer(int requestLength, params byte[][] replies)
        {
            string command = "";
            foreach (byte[] reply in replies)
            {
                string file = Path.GetTempFileName();
                File.WriteAllBytes(file, reply);
                // For each reply, head swallows exactly one request of requestLength bytes and cat
                // then writes the canned reply bytes. Replies therefore go out in order, one per
                // request.
                command += string.Format("head -c {0} >/dev/null; cat {1}; ", requestLength, file);
            }
            return command + "cat >/dev/null";
        }

        /// <summary>
        /// A toolbox reply frame: 55 len 00 content sum, with status 0 and an RDM response that
        /// carries data.
        /// </summary>
        public static byte[] ReplyFrame(byte[] data)
        {
            // The RDM length byte is 24 plus the data length, the command class is 0x21 and the
            // PID is always EE06. The two checksum bytes are left at zero.
            byte[] rdm = new byte[] { 0xCC, 0x01, (byte)(24 + data.Length) }
                .Concat(RdmPackage.SourceUid).Concat(StandInUid)
                .Concat(new byte[] { 0, 0, 0, 0, 0, 0x21, 0xEE, 0x06, (byte)data.Length }).Concat(data)
                .Concat(new byte[] { 0, 0 }).ToArray();
            // The length byte counts the RDM packet plus one byte, and the fourth byte is the
            // status 0.
            byte[] frame = new byte[] { 0x55, (byte)(rdm.Length + 1), 0x00, 0x00 }.Concat(rdm).ToArray();
            // The last byte is the low 8 bits of the sum of all the bytes before it.
            return frame.Concat(new[] { (byte)frame.Sum(b => b) }).ToArray();
        }

        private static void ResetDriverState()
        {
            // A sniff is expected to replace only the fields its replies carry, so these values
            // show which fields changed.
            SnifferHelper.TargetAddress = new byte[] { 0xff, 0xff, 0xff, 0xff, 0xff, 0xff };
            SnifferHelper.ChannelCount = 4;
            SnifferHelper.MaxCurrent = 700;
            SnifferHelper.StartAddress = 0;
            SnifferHelper.BitMode = 1;
            SnifferHelper.CurveType = 0;
            SnifferHelper.EnableShow = 0;
            SnifferHelper.IsMinVBusVolt = false;
        }

        [Fact]
        public void SnifferFindsStandInDriver()
        {
            ResetDriverState();
            using (var standIn = new StandIn("COM21"))
            {
                // Sniffer takes no port argument. It uses ComHelp.ComName, which the StandIn
                // constructor has pointed at the pseudo-terminal.
                SnifferHelper.Sniffer();

                Assert.True(SnifferHelper.IsSniffer);
                Assert.Equal(StandInUid, SnifferHelper.TargetAddress);
                Assert.Equal(4, SnifferHelper.ChannelCount);
                Assert.Equal(700, SnifferHelper.MaxCurrent);
                Assert.Equal(1, SnifferHelper.StartAddress);
                Assert.Equal(1, SnifferHelper.BitMode);
                Assert.Equal(3, SnifferHelper.CurveType);
                Assert.Equal(0, SnifferHelper.EnableShow);
                Assert.True(SnifferHelper.IsMinVBusVolt);
                Assert.Contains(standIn.Lines, l => l.StartsWith("GET EE06"));
                Assert.Contains(standIn.Lines, l => l.StartsWith("GET EE22"));
            }
        }

        [Fact]
        public void SnifferWithNothingAnsweringEndsNotFound()
        {
            ResetDriverState();
            // This peer swallows every request and never replies. Sniffer must still return and
            // leave IsSniffer false.
            using (new StandIn("COM22", "cat >/dev/null"))
            {
                SnifferHelper.Sniffer();

                Assert.False(SnifferHelper.IsSniffer);
            }
            // 34 is the length of a GET EE06 request frame. An EE06 reply carrying no data is
            // expected not to count as a found driver, even though a second reply follows.
            using (new StandIn("COM26", Answer(34, ReplyFrame(new byte[0]), ReplyFrame(new byte[] { 0x12, 0xC0 }))))
            {
                SnifferHelper.Sniffer();

                Assert.False(SnifferHelper.IsSniffer);
            }
        }

        [Fact]
        public void ReplyWithWrongHeadOrChecksumIsRejected()
        {
            using (new StandIn("COM23", Answer(34, new byte[] { 0x56, 0x01, 0x00, 0x00, 0x57 })))
            {
                // Bytes {0x56,0x01,0x00,0x00,0x57} sum correctly, because 0x56+0x01 = 0x57, so
                // only the head byte is wrong. The message names that head byte in hex.
                var ex = Assert.Throws<ArgumentOutOfRangeException>(() => ToolboxManage.GetEE06(SnifferHelper.BroadAddress, 0));
                Assert.Contains("package head error (56)", ex.Message);
            }
            // Here the head is 0x55, but the sum is 0x56 while the last byte is 0x00, so the
            // checksum check is what fails.
            using (new StandIn("COM24", Answer(34, new byte[] { 0x55, 0x01, 0x00, 0x00, 0x00 })))
            {
                var ex = Assert.Throws<ArgumentOutOfRangeException>(() => ToolboxManage.GetEE06(SnifferHelper.BroadAddress, 0));
                Assert.Contains("Check sum error", ex.Message);
            }
        }

        [Fact]
        public void ShortEE06ReplyKeepsLaterDefaults()
        {
            ResetDriverState();
            // The four EE06 data bytes give a channel count of 2 and a max current of 0x01F4 =
            // 500. The later fields are missing from the reply.
            string peer = Answer(34, ReplyFrame(new byte[] { 2, 0, 0x01, 0xF4 }), ReplyFrame(new byte[] { 0x12, 0xC0 }));
            using (new StandIn("COM25", peer))
            {
                SnifferHelper.Sniffer();

                Assert.True(SnifferHelper.IsSniffer);
                Assert.Equal(2, SnifferHelper.ChannelCount);
                Assert.Equal(500, SnifferHelper.MaxCurrent);
                // StartAddress, BitMode and CurveType keep their reset values because the short
                // reply does not reach them.
                Assert.Equal(0, SnifferHelper.StartAddress);
                Assert.Equal(1, SnifferHelper.BitMode);
                Assert.Equal(0, SnifferHelper.CurveType);
                // The target address stays all 0xFF even though the sniff succeeds.
                Assert.Equal(new byte[] { 0xff, 0xff, 0xff, 0xff, 0xff, 0xff }, SnifferHelper.TargetAddress);
            }
        }
    }
}
