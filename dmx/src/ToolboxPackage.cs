/*
 * Builds byte frames for a toolbox device at a given address. Most public methods ask RdmPackage
 * for an RDM request aimed at a device UID, sometimes with content bytes, and pass it to
 * CreateToolBoxPackage. That method wraps the request with a 0x99 head, the address, a two-byte
 * payload length, the fixed bytes 0x81 0x00 0x64 and a trailing additive checksum. GetDmxDimming
 * skips RdmPackage and wraps the caller's bytes directly. ChangeRDMTimeout uses
 * CreatePureToolBoxPackage instead, a shorter 0xAA frame with a one-byte length and a command
 * byte. No state changes between calls, and each call returns a newly built array.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace dmx
{
    /// <summary>
    /// Every member is static, but the class itself is not declared static, so it can be
    /// instantiated even though an instance carries nothing.
    /// </summary>
    public class ToolboxPackage
    {
        /// <summary>
        /// Each ack code is one byte. 0x00 is success, and 0x01 to 0x04 are the error kinds that
        /// also appear as keys in DictionaryAck.
        /// </summary>
        public const byte AckSuccess = 0x00;
        public const byte AckCommandError = 0x01;
        public const byte AckDataError = 0x02;
        public const byte AckFileFormatError = 0x03;
        public const byte AckCrcError = 0x04;

        /// <summary>
        /// This value differs from the 0x99 and 0xAA heads that the builders below write, so none
        /// of the frames produced by this class start with it.
        /// </summary>
        public const byte ReadPackageHead = 0x55;

        /// <summary>
        /// Maps the nonzero ack codes 1 to 4 to text, each ending in a space. Code 0 (AckSuccess)
        /// has no entry, so reading it through the indexer throws KeyNotFoundException; TryGetValue
        /// avoids that.
        /// </summary>
        private static readonly Dictionary<byte, string> DictionaryAck = new Dictionary<byte, string>
        {
            {1, "Command error "},
            {2, "Data format error "},
            {3, "File format error "},
            {4, "Send crc error "}
        };

        /// <summary>
        /// This byte goes into the command slot of the 0xAA frame, right after the one-byte length.
        /// It is a plain static field rather than a const, and its value is 0xF4.
        /// </summary>
        private static byte CHANGE_RDM_TIMEOUT_CMD = 0xF4;

        /// <summary>
        /// This is the pattern for Get wrappers. RdmPackage builds the request from the UID alone,
        /// and the result becomes the payload of a 0x99 frame. The frame is therefore 8 bytes
        /// longer than the RDM request: 7 header bytes plus 1 checksum byte.
        /// </summary>
        public static byte[] GetEE10(byte[] duid, byte toolboxAddress)
        {
            byte[] rdm = RdmPackage.GetEE10( duid);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        /// <summary>
        /// This is the pattern for Set wrappers. The content goes to RdmPackage unchanged along
        /// with the UID, and it affects the frame only through the RDM bytes returned. If
        /// RdmPackage returns null, CreateToolBoxPackage throws NullReferenceException when it
        /// reads Count.
        /// </summary>
        public static byte[] SetEE10(byte[] duid, byte[] content, byte toolboxAddress)
        {
            byte[] rdm = RdmPackage.SetEE10(duid, content);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] GetEE11(byte[] duid, byte toolboxAddress)
        {
            byte[] rdm = RdmPackage.GetEE11(duid);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] SetEE11(byte[] duid, byte[] content, byte toolboxAddress)
        {
            byte[] rdm = RdmPackage.SetEE11(duid, content);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }


        /// <summary>
        /// The scene wrappers are wrapped the same way. How content is laid out inside the RDM
        /// request is decided by RdmPackage, not here; this class only frames the result.
        /// </summary>
        public static byte[] SetDownLoadScene(byte[] duid, byte[] content, byte toolboxAddress)
        {
            byte[] rdm = RdmPackage.SetDownLoadScene(duid, content);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] SetSimulateScene(byte[] duid, byte[] content, byte toolboxAddress)
        {
            byte[] rdm = RdmPackage.SetSimulateScene(duid, content);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        /// <summary>
        /// The address argument lands only in the second frame byte and in the checksum. The same
        /// RDM request can therefore be framed for different toolboxes by changing that argument
        /// alone.
        /// </summary>
        public static byte[] GetEE01(byte[] duid, byte toolboxAddress)
        {
            byte[] rdm = RdmPackage.GetEE01(duid);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] SetEE01(byte[] duid, byte[] content, byte toolboxAddress)
        {
            byte[] rdm = RdmPackage.SetEE01(duid, content);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] GetSceneTime1030(byte[] duid, byte toolboxAddress)
        {
            byte[] rdm = RdmPackage.GetSceneTime1030(duid);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] SetSceneTime(byte[] duid, byte[] content, byte toolboxAddress)
        {
            byte[] rdm = RdmPackage.SetSceneTime(duid, content);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] GetEE05(byte[] duid, byte toolboxAddress)
        {
            byte[] rdm = RdmPackage.GetEE05(duid);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] GetEE06(byte[] duid, byte toolboxAddress)
        {
            byte[] rdm = RdmPackage.GetEE06(duid);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] GetEE07(byte[] duid, byte toolboxAddress)
        {
            byte[] rdm = RdmPackage.GetEE07(duid);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        /// <summary>
        /// No RDM request is built here: the rgbw bytes themselves become the payload. The frame
        /// still carries 0x81 0x00 0x64, and the length field counts rgbw.Length. For example, four
        /// bytes give the length bytes 0x00 0x04 and a 12-byte frame.
        /// </summary>
        public static byte[] GetDmxDimming(byte[] rgbw, byte toolboxAddress)
        {
            return CreateToolBoxPackage(toolboxAddress, rgbw);
        }

        /// <summary>
        /// From here the wrappers take a parameter named either destinationUid or duid. Both are
        /// passed straight to RdmPackage, so the naming difference has no effect on the frame.
        /// </summary>
        public static byte[] GetE001(byte[] destinationUid, byte toolboxAddress)
        {
            byte[] rdm = RdmPackage.GetE001(destinationUid);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] SetE001(byte[] destinationUid, byte[] content, byte toolboxAddress)
        {

            byte[] rdm = RdmPackage.SetE001(destinationUid, content);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] GetE002(byte[] destinationUid, byte toolboxAddress)
        {
            byte[] rdm = RdmPackage.GetE002(destinationUid);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] SetE002(byte[] destinationUid, byte[] content, byte toolboxAddress)
        {
            byte[] rdm = RdmPackage.SetE002(destinationUid, content);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] GetE003(byte[] destinationUid, byte toolboxAddress)
        {
            byte[] rdm = RdmPackage.GetE003(destinationUid);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] SetE003(byte[] destinationUid, byte[] content, byte toolboxAddress)
        {
            byte[] rdm = RdmPackage.SetE003(destinationUid, content);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] GetE004(byte[] destinationUid, byte toolboxAddress)
        {
            byte[] rdm = RdmPackage.GetE004(destinationUid);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] SetE004(byte[] destinationUid, byte[] content, byte toolboxAddress)
        {
            byte[] rdm = RdmPackage.SetE004(destinationUid, content);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] GetE005(byte[] destinationUid, byte toolboxAddress)
        {
            byte[] rdm = RdmPackage.GetE005(destinationUid);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] SetE005(byte[] destinationUid, byte[] content, byte toolboxAddress)
        {
            byte[] rdm = RdmPackage.SetE005(destinationUid, content);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] GetE006(byte[] destinationUid, byte toolboxAddress)
        {
            byte[] rdm = RdmPackage.GetE006(destinationUid);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] SetE006(byte[] destinationUid, byte[] content, byte toolboxAddress)
        {
            byte[] rdm = RdmPackage.SetE006(destinationUid, content);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] GetE008(byte[] destinationUid, byte toolboxAddress)
        {
            byte[] rdm = RdmPackage.GetE008(destinationUid);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] SetE008(byte[] destinationUid, byte[] content, byte toolboxAddress)
        {
            byte[] rdm = RdmPackage.SetE008(destinationUid, content);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] GetE009(byte[] duid, byte toolboxAddress)
        {
            byte[] rdm = RdmPackage.GetE009(duid);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] SetE009(byte[] duid, byte[] content, byte toolboxAddress)
        {
            byte[] rdm = RdmPackage.SetE009(duid, content);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] GetE00A(byte[] duid, byte toolboxAddress)
        {
            byte[] rdm = RdmPackage.GetE00A(duid);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] SetE00A(byte[] duid, byte[] content, byte toolboxAddress)
        {
            byte[] rdm = RdmPackage.SetE00A(duid, content);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        /// <summary>
        /// These wrappers use var, but whatever RdmPackage returns must still convert to
        /// ICollection&lt;byte&gt;, since that is the parameter type of CreateToolBoxPackage.
        /// </summary>
        public static byte[] GetE020(byte[] duid, byte toolboxAddress)
        {
            var rdm = RdmPackage.GetE020(duid);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] SetE020(byte[] duid, byte[] content, byte toolboxAddress)
        {
            var rdm = RdmPackage.SetE020(duid, content);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] GetE021(byte[] duid, byte toolboxAddress)
        {
            var rdm = RdmPackage.GetE021(duid);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] SetE021(byte[] duid, byte[] content, byte toolboxAddress)
        {
            var rdm = RdmPackage.SetE021(duid, content);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] GetE022(byte[] duid, byte toolboxAddress)
        {
            var rdm = RdmPackage.GetE022(duid);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] SetE022(byte[] duid, byte[] content, byte toolboxAddress)
        {
            var rdm = RdmPackage.SetE022(duid, content);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] GetE023(byte[] duid, byte toolboxAddress)
        {
            var rdm = RdmPackage.GetE023(duid);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] SetE023(byte[] duid, byte[] content, byte toolboxAddress)
        {
            var rdm = RdmPackage.SetE023(duid, content);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] GetE024(byte[] duid, byte toolboxAddress)
        {
            var rdm = RdmPackage.GetE024(duid);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] SetE024(byte[] duid, byte[] content, byte toolboxAddress)
        {
            var rdm = RdmPackage.SetE024(duid, content);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] GetE025(byte[] duid, byte toolboxAddress)
        {
            var rdm = RdmPackage.GetE025(duid);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] SetE025(byte[] duid, byte[] content, byte toolboxAddress)
        {
            var rdm = RdmPackage.SetE025(duid, content);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] GetE026(byte[] duid, byte toolboxAddress)
        {
            var rdm = RdmPackage.GetE026(duid);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] SetE026(byte[] duid, byte[] content, byte toolboxAddress)
        {
            var rdm = RdmPackage.SetE026(duid, content);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        /// <summary>
        /// These follow the same Get and Set pairing. Every frame field other than the payload, its
        /// length and the checksum is the same for all of these requests.
        /// </summary>
        public static byte[] GetE052(byte[] duid, byte toolboxAddress)
        {
            var rdm = RdmPackage.GetE052(duid);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] SetE052(byte[] duid, byte[] content, byte toolboxAddress)
        {
            var rdm = RdmPackage.SetE052(duid, content);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] GetE053(byte[] duid, byte toolboxAddress)
        {
            var rdm = RdmPackage.GetE053(duid);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] SetE053(byte[] duid, byte[] content, byte toolboxAddress)
        {
            var rdm = RdmPackage.SetE053(duid, content);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] GetE054(byte[] duid, byte toolboxAddress)
        {
            var rdm = RdmPackage.GetE054(duid);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] SetE054(byte[] duid, byte[] content, byte toolboxAddress)
        {
            var rdm = RdmPackage.SetE054(duid, content);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] GetE055(byte[] duid, byte toolboxAddress)
        {
            var rdm = RdmPackage.GetE055(duid);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] SetE055(byte[] duid, byte[] content, byte toolboxAddress)
        {
            var rdm = RdmPackage.SetE055(duid, content);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] GetE059(byte[] duid, byte toolboxAddress)
        {
            var rdm = RdmPackage.GetE059(duid);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] SetE059(byte[] duid, byte[] content, byte toolboxAddress)
        {
            var rdm = RdmPackage.SetE059(duid, content);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] GetE060(byte[] duid, byte toolboxAddress)
        {
            var rdm = RdmPackage.GetE060(duid);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] SetE060(byte[] duid, byte[] content, byte toolboxAddress)
        {
            var rdm = RdmPackage.SetE060(duid, content);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] GetE061(byte[] duid, byte toolboxAddress)
        {
            var rdm = RdmPackage.GetE061(duid);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] SetE061(byte[] duid, byte[] content, byte toolboxAddress)
        {
            var rdm = RdmPackage.SetE061(duid, content);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] GetE062(byte[] duid, byte toolboxAddress)
        {
            var rdm = RdmPackage.GetE062(duid);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] SetE062(byte[] duid, byte[] content, byte toolboxAddress)
        {
            var rdm = RdmPackage.SetE062(duid, content);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] GetE063(byte[] duid, byte toolboxAddress)
        {
            var rdm = RdmPackage.GetE063(duid);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] SetE063(byte[] duid, byte[] content, byte toolboxAddress)
        {
            var rdm = RdmPackage.SetE063(duid, content);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] GetE068(byte[] duid, byte toolboxAddress)
        {
            var rdm = RdmPackage.GetE068(duid);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] SetE068(byte[] duid, byte[] content, byte toolboxAddress)
        {
            var rdm = RdmPackage.SetE068(duid, content);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        /// <summary>
        /// The checksum depends on every byte before it. Changing either the UID or the content
        /// therefore changes the last frame byte as well.
        /// </summary>
        public static byte[] GetE080(byte[] duid, byte toolboxAddress)
        {
            var rdm = RdmPackage.GetE080(duid);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] SetE080(byte[] duid, byte[] content, byte toolboxAddress)
        {
            var rdm = RdmPackage.SetE080(duid, content);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] GetE081(byte[] duid, byte toolboxAddress)
        {
            var rdm = RdmPackage.GetE081(duid);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] SetE081(byte[] duid, byte[] content, byte toolboxAddress)
        {
            var rdm = RdmPackage.SetE081(duid, content);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] GetE082(byte[] duid, byte toolboxAddress)
        {
            var rdm = RdmPackage.GetE082(duid);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] SetE082(byte[] duid, byte[] content, byte toolboxAddress)
        {
            var rdm = RdmPackage.SetE082(duid, content);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] GetE083(byte[] duid, byte toolboxAddress)
        {
            var rdm = RdmPackage.GetE083(duid);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] SetE083(byte[] duid, byte[] content, byte toolboxAddress)
        {
            var rdm = RdmPackage.SetE083(duid, content);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        /// <summary>
        /// The returned array comes from List.ToArray, so it is a new array on each call. Callers
        /// may change it without affecting later frames.
        /// </summary>
        public static byte[] GetE155(byte[] duid, byte toolboxAddress)
        {
            var rdm = RdmPackage.GetE155(duid);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] SetE155(byte[] duid, byte[] content, byte toolboxAddress)
        {
            var rdm = RdmPackage.SetE155(duid, content);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] GetE156(byte[] duid, byte toolboxAddress)
        {
            var rdm = RdmPackage.GetE156(duid);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] SetE156(byte[] duid, byte[] content, byte toolboxAddress)
        {
            var rdm = RdmPackage.SetE156(duid, content);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] GetE157(byte[] duid, byte toolboxAddress)
        {
            var rdm = RdmPackage.GetE157(duid);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] SetE157(byte[] duid, byte[] content, byte toolboxAddress)
        {
            var rdm = RdmPackage.SetE157(duid, content);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] GetE167(byte[] duid, byte toolboxAddress)
        {
            var rdm = RdmPackage.GetE167(duid);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] SetE167(byte[] duid, byte[] content, byte toolboxAddress)
        {
            var rdm = RdmPackage.SetE167(duid, content);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        /// <summary>
        /// This is the only wrapper with an extra argument: channelNo is forwarded to RdmPackage
        /// together with the UID. Its position after toolboxAddress differs from the order used by
        /// the Set wrappers.
        /// </summary>
        public static byte[] GetE170(byte[] duid, byte toolboxAddress,byte []channelNo)
        {
            var rdm = RdmPackage.GetE170(duid,channelNo);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] SetE170(byte[] duid, byte[] content, byte toolboxAddress)
        {
            var rdm = RdmPackage.SetE170(duid, content);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] GetE171(byte[] duid, byte toolboxAddress)
        {
            var rdm = RdmPackage.GetE171(duid);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] SetE171(byte[] duid, byte[] content, byte toolboxAddress)
        {
            var rdm = RdmPackage.SetE171(duid, content);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] GetE172(byte[] duid, byte toolboxAddress)
        {
            var rdm = RdmPackage.GetE172(duid);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] SetE172(byte[] duid, byte[] content, byte toolboxAddress)
        {
            var rdm = RdmPackage.SetE172(duid, content);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] GetE173(byte[] duid, byte toolboxAddress)
        {
            var rdm = RdmPackage.GetE173(duid);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] SetE173(byte[] duid, byte[] content, byte toolboxAddress)
        {
            var rdm = RdmPackage.SetE173(duid, content);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        /// <summary>
        /// The parameter order (duid, optional content, toolboxAddress) matches the earlier
        /// wrappers. Only GetE170 and ChangeRDMTimeout depart from it.
        /// </summary>
        public static byte[] GetEE0A(byte[] duid, byte toolboxAddress)
        {
            var rdm = RdmPackage.GetEE0A(duid);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] SetEE0A(byte[] duid, byte[] content, byte toolboxAddress)
        {
            var rdm = RdmPackage.SetEE0A(duid, content);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] GetEE22(byte[] duid, byte toolboxAddress)
        {
            var rdm = RdmPackage.GetEE22(duid);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        public static byte[] SetEE22(byte[] duid, byte[] content, byte toolboxAddress)
        {
            var rdm = RdmPackage.SetEE22(duid, content);
            return CreateToolBoxPackage(toolboxAddress, rdm);
        }

        /// <summary>
        /// This sends a command to the toolbox itself rather than an RDM request, so it uses the
        /// 0xAA frame. For example, address 0x01 with waitimeBytes {0x00, 0x10} gives AA 01 02 F4
        /// 00 10 B1, because 170+1+2+244+0+16 = 433, and 433 mod 256 = 177 = 0xB1.
        /// </summary>
        public static byte[] ChangeRDMTimeout(byte toolboxAddress,byte[] waitimeBytes)
        {
            return CreatePureToolBoxPackage(toolboxAddress, CHANGE_RDM_TIMEOUT_CMD, waitimeBytes);
        }

        #region 整合包

        /// <summary>
        /// 组合数据包内容 带控制码
        /// </summary>
        /// <param name="toolboxAddress">ToolboxAddress</param>
        /// <param name="rdm">Package </param>
        private static byte[] CreateToolBoxPackage(byte toolboxAddress, ICollection<byte> rdm)
        {
            // The length counts only the RDM bytes, not the header or the checksum. It is held as
            // a 16-bit value, so only two bytes of it reach the frame.
            var rdmLenth = (short)rdm.Count;
            var result = new List<byte>();
            // The frame starts with the head byte 0x99 and then the target toolbox address.
            result.Add(0x99);
            result.Add(toolboxAddress);
            // BitConverter output follows the host byte order. On a little-endian host, index 1 is
            // the high byte, so the length is written high byte first. For example, a 300-byte
            // request gives 0x01 0x2C.
            var bytemp = BitConverter.GetBytes(rdmLenth);
            result.Add(bytemp[1]);
            result.Add(bytemp[0]);
            // These three fixed bytes come between the length and the payload in every 0x99 frame.
            // Together with the head, address and length, they make up a 7-byte header.
            result.Add(0x81);
            result.Add(0x00);
            result.Add(0x64);
            // The RDM bytes are copied in the order the collection enumerates them.
            result.AddRange(rdm);
            // The checksum sums every byte added so far, head included, as an int; the cast keeps
            // only the low 8 bits. For example, address 0x05 with the request {01 02 03} sums
            // 153+5+0+3+129+0+100+1+2+3 = 396, so the checksum is 396 mod 256 = 140 = 0x8C.
            var checkSum = (byte)result.Sum(p => p);
            // The checksum is appended last, so it is not part of its own sum. A receiver checking
            // it would add up every byte except the final one.
            result.Add(checkSum);
            return result.ToArray();
        }

        /// <summary>
        /// 组合数据包内容 带控制码 not Rdm package
        /// </summary>
        /// <param name="toolboxAddress">ToolboxAddress</param>
        /// <param name="content">Package </param>
        private static byte[] CreatePureToolBoxPackage(byte toolboxAddress, byte cmd, byte[] content)
        {
            // A null content throws NullReferenceException here, before any frame bytes are built.
            var rdmLenth = (short) content.Length;
            var result = new List<byte>();
            // The 0xAA head sets this frame apart from the 0x99 RDM frame. There are no fixed 0x81
            // 0x00 0x64 bytes here, only head, address, length, command, content and checksum.
            result.Add(0xAA);
            result.Add(toolboxAddress);
            // Convert.ToByte is checked, so content longer than 255 bytes throws OverflowException
            // instead of wrapping. The length therefore fits in a single byte.
            var bytemp = Convert.ToByte(rdmLenth);
            result.Add(bytemp);
            // The command byte follows the length. The length covers only the content, not the
            // command or the checksum.
            result.Add(cmd);
            result.AddRange(content);
            // The same additive checksum is used as in the 0x99 frame. It sums the head, address,
            // length, command and content, then keeps the low 8 bits.
            var checkSum = (byte)result.Sum(p => p);
            result.Add(checkSum);
            return result.ToArray();
        }
        #endregion
    }
}
