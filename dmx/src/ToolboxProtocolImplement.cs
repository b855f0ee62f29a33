/*
 * Turns toolbox commands into request frames built by ToolboxPackage, sends them through the
 * transport inherited from ByteProtocolImplementBase, and returns the content of the framed reply.
 * Almost every public method takes the same three steps: build the frame for one command, pass it
 * to SendAndReceivePackage, and return what that yields. SendAndReceivePackage reads the reply in
 * a fixed order (head, length, reserved, content, checksum), checks the head and the checksum, and
 * returns only the content, or null when the length byte is 0. GetDmxDimming is the one call that
 * sends without reading a reply. Each read assumes that the next bytes received belong to the
 * request just sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Moons.Common20;
using Moons.Common20.ProtocolImplements;

namespace dmx
{
    /// <summary>
    /// Holds no fields of its own; every method builds its frame from its arguments, so repeated
    /// calls differ only in what is sent.
    /// </summary>
    public class ToolboxProtocolImplement : ByteProtocolImplementBase
    {
        /// <summary>
        /// Scene content goes in already encoded, and this method neither checks nor changes it.
        /// The result is the reply content, or null for a zero-length reply; a bad head or checksum
        /// throws ArgumentOutOfRangeException to the caller.
        /// </summary>
        public byte[] SetDownLoadScene(byte[] duid, byte[] content, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.SetDownLoadScene(duid, content, toolboxAddress);
            // SendAndReceivePackage both sends the frame and reads the reply, so each wrapper is
            // one blocking round trip.
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }
        /// <summary>
        /// Takes the same request and reply path as SetDownLoadScene; only the frame builder
        /// differs.
        /// </summary>
        public byte[] SetSimulateScene(byte[] duid, byte[] content, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.SetSimulateScene(duid, content, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }
        /// <summary>
        /// This is the Get half of a Get/Set pair: the frame carries only duid and the toolbox
        /// address, and the reply content is returned raw, with no parsing here.
        /// </summary>
        public byte[] GetEE10(byte[] duid, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.GetEE10(duid, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        /// <summary>
        /// This is the Set half: content is passed unchanged to ToolboxPackage, so any rule on its
        /// length or layout is applied there or by the device, not here.
        /// </summary>
        public byte[] SetEE10(byte[] duid, byte[] content, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.SetEE10(duid, content, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        /// <summary>
        /// The returned bytes are as many as the reply's length byte announced, at most 255 because
        /// that length is a single byte.
        /// </summary>
        public byte[] GetEE11(byte[] duid, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.GetEE11(duid, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        /// <summary>
        /// A Set also waits for a reply and checks it. A reply of length 0 comes back as null, and
        /// a malformed one surfaces as an exception from the checks.
        /// </summary>
        public byte[] SetEE11(byte[] duid, byte[] content, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.SetEE11(duid, content, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] GetEE01(byte[] duid, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.GetEE01(duid, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] SetEE01(byte[] duid, byte[] content, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.SetEE01(duid, content, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        /// <summary>
        /// GetSceneTime1030 and SetSceneTime form a pair even though their names differ, and both
        /// go through the same reply checks.
        /// </summary>
        public byte[] GetSceneTime1030(byte[] duid, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.GetSceneTime1030(duid, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] SetSceneTime(byte[] duid, byte[] content, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.SetSceneTime(duid, content, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        /// <summary>
        /// GetEE05, GetEE06 and GetEE07 have no matching Set method in this class.
        /// </summary>
        public byte[] GetEE05(byte[] duid, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.GetEE05(duid, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] GetEE06(byte[] duid, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.GetEE06(duid, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] GetEE07(byte[] duid, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.GetEE07(duid, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        /// <summary>
        /// Unlike the other methods, this one sends with size 0, so SendReceive reads nothing back
        /// and the method always returns null. No device id is passed, only the rgbw bytes and the
        /// toolbox address.
        /// </summary>
        public byte[] GetDmxDimming(byte[] rgbw, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.GetDmxDimming(rgbw, toolboxAddress);
            SendReceive(buffer, 0);
            return null;
        }

        /// <summary>
        /// The E001 to E008 methods name their first parameter destinationUid, and it goes to
        /// ToolboxPackage in the same position as duid does in the other methods.
        /// </summary>
        public byte[] GetE001(byte[] destinationUid, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.GetE001(destinationUid, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] SetE001(byte[] destinationUid, byte[] content, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.SetE001(destinationUid, content, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] GetE002(byte[] destinationUid, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.GetE002(destinationUid, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] SetE002(byte[] destinationUid, byte[] content, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.SetE002(destinationUid, content, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] GetE003(byte[] destinationUid, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.GetE003(destinationUid, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] SetE003(byte[] destinationUid, byte[] content, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.SetE003(destinationUid, content, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] GetE004(byte[] destinationUid, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.GetE004(destinationUid, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] SetE004(byte[] destinationUid, byte[] content, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.SetE004(destinationUid, content, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] GetE005(byte[] destinationUid, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.GetE005(destinationUid, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] SetE005(byte[] destinationUid, byte[] content, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.SetE005(destinationUid, content, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] GetE006(byte[] destinationUid, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.GetE006(destinationUid, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] SetE006(byte[] destinationUid, byte[] content, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.SetE006(destinationUid, content, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] GetE008(byte[] destinationUid, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.GetE008(destinationUid, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] SetE008(byte[] destinationUid, byte[] content, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.SetE008(destinationUid, content, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] GetE009(byte[] duid, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.GetE009(duid, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] SetE009(byte[] duid, byte[] content, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.SetE009(duid, content, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] GetE00A(byte[] duid, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.GetE00A(duid, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] SetE00A(byte[] duid, byte[] content, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.SetE00A(duid, content, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        /// <summary>
        /// Each code from E020 to E026 has both a Get and a Set here, and both halves read a reply
        /// through SendAndReceivePackage.
        /// </summary>
        public byte[] GetE020(byte[] duid, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.GetE020(duid, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] SetE020(byte[] duid, byte[] content, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.SetE020(duid, content, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] GetE021(byte[] duid, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.GetE021(duid, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] SetE021(byte[] duid, byte[] content, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.SetE021(duid, content, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] GetE022(byte[] duid, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.GetE022(duid, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] SetE022(byte[] duid, byte[] content, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.SetE022(duid, content, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] GetE023(byte[] duid, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.GetE023(duid, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] SetE023(byte[] duid, byte[] content, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.SetE023(duid, content, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] GetE024(byte[] duid, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.GetE024(duid, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] SetE024(byte[] duid, byte[] content, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.SetE024(duid, content, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] GetE025(byte[] duid, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.GetE025(duid, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] SetE025(byte[] duid, byte[] content, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.SetE025(duid, content, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] GetE026(byte[] duid, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.GetE026(duid, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] SetE026(byte[] duid, byte[] content, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.SetE026(duid, content, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        /// <summary>
        /// No argument is validated in this class; a null or short duid goes straight to
        /// ToolboxPackage, and that method decides what happens.
        /// </summary>
        public byte[] GetE052(byte[] duid, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.GetE052(duid, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] SetE052(byte[] duid, byte[] content, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.SetE052(duid, content, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] GetE053(byte[] duid, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.GetE053(duid, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] SetE053(byte[] duid, byte[] content, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.SetE053(duid, content, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] GetE054(byte[] duid, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.GetE054(duid, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] SetE054(byte[] duid, byte[] content, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.SetE054(duid, content, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] GetE055(byte[] duid, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.GetE055(duid, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] SetE055(byte[] duid, byte[] content, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.SetE055(duid, content, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        /// <summary>
        /// A Set followed by the matching Get makes two separate round trips, and nothing is cached
        /// between them.
        /// </summary>
        public byte[] GetE059(byte[] duid, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.GetE059(duid, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] SetE059(byte[] duid, byte[] content, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.SetE059(duid, content, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] GetE060(byte[] duid, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.GetE060(duid, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] SetE060(byte[] duid, byte[] content, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.SetE060(duid, content, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] GetE061(byte[] duid, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.GetE061(duid, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] SetE061(byte[] duid, byte[] content, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.SetE061(duid, content, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] GetE062(byte[] duid, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.GetE062(duid, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] SetE062(byte[] duid, byte[] content, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.SetE062(duid, content, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] GetE063(byte[] duid, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.GetE063(duid, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] SetE063(byte[] duid, byte[] content, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.SetE063(duid, content, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] GetE068(byte[] duid, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.GetE068(duid, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] SetE068(byte[] duid, byte[] content, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.SetE068(duid, content, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        /// <summary>
        /// No exception is caught anywhere in this class, so head, checksum and transport errors
        /// all reach the caller.
        /// </summary>
        public byte[] GetE080(byte[] duid, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.GetE080(duid, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] SetE080(byte[] duid, byte[] content, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.SetE080(duid, content, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] GetE081(byte[] duid, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.GetE081(duid, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] SetE081(byte[] duid, byte[] content, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.SetE081(duid, content, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] GetE082(byte[] duid, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.GetE082(duid, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] SetE082(byte[] duid, byte[] content, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.SetE082(duid, content, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] GetE083(byte[] duid, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.GetE083(duid, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] SetE083(byte[] duid, byte[] content, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.SetE083(duid, content, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        /// <summary>
        /// The E155 to E157 and E167 pairs take their arguments in the same order as the other
        /// pairs: duid, then content for a Set, then the toolbox address.
        /// </summary>
        public byte[] GetE155(byte[] duid, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.GetE155(duid, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] SetE155(byte[] duid, byte[] content, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.SetE155(duid, content, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] GetE156(byte[] duid, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.GetE156(duid, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] SetE156(byte[] duid, byte[] content, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.SetE156(duid, content, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] GetE157(byte[] duid, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.GetE157(duid, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] SetE157(byte[] duid, byte[] content, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.SetE157(duid, content, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] GetE167(byte[] duid, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.GetE167(duid, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] SetE167(byte[] duid, byte[] content, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.SetE167(duid, content, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        /// <summary>
        /// This is the only Get with an extra argument; channelNo is passed to
        /// ToolboxPackage.GetE170 unchanged, and SetE170 has no such parameter.
        /// </summary>
        public byte[] GetE170(byte[] duid, byte toolboxAddress, byte[] channelNo)
        {
            byte[] buffer = ToolboxPackage.GetE170(duid, toolboxAddress, channelNo);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] SetE170(byte[] duid, byte[] content, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.SetE170(duid, content, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] GetE171(byte[] duid, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.GetE171(duid, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] SetE171(byte[] duid, byte[] content, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.SetE171(duid, content, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] GetE172(byte[] duid, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.GetE172(duid, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] SetE172(byte[] duid, byte[] content, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.SetE172(duid, content, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] GetE173(byte[] duid, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.GetE173(duid, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] SetE173(byte[] duid, byte[] content, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.SetE173(duid, content, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] GetEE0A(byte[] duid, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.GetEE0A(duid, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] SetEE0A(byte[] duid, byte[] content, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.SetEE0A(duid, content, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }
        /// <summary>
        /// The reply content is returned raw; byte order and range checks are left to the caller.
        /// </summary>
        public byte[] GetEE22(byte[] duid, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.GetEE22(duid, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        public byte[] SetEE22(byte[] duid, byte[] content, byte toolboxAddress)
        {
            byte[] buffer = ToolboxPackage.SetEE22(duid, content, toolboxAddress);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        /// <summary>
        /// The argument order is reversed here, with toolboxAddress first and then content, and
        /// there is no device id. The frame comes from ChangeRDMTimeout, and the reply goes through
        /// the same checks as the other calls.
        /// </summary>
        public byte[] SetRDMTimeOut(byte toolboxAddress, byte[] content)
        {
            byte[] buffer = ToolboxPackage.ChangeRDMTimeout(toolboxAddress, content);
            byte[] receivePackage = SendAndReceivePackage(buffer);
            return receivePackage;
        }

        /// <summary>
        /// Reads one reply frame: one head byte, one length byte, one reserved byte, then as many
        /// content bytes as the length says, then one checksum byte. Reading stops at the first
        /// failed head check, so after that exception the rest of the frame is not read by this
        /// method.
        /// </summary>
        private byte[] SendAndReceivePackage(byte[] buffer)
        {
            // Sends the frame and reads back exactly one byte, which must equal
            // ToolboxPackage.ReadPackageHead; on a mismatch, the formatted text with that byte in
            // hex is passed to the exception.
            byte[] head = SendReceive(buffer, 1);
            if (!ArrayUtils.Equal(head, new byte[] { ToolboxPackage.ReadPackageHead }))
            {
                throw new ArgumentOutOfRangeException(string.Format("package head error ({0})", StringUtils.ToHex(head)));
            }

            byte[] length = new byte[1];
            ReceiveBytes(length);

            // The reserved byte is not interpreted, but reading it keeps the content aligned, and
            // it counts in the checksum.
            byte[] reserved = new byte[1];
            ReceiveBytes(reserved);
            byte lengthValue = length[0];

            byte[] content = null;
            // A length of 0 means no content bytes follow: the checksum byte comes straight after
            // the reserved byte, and the method returns null rather than an empty array.
            if (lengthValue > 0)
            {
                content = new byte[lengthValue];
                ReceiveBytes(content);
            }
            byte[] crc = new byte[1];
            ReceiveBytes(crc);
            // The checksum covers the head, length, reserved and content bytes, not the checksum
            // byte itself.
            List<byte> checkSum = new List<byte>();
            checkSum.AddRange(head);
            checkSum.AddRange(length);
            checkSum.AddRange(reserved);
            if (content != null)
            {
                checkSum.AddRange(content);
            }
            // The bytes are summed as int, and the cast keeps only the low 8 bits: if they add up
            // to 0x1A3, the checksum byte must be 0xA3.
            byte calcCrc = (byte)checkSum.Sum(p => p);
            if (calcCrc != crc[0])
            {
                // This check runs only after every byte of the frame has been read.
                throw new ArgumentOutOfRangeException(string.Format("Check sum error, crcValue({0}) != calcCrc({1})", crc[0], calcCrc));
            }
            return content;
        }

        /// <summary>
        /// Sends the whole buffer, then reads into a buffer of size bytes. A size of 0 skips the
        /// read and returns null, which is how GetDmxDimming sends without waiting;
        /// SendAndReceivePackage passes 1 to get the head byte.
        /// </summary>
        private byte[] SendReceive(byte[] buffer, int size)
        {
            SendBytes_PackageSize(buffer);
            if (size == 0)
            {
                return null;
            }
            byte[] receivePackage = new byte[size];
            ReceiveBytes(receivePackage);
            return receivePackage;
        }
     }
}
