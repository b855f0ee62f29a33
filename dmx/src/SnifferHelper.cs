/*
 * Holds the settings of one detected device in static fields that any caller can read. Sniffer
 * broadcasts a GetEE06 request and parses the reply into those fields, including the device's own
 * address into TargetAddress. GetEE22 then queries that address, so it relies on Sniffer having
 * filled TargetAddress first. The fields are never reset, so values missing from a short reply
 * keep the defaults or the values from an earlier sniff.
 */
using System;
using System.Linq;
using Moons.Common20;

namespace dmx
{
    public class SnifferHelper
    {
        public const byte ToolboxAddress = 0x00;
        /// <summary>
        /// This is a separate array from BroadAddress, so Sniffer's in-place copy into it leaves
        /// the broadcast address all 0xFF.
        /// </summary>
        public static byte[] TargetAddress = new byte[] { 0xff, 0xff, 0xff, 0xff, 0xff, 0xff };
        public static byte[] BroadAddress = new byte[] { 0xff, 0xff, 0xff, 0xff, 0xff, 0xff };
        public static int ChannelCount = 4;
        public static int MaxCurrent = 700;
        public static int DimmCurve = 0;
        public static int StartAddress = 0;
        public static int BitMode = 1;
        public static byte CurveType = 0;
        public static byte EnableShow = 0;
        public static bool IsSniffer = false;
        public static bool IsMinVBusVolt = false;
        /// <summary>
        /// 搜索
        /// </summary>
        public static void Sniffer()
        {
            IsSniffer = false;
            try
            {
                byte[] content = ToolboxManage.GetEE06(BroadAddress, ToolboxAddress);

                if (content != null)
                {
                    content = RdmPackage.ReceiveContent(content);
                }

                // Reply layout by offset: 0 channel count, 1 skipped, 2–3 max current, 4 dimming
                // curve, 5–10 device address, 11–12 start address, 13 bit mode, 14 curve type, 15
                // enable show. Two-byte fields arrive high byte first and are swapped for
                // BitConverter on a little-endian machine. For example, the bytes 0x02, 0xBC
                // become {0xBC, 0x02}, which is read as 700.
                int i = 0;
                if (content != null && content.Count() > 0)
                {
                    ChannelCount = content[0];
                    i += 1;
                    i += 1;
                    if (content.Count() > i + 1)
                    {
                        byte[] byteArray = new byte[2] { content[i + 1], content[i] };
                        MaxCurrent = BitConverter.ToUInt16(byteArray, 0);
                    }
                    i += 2;
                    if (content.Count() > i)
                    {
                        DimmCurve = content[i];
                    }
                    i += 1;
                    if (content.Count() > i)
                    {
                        // Copies six bytes starting at offset 5, so the reply needs at least 11
                        // bytes; a shorter one makes Array.Copy throw, and the catch below clears
                        // IsSniffer.
                        Array.Copy(content, i, TargetAddress, 0, TargetAddress.Length);
                    }
                    i += 6;
                    if (content.Count() > i + 1)
                    {
                        byte[] byteArray = new byte[2] { content[i + 1], content[i] };
                        StartAddress = BitConverter.ToInt16(byteArray, 0);
                    }
                    i += 2;
                    if (content.Count() > i)
                    {
                        BitMode = content[i];
                    }
                    i += 1;
                    if (content.Count() > i)
                    {
                        CurveType = content[i];
                    }
                    i += 1;
                    if (content.Count() > i)
                    {
                        EnableShow = content[i];
                    }
                }
                // This is also reached when the reply has no content. The device then counts as
                // not found, and the defaults above are kept.
                IsSniffer = content != null && content.Count() > 0;
                // This runs after IsSniffer has been set, and an exception inside GetEE22 sets
                // IsSniffer back to false.
                IsMinVBusVolt = GetEE22();
            }
            catch (Exception ex)
            {
                TraceUtils.Info("sniffer error:" + ex);
                IsSniffer = false;
            }
        }

        public static bool GetEE22()
        {
            try
            {
                byte[] content = ToolboxManage.GetEE22(TargetAddress, ToolboxAddress);
                byte[] value = new byte[2];
                if (content != null)
                {
                    value = RdmPackage.ReceiveContent(content);
                }
                // Reversing puts the high-byte-first reply into the order BitConverter reads here:
                // {0x0F, 0xA0} gives 4000, which lies inside 3000–6000, so the result is true. A
                // null reply leaves two zero bytes, read as 0, so the result is false. A reply
                // shorter than two bytes throws and is caught.
                short Min_VBusVoltage = BitConverter.ToInt16(value.Reverse().ToArray(), 0);
                if (value.Length == 2 && Min_VBusVoltage >= 3000 && Min_VBusVoltage <= 6000)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                TraceUtils.Info("sniffer error:" + ex);
                IsSniffer = false;
            }
            return false;
        }
    }
}
