/*
 * Builds RDM request frames as byte arrays and extracts parameter data from replies. Each Get or
 * Set helper pairs a two-byte parameter ID with GET_COMMAND or SET_COMMAND, then hands the
 * destination UID and optional data to CreateRdmPackage. CreateRdmPackage lays out the 24-byte
 * header, appends the data and closes with a 16-bit checksum. Every frame shares the static
 * SourceUid, SubDevice and fixed header constants, so altering those arrays changes every frame
 * built later. On the reply side, CheckToolBoxAck inspects a leading status byte, and
 * ReceiveContent steps past a one-byte prefix and the header to return just the parameter data.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace dmx
{
    /// <summary>
    /// Holds no state apart from the public arrays below; callers use the static helpers and need
    /// an instance only to reach the three instance ID arrays.
    /// </summary>
    public class RdmPackage
    {
        #region 反射时需要用到的常量

        /// <summary>
        /// Six-byte source UID copied into offsets 9 to 14 of every frame; it is a public mutable
        /// array, so writing to its elements changes the source UID of every frame built
        /// afterwards.
        /// </summary>
        public static byte[] SourceUid = new byte[] { 0x47, 0x44, 0x00, 0x41, 0x44, 0x26 };

        /// <summary>
        /// Two zero bytes written at offsets 18 and 19, so every frame addresses sub-device 0.
        /// </summary>
        public static byte[] SubDevice = new byte[2];

        //定义Command Class常量
        public const byte DISCOVERY_COMMAND = 0x10;
        public const byte DISCOVERY_COMMAND_RESPONSE = 0x11;
        /// <summary>
        /// The helpers in this class pass only GET_COMMAND or SET_COMMAND as the command class;
        /// each response code here is its request code plus one.
        /// </summary>
        public const byte GET_COMMAND = 0x20;
        public const byte GET_COMMAND_RESPONSE = 0x21;
        public const byte SET_COMMAND = 0x30;
        public const byte SET_COMMAND_RESPONSE = 0x31;

        //设置长度的偏移量
        public const byte Len = 24;

        /// <summary>
        /// These fill fixed header bytes. StartCode and SubStartCode open every frame, and
        /// TransactionNumber, PortIdOrResponseType and MessageCount are sent unchanged, so every
        /// request carries transaction number 0 and port 1. Len is the header size: three bytes of
        /// codes and length, two 6-byte UIDs, three single bytes, two sub-device bytes, the command
        /// class, two PID bytes and the data-length byte, which total 24.
        /// </summary>
        public const byte StartCode = 0xCC;
        public const byte SubStartCode = 0x01;
        public const byte TransactionNumber = 0x00;
        public const byte PortIdOrResponseType = 0x01;
        public const byte MessageCount = 0x00;


        /// <summary>
        /// Maps a response-type byte to its name. A byte outside 0 to 3 has no entry, so the
        /// indexer throws KeyNotFoundException while TryGetValue returns false.
        /// </summary>
        public static readonly System.Collections.Generic.Dictionary<byte, string> DictionaryRdmAck = new System.Collections.Generic.Dictionary<byte, string>
        {
            { ResponseTypeAck, "RESPONSE_TYPE_ACK " },
            { ResponseTypeAckTime, "RESPONSE_TYPE_ACK_TIMER" },
            { ResponseTypeNackReason, "RESPONSE_TYPE_NACK_REASON" },
            { ResponseTypeAckOverFlow, "RESPONSE_TYPE_ACK_OVERFLOW" }
        };

        //定义Response类型常量
        public const byte ResponseTypeAck = 0x00;
        public const byte ResponseTypeAckTime = 0x01;
        public const byte ResponseTypeNackReason = 0x02;
        public const byte ResponseTypeAckOverFlow = 0x03;

        //定义Pids

        #region 添加响应测试pid use test

        public  byte[] BROADCAST_ALL_DEVICES_ID = { 0xff, 0xff, 0xff, 0xff, 0xff, 0xff };

        /// <summary>
        /// These three arrays are instance fields, unlike the static PIDs, so they can be reached
        /// only through an RdmPackage object, and each object gets its own arrays.
        /// </summary>
        public  byte[] ALL_DEVICES_ID = { 0x00, 0x00, 0xff, 0xff, 0xff, 0xff };

        public  byte[] SUB_DEVICE_ALL_CALL = { 0xff, 0xff };

        #endregion

        #region 厂商自定义PID

        //custom command

        public static byte[] EE10Pid = new byte[] { 0xee, 0x10 };
        /// <summary>
        /// PIDs are stored high byte first, the order in which CreateRdmPackage appends them at
        /// offsets 21 and 22, so {0xee, 0x11} goes out as 0xEE11.
        /// </summary>
        public static byte[] EE11Pid = new byte[] { 0xee, 0x11 };

        #region 下载场景

        //set command
        public static byte[] DownLoadScenePid = new byte[] { 0x10, 0x30 };

        //模拟场景跳转
        public static byte[] Ee09Pid = new byte[] { 0xee, 0x09 };

        #endregion

        //EE Debug Variables
        public static byte[] F001Pid = new byte[] { 0xf0, 0x01 };

        public static byte[] EE01Pid = new byte[] { 0xee, 0x01 };


        /// <summary>
        ///     场景时间(上下淡入淡出时间)
        /// </summary>
        public static byte[] SceneTime1030Pid = new byte[] { 0x10, 0x30 };

        /// <summary>
        ///     灯具型号
        /// </summary>
        public static byte[] EE05Pid = new byte[] { 0xee, 0x05 };

        /// <summary>
        ///     channel调光类型
        /// </summary>
        public static byte[] EE06Pid = new byte[] { 0xee, 0x06 };

        public static byte[] EE07Pid = new byte[] { 0xee, 0x07 };


        public static byte[] ShowIndexParameterId = { 0xE0, 0x01 };

        /// <summary>
        /// GetE002 and SetE002 send this PID, so their frames carry 0x00F0 rather than 0xE002; the
        /// other GetE00x/SetE00x helpers send PIDs that match their names.
        /// </summary>
        public static byte[] DmxStartAddressParameterId = { 0x00, 0xF0 };

        public static byte[] NetworkInputTimeOutToShowParameterId = { 0xE0, 0x03 };

        public static byte[] NetworkResolutionParameterId = { 0xE0, 0x04 };

        public static byte[] ShowRunningOrStoppedParameterId = { 0xE0, 0x05 };

        public static byte[] SwitchModeParameterId = { 0xE0, 0x06 };

        public static byte[] SwitchAlternativeShowParameterId = { 0xE0, 0x08 };

        public static byte[] E009Pid = { 0xE0, 0x09 };

        public static byte[] E00APid = { 0xE0, 0x0A };

        public static byte[] E020Pid = { 0xE0, 0x20 };

        public static byte[] E021Pid = { 0xE0, 0x21 };
        public static byte[] E022Pid = { 0xE0, 0x22 };
        public static byte[] E023Pid = { 0xE0, 0x23 };
        public static byte[] E024Pid = { 0xE0, 0x24 };
        public static byte[] E025Pid = { 0xE0, 0x25 };
        public static byte[] E026Pid = { 0xE0, 0x26 };

        public static byte[] E052Pid = { 0xE0, 0x52 };
        /// <summary>
        /// Holds 0x03 0x43, so GetE053 and SetE053 send PID 0x0343 despite the E053 name.
        /// </summary>
        public static byte[] E053Pid = { 0x03, 0x43 };
        public static byte[] E054Pid = { 0xE0, 0x54 };
        public static byte[] E055Pid = { 0xE0, 0x55 };

        public static byte[] E059Pid = { 0xE0, 0x59 };

        public static byte[] E060Pid = { 0xE0, 0x60 };
        public static byte[] E061Pid = { 0xE0, 0x61 };

        public static byte[] E062Pid = { 0xE0, 0x62 };
        public static byte[] E063Pid = { 0xE0, 0x63 };

        public static byte[] E068Pid = { 0xE0, 0x68 };

        public static byte[] E080Pid = { 0xE0, 0x80 };
        public static byte[] E081Pid = { 0xE0, 0x81 };
        public static byte[] E082Pid = { 0xE0, 0x82 };

        public static byte[] E083Pid = { 0xE0, 0x83 };

        public static byte[] E155Pid = { 0xE1, 0x55 };
        public static byte[] E156Pid = { 0xE1, 0x56 };
        public static byte[] E157Pid = { 0xE1, 0x57 };

        public static byte[] E167Pid = { 0xE1, 0x67 };

        public static byte[] E170Pid = { 0xE1, 0x70 };
        public static byte[] E171Pid = { 0xE1, 0x71 };
        public static byte[] E172Pid = { 0xE1, 0x72 };

        public static byte[] E173Pid = { 0xE1, 0x73 };


         public static byte[] EE0APid = { 0xEE, 0x0A };

        public static byte[] EE22Pid = { 0xEE, 0x22 };


        #region 请求命令

        /// <summary>
        /// Each Get helper of this form passes a zero length and null content, so the frame is 24
        /// header bytes plus the checksum, 26 bytes in all, with a data length of 0.
        /// </summary>
        public static byte[] GetEE10(byte[] duid)
        {
            return CreateRdmPackage(duid, EE10Pid, 0x00, null, RdmPackage.GET_COMMAND);
        }

        /// <summary>
        /// Each Set helper passes content.Length cast to byte as the data length, so the data is
        /// copied without padding. A null content throws NullReferenceException at content.Length,
        /// and a length above 255 is cut to its low byte, as traced in CreateRdmPackage.
        /// </summary>
        public static byte[] SetEE10(byte[] duid, byte[] content)
        {
            return CreateRdmPackage(duid, EE10Pid, (byte) content.Length, content, RdmPackage.SET_COMMAND);
        }

        public static byte[] GetEE11(byte[] duid)
        {
            return CreateRdmPackage(duid, EE11Pid, 0x00, null, RdmPackage.GET_COMMAND);
        }

        public static byte[] SetEE11(byte[] duid, byte[] content)
        {
            return CreateRdmPackage(duid, EE11Pid, (byte) content.Length, content, RdmPackage.SET_COMMAND);
        }

        /// <summary>
        /// Uses the same PID bytes, 0x1030, as SetSceneTime, so the two build identical frames for
        /// identical content.
        /// </summary>
        public static byte[] SetDownLoadScene(byte[] duid, byte[] content)
        {
            return CreateRdmPackage(duid, DownLoadScenePid, (byte) content.Length, content, RdmPackage.SET_COMMAND);
        }

        public static byte[] SetSimulateScene(byte[] duid, byte[] content) //模拟场景跳转
        {
            return CreateRdmPackage(duid, Ee09Pid, (byte) content.Length, content, RdmPackage.SET_COMMAND);
        }

        public static byte[] GetF001Pid(byte[] duid) //错误信息
        {
            return CreateRdmPackage(duid, F001Pid, 0x00, null, RdmPackage.GET_COMMAND);
        }


        public static byte[] GetEE01(byte[] duid) //配置厂家ID-设置信息-上次下载的场景文件ID
        {
            return CreateRdmPackage(duid, EE01Pid, 0x00, null, RdmPackage.GET_COMMAND);
        }

        public static byte[] SetEE01(byte[] duid, byte[] content)
        {
            return CreateRdmPackage(duid, EE01Pid, (byte) content.Length, content, RdmPackage.SET_COMMAND);
        }

        public static byte[] GetSceneTime1030(byte[] duid)
        {
            return CreateRdmPackage(duid, SceneTime1030Pid, 0, null, RdmPackage.GET_COMMAND);
        }

        public static byte[] SetSceneTime(byte[] duid, byte[] content)
        {
            return CreateRdmPackage(duid, SceneTime1030Pid, (byte) content.Length, content, RdmPackage.SET_COMMAND);
        }


        public static byte[] GetEE05(byte[] duid)
        {
            // Builds a SET_COMMAND frame with no data, while the other Get helpers send
            // GET_COMMAND.
            return CreateRdmPackage(duid, EE05Pid, 0, null, RdmPackage.SET_COMMAND);
        }


        public static byte[] GetEE06(byte[] duid)
        {
            return CreateRdmPackage(duid, EE06Pid, 0, null, RdmPackage.GET_COMMAND);
        }

        public static byte[] GetEE07(byte[] duid)
        {
            return CreateRdmPackage(duid, EE07Pid, 0, null, RdmPackage.GET_COMMAND);
        }

        #endregion

        #region E000


        public static byte[] GetE001(byte[] destinationUid)
        {
            return CreateRdmPackage(destinationUid, ShowIndexParameterId, 0, null, RdmPackage.GET_COMMAND);
        }

        public static byte[] SetE001(byte[] destinationUid, byte[] content)
        {
            return CreateRdmPackage(destinationUid, ShowIndexParameterId, (byte) content.Length, content,
                RdmPackage.SET_COMMAND);
        }

        public static byte[] GetE002(byte[] destinationUid)
        {
            return CreateRdmPackage(destinationUid, DmxStartAddressParameterId, 0, null,
                RdmPackage.GET_COMMAND);
        }

        public static byte[] SetE002(byte[] destinationUid, byte[] content)
        {
            return CreateRdmPackage(destinationUid, DmxStartAddressParameterId, (byte) content.Length, content,
                RdmPackage.SET_COMMAND);
        }


        public static byte[] GetE003(byte[] destinationUid)
        {
            return CreateRdmPackage(destinationUid, NetworkInputTimeOutToShowParameterId, 0, null,
                RdmPackage.GET_COMMAND);
        }

        public static byte[] SetE003(byte[] destinationUid, byte[] content)
        {
            return CreateRdmPackage(destinationUid, NetworkInputTimeOutToShowParameterId, (byte) content.Length,
                content, RdmPackage.SET_COMMAND);
        }

        public static byte[] GetE004(byte[] destinationUid)
        {
            return CreateRdmPackage(destinationUid, NetworkResolutionParameterId, 0, null, RdmPackage.GET_COMMAND);
        }

        public static byte[] SetE004(byte[] destinationUid, byte[] content)
        {
            return CreateRdmPackage(destinationUid, NetworkResolutionParameterId, (byte) content.Length, content,
                RdmPackage.SET_COMMAND);
        }

        public static byte[] GetE005(byte[] destinationUid)
        {
            return CreateRdmPackage(destinationUid, ShowRunningOrStoppedParameterId, 0, null, RdmPackage.GET_COMMAND);
        }

        public static byte[] SetE005(byte[] destinationUid, byte[] content) //播放
        {
            return CreateRdmPackage(destinationUid, ShowRunningOrStoppedParameterId, (byte) content.Length, content,
                RdmPackage.SET_COMMAND);
        }

        public static byte[] GetE006(byte[] destinationUid)
        {
            return CreateRdmPackage(destinationUid, SwitchModeParameterId, 0, null, RdmPackage.GET_COMMAND);
        }

        public static byte[] SetE006(byte[] destinationUid, byte[] content) //设置停止状态
        {
            return CreateRdmPackage(destinationUid, SwitchModeParameterId, (byte) content.Length, content,
                RdmPackage.SET_COMMAND);
        }

        public static byte[] GetE008(byte[] destinationUid)
        {
            return CreateRdmPackage(destinationUid, SwitchAlternativeShowParameterId, 0, null, RdmPackage.GET_COMMAND);
        }

        public static byte[] SetE008(byte[] destinationUid, byte[] content) //指示灯状态
        {
            return CreateRdmPackage(destinationUid, SwitchAlternativeShowParameterId, (byte) content.Length, content,
                RdmPackage.SET_COMMAND);
        }

        public static byte[] GetE009(byte[] duid) //xy指示灯状态
        {
            return CreateRdmPackage(duid, E009Pid, 0, null, RdmPackage.GET_COMMAND);
        }

        public static byte[] SetE009(byte[] duid, byte[] content)
        {
            return CreateRdmPackage(duid, E009Pid, (byte) content.Length, content, RdmPackage.SET_COMMAND);
        }


        public static byte[] GetE00A(byte[] duid) //场景类型
        {
            return CreateRdmPackage(duid, E00APid, 0, null, RdmPackage.GET_COMMAND);
        }

        public static byte[] SetE00A(byte[] duid, byte[] content)
        {
            return CreateRdmPackage(duid, E00APid, (byte) content.Length, content, RdmPackage.SET_COMMAND);
        }

        #endregion

        #region E020

        /// <summary>
        /// The E020 to E026 pairs follow the same empty-GET and content-SET pattern and differ only
        /// in their PID bytes.
        /// </summary>
        public static byte[] GetE020(byte[] duid)
        {
            return CreateRdmPackage(duid, E020Pid, 0, null, RdmPackage.GET_COMMAND);
        }

        public static byte[] SetE020(byte[] duid, byte[] content)
        {
            return CreateRdmPackage(duid, E020Pid, (byte) content.Length, content, RdmPackage.SET_COMMAND);
        }

        public static byte[] GetE021(byte[] duid)
        {
            return CreateRdmPackage(duid, E021Pid, 0, null, RdmPackage.GET_COMMAND);
        }

        public static byte[] SetE021(byte[] duid, byte[] content)
        {
            return CreateRdmPackage(duid, E021Pid, (byte) content.Length, content, RdmPackage.SET_COMMAND);
        }

        public static byte[] GetE022(byte[] duid)
        {
            return CreateRdmPackage(duid, E022Pid, 0, null, RdmPackage.GET_COMMAND);
        }

        public static byte[] SetE022(byte[] duid, byte[] content)
        {
            return CreateRdmPackage(duid, E022Pid, (byte) content.Length, content, RdmPackage.SET_COMMAND);
        }

        public static byte[] GetE023(byte[] duid)
        {
            return CreateRdmPackage(duid, E023Pid, 0, null, RdmPackage.GET_COMMAND);
        }

        public static byte[] SetE023(byte[] duid, byte[] content)
        {
            return CreateRdmPackage(duid, E023Pid, (byte) content.Length, content, RdmPackage.SET_COMMAND);
        }

        public static byte[] GetE024(byte[] duid)
        {
            return CreateRdmPackage(duid, E024Pid, 0, null, RdmPackage.GET_COMMAND);
        }

        public static byte[] SetE024(byte[] duid, byte[] content)
        {
            return CreateRdmPackage(duid, E024Pid, (byte) content.Length, content, RdmPackage.SET_COMMAND);
        }

        public static byte[] GetE025(byte[] duid)
        {
            return CreateRdmPackage(duid, E025Pid, 0, null, RdmPackage.GET_COMMAND);
        }

        public static byte[] SetE025(byte[] duid, byte[] content)
        {
            return CreateRdmPackage(duid, E025Pid, (byte) content.Length, content, RdmPackage.SET_COMMAND);
        }

        /// <summary>
        ///     静维轴向
        /// </summary>
        /// <param name="duid"></param>
        /// <returns></returns>
        public static byte[] GetE026(byte[] duid)
        {
            return CreateRdmPackage(duid, E026Pid, 0, null, RdmPackage.GET_COMMAND);
        }

        public static byte[] SetE026(byte[] duid, byte[] content)
        {
            return CreateRdmPackage(duid, E026Pid, (byte) content.Length, content, RdmPackage.SET_COMMAND);
        }

        #endregion

        #region E050

        /// <summary>
        ///     W型快速调焦
        /// </summary>
        /// <param name="duid"></param>
        /// <returns></returns>
        public static byte[] GetE052(byte[] duid)
        {
            return CreateRdmPackage(duid, E052Pid, 0, null, RdmPackage.GET_COMMAND);
        }

        public static byte[] SetE052(byte[] duid, byte[] content)
        {
            return CreateRdmPackage(duid, E052Pid, (byte) content.Length, content, RdmPackage.SET_COMMAND);
        }

        public static byte[] GetE053(byte[] duid)
        {
            return CreateRdmPackage(duid, E053Pid, 0, null, RdmPackage.GET_COMMAND);
        }

        public static byte[] SetE053(byte[] duid, byte[] content)
        {
            return CreateRdmPackage(duid, E053Pid, (byte) content.Length, content, RdmPackage.SET_COMMAND);
        }

        public static byte[] GetE054(byte[] duid)
        {
            return CreateRdmPackage(duid, E054Pid, 0, null, RdmPackage.GET_COMMAND);
        }

        public static byte[] SetE054(byte[] duid, byte[] content)
        {
            return CreateRdmPackage(duid, E054Pid, (byte) content.Length, content, RdmPackage.SET_COMMAND);
        }

        public static byte[] GetE055(byte[] duid)
        {
            return CreateRdmPackage(duid, E055Pid, 0, null, RdmPackage.GET_COMMAND);
        }

        public static byte[] SetE055(byte[] duid, byte[] content)
        {
            return CreateRdmPackage(duid, E055Pid, (byte) content.Length, content, RdmPackage.SET_COMMAND);
        }


        public static byte[] GetE059(byte[] duid)
        {
            return CreateRdmPackage(duid, E059Pid, 0, null, RdmPackage.GET_COMMAND);
        }

        public static byte[] SetE059(byte[] duid, byte[] content)
        {
            return CreateRdmPackage(duid, E059Pid, (byte) content.Length, content, RdmPackage.SET_COMMAND);
        }

        #endregion

        #region E060

        public static byte[] GetE060(byte[] duid)
        {
            return CreateRdmPackage(duid, E060Pid, 0, null, RdmPackage.GET_COMMAND);
        }

        public static byte[] SetE060(byte[] duid, byte[] content)
        {
            return CreateRdmPackage(duid, E060Pid, (byte) content.Length, content, RdmPackage.SET_COMMAND);
        }

        public static byte[] GetE061(byte[] duid)
        {
            return CreateRdmPackage(duid, E061Pid, 0, null, RdmPackage.GET_COMMAND);
        }

        public static byte[] SetE061(byte[] duid, byte[] content)
        {
            return CreateRdmPackage(duid, E061Pid, (byte) content.Length, content, RdmPackage.SET_COMMAND);
        }

        public static byte[] GetE062(byte[] duid)
        {
            return CreateRdmPackage(duid, E062Pid, 0, null, RdmPackage.GET_COMMAND);
        }

        public static byte[] SetE062(byte[] duid, byte[] content)
        {
            return CreateRdmPackage(duid, E062Pid, (byte) content.Length, content, RdmPackage.SET_COMMAND);
        }

        public static byte[] GetE063(byte[] duid)
        {
            return CreateRdmPackage(duid, E063Pid, 0, null, RdmPackage.GET_COMMAND);
        }

        public static byte[] SetE063(byte[] duid, byte[] content)
        {
            return CreateRdmPackage(duid, E063Pid, (byte) content.Length, content, RdmPackage.SET_COMMAND);
        }

        public static byte[] GetE068(byte[] duid)
        {
            return CreateRdmPackage(duid, E068Pid, 0, null, RdmPackage.GET_COMMAND);
        }

        public static byte[] SetE068(byte[] duid, byte[] content)
        {
            return CreateRdmPackage(duid, E068Pid, (byte) content.Length, content, RdmPackage.SET_COMMAND);
        }

        #endregion

        #region E080

        public static byte[] GetE080(byte[] duid)
        {
            return CreateRdmPackage(duid, E080Pid, 0, null, RdmPackage.GET_COMMAND);
        }

        public static byte[] SetE080(byte[] duid, byte[] content)
        {
            return CreateRdmPackage(duid, E080Pid, (byte) content.Length, content, RdmPackage.SET_COMMAND);
        }

        public static byte[] GetE081(byte[] duid)
        {
            return CreateRdmPackage(duid, E081Pid, 0, null, RdmPackage.GET_COMMAND);
        }

        public static byte[] SetE081(byte[] duid, byte[] content)
        {
            return CreateRdmPackage(duid, E081Pid, (byte) content.Length, content, RdmPackage.SET_COMMAND);
        }

        public static byte[] GetE082(byte[] duid)
        {
            return CreateRdmPackage(duid, E082Pid, 0, null, RdmPackage.GET_COMMAND);
        }

        public static byte[] SetE082(byte[] duid, byte[] content)
        {
            return CreateRdmPackage(duid, E082Pid, (byte) content.Length, content, RdmPackage.SET_COMMAND);
        }

        public static byte[] GetE083(byte[] duid)
        {
            return CreateRdmPackage(duid, E083Pid, 0, null, RdmPackage.GET_COMMAND);
        }

        public static byte[] SetE083(byte[] duid, byte[] content)
        {
            return CreateRdmPackage(duid, E083Pid, (byte) content.Length, content, RdmPackage.SET_COMMAND);
        }


        public static byte[] GetE155(byte[] duid)
        {
            return CreateRdmPackage(duid, E155Pid, 0, null, RdmPackage.GET_COMMAND);
        }

        public static byte[] SetE155(byte[] duid, byte[] content)
        {
            return CreateRdmPackage(duid, E155Pid, (byte) content.Length, content, RdmPackage.SET_COMMAND);
        }

        public static byte[] GetE156(byte[] duid)
        {
            return CreateRdmPackage(duid, E156Pid, 0, null, RdmPackage.GET_COMMAND);
        }

        public static byte[] SetE156(byte[] duid, byte[] content)
        {
            return CreateRdmPackage(duid, E156Pid, (byte) content.Length, content, RdmPackage.SET_COMMAND);
        }

        public static byte[] GetE157(byte[] duid)
        {
            return CreateRdmPackage(duid, E157Pid, 0, null, RdmPackage.GET_COMMAND);
        }

        public static byte[] SetE157(byte[] duid, byte[] content)
        {
            return CreateRdmPackage(duid, E157Pid, (byte) content.Length, content, RdmPackage.SET_COMMAND);
        }

        #endregion

        #region E150

        public static byte[] GetE167(byte[] duid)
        {
            return CreateRdmPackage(duid, E167Pid, 0, null, RdmPackage.GET_COMMAND);
        }

        public static byte[] SetE167(byte[] duid, byte[] content)
        {
            return CreateRdmPackage(duid, E167Pid, (byte) content.Length, content, RdmPackage.SET_COMMAND);
        }

        #endregion

        #region E170

        public static byte[] GetE170(byte[] duid, byte[] channelNo)
        {
            // Unlike the other Get helpers, this GET carries data: the channelNo bytes go out as
            // parameter data and their count as the data length. For example, channelNo {0x02}
            // gives a message length of 25 and a 27-byte frame.
            return CreateRdmPackage(duid, E170Pid, (byte) channelNo.Length, channelNo, RdmPackage.GET_COMMAND);
        }

        public static byte[] SetE170(byte[] duid, byte[] content)
        {
            return CreateRdmPackage(duid, E170Pid, (byte) content.Length, content, RdmPackage.SET_COMMAND);
        }

        public static byte[] GetE171(byte[] duid)
        {
            return CreateRdmPackage(duid, E171Pid, 0, null, RdmPackage.GET_COMMAND);
        }

        public static byte[] SetE171(byte[] duid, byte[] content)
        {
            return CreateRdmPackage(duid, E171Pid, (byte) content.Length, content, RdmPackage.SET_COMMAND);
        }


        public static byte[] GetE172(byte[] duid)
        {
            return CreateRdmPackage(duid, E172Pid, 0, null, RdmPackage.GET_COMMAND);
        }

        public static byte[] SetE172(byte[] duid, byte[] content)
        {
            return CreateRdmPackage(duid, E172Pid, (byte) content.Length, content, RdmPackage.SET_COMMAND);
        }


        public static byte[] GetE173(byte[] duid)
        {
            return CreateRdmPackage(duid, E173Pid, 0, null, RdmPackage.GET_COMMAND);
        }

        public static byte[] SetE173(byte[] duid, byte[] content)
        {
            return CreateRdmPackage(duid, E173Pid, (byte) content.Length, content, RdmPackage.SET_COMMAND);
        }

        #endregion

        #region EE00

        public static byte[] GetEE0A(byte[] duid)
        {
            return CreateRdmPackage(duid, EE0APid, 0, null, RdmPackage.GET_COMMAND);
        }

        public static byte[] SetEE0A(byte[] duid, byte[] content)
        {
            return CreateRdmPackage(duid, EE0APid, (byte) content.Length, content, RdmPackage.SET_COMMAND);
        }

        #endregion

        #region EE20

        public static byte[] GetEE22(byte[] duid)
        {
            return CreateRdmPackage(duid, EE22Pid, 0, null, RdmPackage.GET_COMMAND);
        }

        public static byte[] SetEE22(byte[] duid, byte[] content)
        {
            return CreateRdmPackage(duid, EE22Pid, (byte) content.Length, content, RdmPackage.SET_COMMAND);
        }

        #endregion

        #endregion

        #endregion

        #region send message

        /// <summary>
        /// Assembles one frame in wire order: it pads content when needed, computes the lengths,
        /// appends the header fields, then the data and the checksum. destinationUid and
        /// parameterId are enumerated as given, so their lengths of 6 and 2 are not checked here.
        /// </summary>
        private static byte[] CreateRdmPackage(IEnumerable<byte> destinationUid, IEnumerable<byte> parameterId,
            byte dataLength, byte[] content, byte commandClass)
        {
            // When a caller asks for more data bytes than it supplies, content is copied into a
            // zero-filled buffer of dataLength bytes; for example, dataLength 4 with {0x01, 0x02}
            // becomes {0x01, 0x02, 0x00, 0x00}. With dataLength above 0 and null content,
            // content.Length throws.
            if (dataLength > 0 && dataLength > content.Length) //不足内容长度用0来填充
            {
                var buffer = new byte[dataLength];
                Array.Copy(content, 0, buffer, 0, content.Length);
                content = buffer;
            }

            // The message length starts at the 24 header bytes and grows by the data length below;
            // it excludes the two checksum bytes. bLen and msgCount always end up equal.
            byte bLen = Len;
            byte msgCount = Len;
            byte pdLen = 0x00; //如果没有数据，还要带上长度
            // Null and empty content both leave the length at 24 and the data-length byte at 0.
            // Byte arithmetic wraps: 300 data bytes give a data-length byte of 44 and a message
            // length of 68, that is (24 + 300) mod 256, while all 300 bytes are still appended.
            if (content != null)
            {
                bLen += (byte) content.Length;
                msgCount = bLen;
                pdLen = (byte) content.Length;
            }


            // Bytes are added in wire order; inserting or moving a field shifts every later
            // offset, which must stay aligned with the offsets ReceiveContent reads.
            var bytes = new List<byte>();
            //start code
            bytes.Add(StartCode);
            bytes.Add(SubStartCode);

            // The message length goes at offset 2, right after the two start codes.
            bytes.Add(msgCount);
            // The destination UID fills offsets 3 to 8 only when it is exactly 6 bytes; any other
            // length shifts the rest of the frame while the length byte still assumes a 24-byte
            // header.
            bytes.AddRange(destinationUid);
            bytes.AddRange(SourceUid);
            bytes.Add(TransactionNumber);
            bytes.Add(PortIdOrResponseType);
            bytes.Add(MessageCount);
            // Sub-device bytes go at offsets 18 and 19, followed by the command class at 20 and
            // the two PID bytes at 21 and 22.
            bytes.AddRange(SubDevice);
            bytes.Add(commandClass);
            bytes.AddRange(parameterId);
            // The data-length byte at offset 23 is sent even when there is no data, so a frame
            // without data keeps the full 24-byte header.
            bytes.Add(pdLen);
            if (content != null)
            {
                bytes.AddRange(content); //添加数据
            }
            //check sum

            var checkSum = BitConverter.GetBytes((short) bytes.Sum(p => p));

            // The checksum is the sum of every byte so far, truncated to 16 bits by the short
            // cast. On little-endian machines BitConverter yields the low byte first, so appending
            // index 1 and then index 0 puts it high byte first. For example, a sum of 0x0A3F
            // appends 0x0A, then 0x3F.
            bytes.Add(checkSum[1]); //反转

            bytes.Add(checkSum[0]);

            return bytes.ToArray();
        }

        #endregion


        /// <summary>
        /// True only when content is non-null and its first byte equals ResponseTypeAck (0x00). An
        /// empty array throws IndexOutOfRangeException, since the null check is the only guard
        /// before content[0].
        /// </summary>
        public static bool CheckToolBoxAck(byte[] content)
        {
            var check = false;
            if (content != null && content[0] == ResponseTypeAck) check = true;

            return check;
        }

        /// <summary>
        /// Expects one status byte before the RDM reply, so every header field sits one offset
        /// later than in CreateRdmPackage's frames and the data-length byte is at index 24. The
        /// header bytes are stepped over field by field, and only that length byte decides the
        /// result.
        /// </summary>
        public static byte[] ReceiveContent(byte[] content)
        {
            // index tracks the read position; after the sub-device and PID pairs it advances by 2,
            // because each pair is read at index and index + 1.
            var index = 0;
            var toolboxStatus = content[index];
            index++;
            var startCode = content[index];
            index++;
            var subStartCode = content[index];
            index++;
            var len = content[index];
            index++;
            var destUid = new byte[6];
            Array.Copy(content, index, destUid, 0, destUid.Length);
            index += 6;
            var srcUid = new byte[6];
            Array.Copy(content, index, srcUid, 0, srcUid.Length);
            index += 6;
            var transactionNumber = content[index];
            index++;
            var response = content[index];
            index++;
            var msgCount = content[index];
            index++;
            var subDevice = content[index];
            var subDevice2 = content[index + 1];
            index += 2;
            var commandClass = content[index];
            index++;
            var parameterId1 = content[index];
            var parameterId2 = content[index + 1];
            index += 2;
            var length = content[index];
            index++;
            // Data starts at index 25. For example, a length byte of 3 returns content[25] to
            // content[27]; an array too short for the stated length makes Array.Copy throw
            // ArgumentException.
            if (length > 0)
            {
                var v = new byte[length];
                Array.Copy(content, index, v, 0, length);
                return v;
            }

            // A zero data length returns null rather than an empty array, so callers must check
            // for null before indexing.
            return null;
        }
    }
}
