using System;
using System.IO.Ports;
using Moons.Common20;
using Moons.Common20.Communications;
using Moons.Log;

namespace dmx
{
    /// <summary>
    /// 工具箱协议
    /// </summary>
    public class ToolboxManage
    {
        /// <summary>
        /// Every public command, static or instance, locks this one static object, so only one
        /// command per process talks to the toolbox at a time. Every command opens the same
        /// configured port and closes it when done. Without the lock, a second caller could try to
        /// open the port while the first still holds it. Windows allows only one open handle per
        /// COM port, so that Open would throw. Any new command added to this class must take this
        /// lock around its ExecProtocol call.
        /// </summary>
        private static object PortLock = new object();

        /// <summary>
        /// control的D1 D2 D3传到工具箱 写下载场景
        /// </summary>
        /// <param name="duid"></param>
        /// <param name="content">场景参数</param>
        public static byte[] SetDownLoadScene(byte[] duid, byte[] content, byte toolboxAddress)
        {
            // Same pattern as every command below: take the shared lock, run one request on a
            // freshly opened port, and return what the protocol object returned.
            lock (PortLock)
            {
                // Starts as null and is set only inside the handler. If opening the port or the
                // request throws, the exception propagates instead of a null being returned.
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.SetDownLoadScene(duid, content, toolboxAddress);

                });
                // The reply bytes are returned unchanged. Parsing them and checking success is
                // left to the caller.
                return ret;
            }
        }

        /// <summary>
        /// control的D1 D2 D3传到工具箱 设置模拟演示场景
        /// </summary>
        /// <param name="duid"></param>
        /// <param name="content">场景参数</param>
        public static byte[] SetSimulateScene(byte[] duid, byte[] content, byte toolboxAddress)
        {
            // The simulate-scene request goes through the same single-port path as the scene
            // download, so a demonstration cannot interleave with a download.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.SetSimulateScene(duid, content, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// 获取EE10 通道参数1-3
        /// </summary>
        /// <param name="duid"></param>
        public static byte[] GetEE10(byte[] duid, byte toolboxAddress)
        {
            // Reads channel parameters 1-3. Concurrent reads from several threads are queued on
            // the lock and run one after another.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.GetEE10(duid ,toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// 设置EE10 通道参数1-3
        /// </summary>
        /// <param name="duid"></param>
        public static byte[] SetEE10(byte[] duid,byte[] content, byte toolboxAddress)
        {
            // Writes channel parameters 1-3. The content bytes are passed through as given, with
            // no length or range check here.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.SetEE10(duid,content,toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// 获取EE11 通道参数4-6
        /// </summary>
        /// <param name="duid"></param>
        public static byte[] GetEE11(byte[] duid, byte toolboxAddress)
        {
            // Reads channel parameters 4-6 with the same one-command-at-a-time rule as EE10.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret =led.GetEE11(duid, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// 设置EE11 通道参数4-6
        /// </summary>
        /// <param name="duid"></param>
        public static byte[] SetEE11(byte[] duid,byte[] content, byte toolboxAddress)
        {
            // Writes channel parameters 4-6. Content is forwarded unchanged.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.SetEE11(duid, content, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// 获取EE01 断电保存总功率
        /// </summary>
        /// <param name="duid"></param>
        public static byte[] GetEE01(byte[] duid, byte toolboxAddress)
        {
            // Reads the saved total power setting. The layout of the returned bytes is decided by
            // the protocol object.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.GetEE01(duid, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// 设置EE01 断电保存总功率
        /// </summary>
        /// <param name="duid"></param>
        public static byte[] SetEE01(byte[] duid, byte[] content, byte toolboxAddress)
        {
            // Writes the saved total power setting. The content is sent as given.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.SetEE01(duid, content, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// 获取场景与时间
        /// </summary>
        /// <param name="duid"></param>
        /// <returns></returns>
        public byte[] GetSceneTime1030(byte[] duid, byte toolboxAddress)
        {
            // This is an instance method, but it still locks the static object. Calls through any
            // instance are serialized with the static commands.
            lock (PortLock)
            {

                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret =led.GetSceneTime1030(duid, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// 设置场景与时间
        /// </summary>
        /// <param name="duid"></param>
        /// <returns></returns>
        public static void SetSceneTime(byte[] duid, byte[] content, byte toolboxAddress)
        {
            // This is a void command: whatever the protocol object produces is not passed on. A
            // failure shows up only as an exception.
            lock (PortLock)
            {

                ExecProtocol((led) =>
                {
                    led.SetSceneTime(duid, content, toolboxAddress);

                });

            }
        }

        /// <summary>
        /// 获取EE05 场景运行状态
        /// </summary>
        /// <param name="duid"></param>
        public static byte[] GetEE05(byte[] duid, byte toolboxAddress)
        {
            // Reads the scene run state.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.GetEE05(duid, toolboxAddress);

                });
                return ret;
            }
        }


        /// <summary>
        /// 获取EE06 场景数据的起始地址
        /// </summary>
        /// <param name="duid"></param>
        public static byte[] GetEE06(byte[] duid, byte toolboxAddress)
        {
            // Reads the scene data start address.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.GetEE06(duid, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// 获取EE22 场景下通道0数据长度
        /// </summary>
        /// <param name="duid"></param>
        public static byte[] GetEE22(byte[] duid, byte toolboxAddress)
        {
            // Reads the channel-0 data length per scene.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.GetEE22(duid, toolboxAddress);

                });
                return ret;
            }
        }


        /// <summary>
        /// 设置EE22 场景下通道0数据长度
        /// </summary>
        /// <param name="duid"></param>
        /// <returns></returns>
        public static byte[] SetEE22(byte[] duid, byte[] content, byte toolboxAddress)
        {
            // Writes the channel-0 data length per scene. The content is forwarded without
            // validation.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.SetEE22(duid, content, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// 获取EE07 场景调试数量
        /// </summary>
        /// <param name="duid"></param>
        public byte[] GetEE07(byte[] duid, byte toolboxAddress)
        {
            // This is an instance method sharing the static lock. It reads the scene debug count.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.GetEE07(duid, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// 滑动总亮度改变灯调光（遥控器软控灯功能）
        /// </summary>
        /// <param name="duid"></param>
        /// <param name="content">灯的亮度改变百分比</param>
        /// <returns></returns>
        public static byte[] GetDmxDimming(byte[] rgbw, byte toolboxAddress)
        {
            // Despite the Get prefix, this sends the rgbw bytes for slider dimming and returns the
            // reply. Each slider step opens and closes the port. Rapid slider moves therefore
            // queue on the lock, one port session per step.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.GetDmxDimming(rgbw, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 读取PWM级数（0-231）（上位机读取U盘内出厂自带灯配置文件灯类型和PWM控制级数）
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <returns>control收到的数据：返回FF FF FF FF FF（5字节） PWM级数（1字节）灯类型（6字节）</returns>

        public static byte[] GetE001(byte[] destinationUid, byte toolboxAddress)
        {
            // Per the documented reply, this is 12 bytes: 5 bytes of FF, 1 PWM level byte in
            // 0-231, and 6 bytes of lamp type. Callers index from offset 5 for the level.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.GetE001(destinationUid, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 设置PWM级数（0-231）
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <param name="content">PWM级数（0-231）</param>
        /// <returns>control收到的数据：0：失败， 1：成功</returns>
        public static byte[] SetE001(byte[] destinationUid, byte[] content, byte toolboxAddress)
        {
            // The PWM level must be within 0-231 as documented. No range check is made here before
            // sending.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.SetE001(destinationUid, content, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 读取工具箱程序版本号
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <returns>control收到的数据：返回高字节 低字节</returns>

        public static byte[] GetE002(byte[] destinationUid, byte toolboxAddress)
        {
            // The version comes back as two bytes, high then low. For example, 0x01 0x02 combine
            // to 0x0102 = 258.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.GetE002(destinationUid, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 设置工具箱程序版本号
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <param name="content">程序版本高字节 低字节</param>
        /// <returns>control收到的数据：0：失败， 1：成功</returns>
        public static byte[] SetE002(byte[] destinationUid, byte[] content, byte toolboxAddress)
        {
            // Writes the toolbox program version as high and low bytes.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.SetE002(destinationUid, content, toolboxAddress);

                });
                return ret;
            }
        }


        /// <summary>
        /// control下放广播数据给工具箱 清零下位机工作时间
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <param name="content">PWM级数（0-231）</param>
        /// <returns>control收到的数据：0：失败， 1：成功</returns>
        public static byte[] GetE003(byte[] destinationUid, byte toolboxAddress)
        {
            // Takes no content, unlike SetE003, and returns the toolbox reply.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.GetE003(destinationUid, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 清零下位机工作时间
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <param name="content">PWM级数（0-231）</param>
        /// <returns>control收到的数据：0：失败， 1：成功</returns>
        public static byte[] SetE003(byte[] destinationUid, byte[] content, byte toolboxAddress)
        {
            // Per its own doc this clears the running time. The content is forwarded unchanged.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.SetE003(destinationUid, content, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 读取工作时间
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <returns>control收到的数据：返回8字节时间</returns>
        public static byte[] GetE004(byte[] destinationUid, byte toolboxAddress)
        {
            // The running time comes back as 8 bytes.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.GetE004(destinationUid, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 写工作时间
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <returns>control收到的数据：0：失败， 1：成功</returns>
        public static byte[] SetE004(byte[] destinationUid, byte[] content, byte toolboxAddress)
        {
            // Writes the 8-byte running time. The content length is not checked here.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.SetE004(destinationUid, content, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 读取冰点参数
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <returns>control收到的数据：返回8字节时间</returns>
        public static byte[] GetE005(byte[] destinationUid, byte toolboxAddress)
        {
            // Reads the freezing-point parameters.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.GetE005(destinationUid, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 写冰点参数
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <returns>control收到的数据：0：失败， 1：成功</returns>
        public static byte[] SetE005(byte[] destinationUid, byte[] content, byte toolboxAddress)
        {
            // Writes the freezing-point parameters.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.SetE005(destinationUid, content, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 读取“ICE ROCK”模式
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <returns>control收到的数据：1字节0 1</returns>
        public  byte[] GetE006(byte[] destinationUid, byte toolboxAddress)
        {
            // This is an instance method sharing the static lock. Per the doc it returns one byte,
            // 0 or 1.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.GetE006(destinationUid, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 设置 读取“ICE ROCK”模式
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <returns>无</returns>
        public static void SetE006(byte[] destinationUid, byte[] content, byte toolboxAddress)
        {
            // This is a void command. The success reply, if any, is not exposed to callers.
            lock (PortLock)
            {

                ExecProtocol((led) =>
                {
                    led.SetE006(destinationUid, content, toolboxAddress);

                });

            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 读取指示灯模式
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <returns>control收到的数据：1字节 0：下电指示 1：上电指示</returns>
        public  byte[] GetE008(byte[] destinationUid, byte toolboxAddress)
        {
            // This is an instance method. Per the doc, reply 0 means power-off indication and 1
            // means power-on indication.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.GetE008(destinationUid, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 设置指示灯模式
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <returns>无</returns>
        public static void SetE008(byte[] destinationUid, byte[] content, byte toolboxAddress)
        {
            // This is a void command, so callers cannot see whether the mode was accepted.
            lock (PortLock)
            {

                ExecProtocol((led) =>
                {
                    led.SetE008(destinationUid, content, toolboxAddress);

                });

            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 读取灯的型号
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <returns>control收到的数据：C9型号名称</returns>
        public static byte[] GetE009(byte[] duid, byte toolboxAddress)
        {
            // Reads the lamp model name.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.GetE009(duid, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 写灯的型号
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <param content = "content">C9型号名称 以D0结尾</param>
        /// <returns>control收到的数据：0：失败，1：成功</returns>
        public static byte[] SetE009(byte[] duid, byte[] content, byte toolboxAddress)
        {
            // Per the doc, the model name content ends with a D0 byte. That terminator must
            // already be in content because nothing here appends it.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.SetE009(duid, content, toolboxAddress);

                });
                return ret;

            }
        }

       
        /// <summary>
        ///  control下放广播数据给工具箱 读取灯的序列号
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <returns>control收到的数据：返回11字节的序列号</returns>
        public  byte[] GetE00A(byte[] duid, byte toolboxAddress)
        {
            // This is an instance method. The serial number reply is 11 bytes.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.GetE00A(duid, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 写灯的序列号
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <param content = "content">11字节的序列  以D0结尾</param>
        /// <returns>无</returns>
        public void SetE00A(byte[] duid, byte[] content, byte toolboxAddress)
        {
            // This is an instance, void method. Per the doc, content is the 11-byte serial
            // followed by a D0 terminator, supplied by the caller.
            lock (PortLock)
            {

                ExecProtocol((led) =>
                {
                    led.SetE00A(duid, content, toolboxAddress);

                });

            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 读取上电指示灯亮起时间
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <returns>control收到的数据：返回2字节 高字节低字节</returns>
        public static byte[] GetE020(byte[] duid, byte toolboxAddress)
        {
            // Two bytes, high then low. For example, 0x00 0x64 is 100.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.GetE020(duid, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 设置上电指示灯亮起时间
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <param content = "content">指示灯亮起时间</param>
        /// <returns>control收到的数据：0：失败，1：成功</returns>
        public static byte[] SetE020(byte[] duid, byte[] content, byte toolboxAddress)
        {
            // Writes the power-on indicator time as two bytes, high then low.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.SetE020(duid, content, toolboxAddress);

                });
                return ret;

            }
        }


        /// <summary>
        /// control下放广播数据给工具箱 读取下电指示灯亮起时间
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <returns>control收到的数据：返回2字节 高字节低字节</returns>
        public static byte[] GetE021(byte[] duid, byte toolboxAddress)
        {
            // Same two-byte high/low form as E020, but for the power-off indicator.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.GetE021(duid, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 设置下电指示灯亮起时间
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <param content = "content">指示灯亮起时间</param>
        /// <returns>control收到的数据：0：失败，1：成功</returns>
        public static byte[] SetE021(byte[] duid, byte[] content, byte toolboxAddress)
        {
            // Writes the power-off indicator time.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.SetE021(duid, content, toolboxAddress);

                });
                return ret;

            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 读取淡入淡出
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <returns>control收到的数据：返回4个字节 0：有渐变，1-3：通道数</returns>
        public static byte[] GetE022(byte[] duid, byte toolboxAddress)
        {
            // Per the doc, 4 bytes: byte 0 is the fade flag and bytes 1-3 are channel counts.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.GetE022(duid, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 设置淡入淡出
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <param content = "content">4个字节 0：有渐变，1-3：通道数</param>
        /// <returns>control收到的数据：0/1</returns>
        public static byte[] SetE022(byte[] duid, byte[] content, byte toolboxAddress)
        {
            // The content must keep the same 4-byte layout as the GetE022 reply.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.SetE022(duid, content, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 读取电源指示灯
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <returns>control收到的数据：返回2字节 0：红灯亮，1：红灯灭 0：绿灯亮，1：绿灯灭</returns>
        public static byte[] GetE023(byte[] duid, byte toolboxAddress)
        {
            // Two bytes, red then green. In each, 0 means on and 1 means off, the reverse of a
            // usual true-means-on flag.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.GetE023(duid, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 设置电源指示灯
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <param name="content">2个字节 0：红灯亮，1：红灯灭 0：绿灯亮，1：绿灯灭</param>
        /// <returns>control收到的数据：0/1</returns>
        public static byte[] SetE023(byte[] duid, byte[] content, byte toolboxAddress)
        {

            // Per the doc, 0 means lit, so writing 0x00 0x00 turns both indicators on.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.SetE023(duid, content, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 读取UV和8612 灯控制模式
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <returns>control收到的数据：返回1个字节 0：None 优先级NoDMX优先，1：DMX优先 优先级DMX优先，2：NoDMX优先</returns>
        public static byte[] GetE024(byte[] duid, byte toolboxAddress)
        {
            // One byte: 0 None, 1 DMX first, 2 NoDMX first.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.GetE024(duid, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 设置UV和8612 灯控制模式
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <param content="content">1个字节 0：None 优先级NoDMX优先，1：DMX优先 优先级DMX优先，2：NoDMX优先</param>
        /// <returns>control收到的数据：0/1</returns>
        public static byte[] SetE024(byte[] duid, byte[] content, byte toolboxAddress)
        {
            // Writes the control mode byte. Values outside 0-2 are not filtered here.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.SetE024(duid, content, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 读取工作时间范围
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <returns>control收到的数据：返回2个字节 工作时间下限（显示用），工作时间上限（显示用）</returns>
        public static byte[] GetE025(byte[] duid, byte toolboxAddress)
        {
            // Two bytes, lower and upper running time limit. Per the doc these are used only for
            // display.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.GetE025(duid, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 设置工作时间范围
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <param content="content">2个字节 工作时间下限（显示用），工作时间上限（显示用）</param>
        /// <returns>control收到的数据：0/1</returns>
        public static byte[] SetE025(byte[] duid, byte[] content, byte toolboxAddress)
        {
            // Writes the display-only running time range.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.SetE025(duid, content, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 读取DMX1超时时间
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <returns>control收到的数据：返回1个字节</returns>
        public static byte[] GetE026(byte[] duid, byte toolboxAddress)
        {
            // The DMX1 timeout is a single byte, so it ranges from 0 to 255.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.GetE026(duid, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 设置DMX1超时时间
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <param content="content">1个字节</param>
        /// <returns>control收到的数据：0/1</returns>
        public static byte[] SetE026(byte[] duid, byte[] content, byte toolboxAddress)
        {
            // Writes the one-byte DMX1 timeout.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.SetE026(duid, content, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 读取总亮度
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <returns>control收到的数据：返回2个字节 两位有效值最大100.00表示100%</returns>
        public static byte[] GetE052(byte[] duid, byte toolboxAddress)
        {
            // Brightness is percent with two decimals, stored times 100 in two bytes. For example,
            // 100.00% is 10000 and 55.25% is 5525.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.GetE052(duid, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 设置总亮度
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <param content="content">2个字节 两位有效值最大100.00表示100%</param>
        /// <returns>control收到的数据：0/1</returns>
        public static byte[] SetE052(byte[] duid, byte[] content, byte toolboxAddress)
        {
            // The content must encode percent times 100, with 10000 as the documented maximum.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.SetE052(duid, content, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 读取总功率
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <returns>control收到的数据：返回2个字节 两位有效值最大100.00表示100%</returns>
        public static byte[] GetE053(byte[] duid, byte toolboxAddress)
        {
            // Total power uses the same percent-times-100 two-byte form as brightness.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.GetE053(duid, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 设置总功率
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <param content="content">2个字节 两位有效值最大100.00表示100%</param>
        /// <returns>control收到的数据：0/1</returns>
        public static byte[] SetE053(byte[] duid, byte[] content, byte toolboxAddress)
        {
            // Writes total power as percent times 100.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.SetE053(duid, content, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 读取通道0亮度ch0
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <returns>control收到的数据：返回2个字节 两位有效值最大100.00表示100%</returns>
        public static byte[] GetE054(byte[] duid, byte toolboxAddress)
        {
            // Channel 0 brightness, percent times 100, maximum 10000.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.GetE054(duid, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 设置通道0亮度ch0
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <param content="content">2个字节 两位有效值最大100.00表示100%</param>
        /// <returns>control收到的数据：0/1</returns>
        public static byte[] SetE054(byte[] duid, byte[] content, byte toolboxAddress)
        {
            // Writes channel 0 brightness.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.SetE054(duid, content, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 读取输入信号
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <returns>control收到的数据：返回1个字节 0：None，1：DMX1 ，2：DMX2 ，3：SACN_E131，4：ARTNET，5道闸</returns>
        public  byte[] GetE055(byte[] duid, byte toolboxAddress)
        {
            // This is an instance method. It returns one byte: 0 None, 1 DMX1, 2 DMX2, 3 sACN
            // E1.31, 4 Art-Net, 5 barrier gate.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.GetE055(duid, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 设置输入信号
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <param content="content">1个字节 0：None，1：DMX1 ，2：DMX2 ，3：SACN_E131，4：ARTNET，5道闸</param>
        /// <returns>无</returns>
        public static void SetE055(byte[] duid, byte[] content, byte toolboxAddress)
        {
            // This is a void command. The input source is set without a reply reaching the caller.
            lock (PortLock)
            {

                ExecProtocol((led) =>
                {
                    led.SetE055(duid, content, toolboxAddress);

                });

            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 读取ACN universe
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <returns>control收到的数据：返回2字节 高字节低字节</returns>
        public static byte[] GetE059(byte[] duid, byte toolboxAddress)
        {
            // The sACN universe is two bytes, high then low. For example, 0x00 0x01 is universe 1.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.GetE059(duid, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 设ACN universe
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <param content = "content">2个字节 高字节低字节</param>
        /// <returns>control收到的数据：0/1</returns>
        public static byte[] SetE059(byte[] duid, byte[] content, byte toolboxAddress)
        {
            // Writes the sACN universe as two bytes, high then low.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.SetE059(duid, content, toolboxAddress);

                });
                return ret;
            }
        }
        /// <summary>
        /// control下放广播数据给工具箱 读取ACN start address
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <returns>control收到的数据：返回2字节 高字节低字节</returns>
        public static byte[] GetE060(byte[] duid, byte toolboxAddress)
        {
            // The sACN start address is two bytes, high then low. For example, 0x01 0x00 is 256.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.GetE060(duid, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 设ACN start address
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <param content = "content">2个字节 高字节低字节</param>
        /// <returns>control收到的数据：0/1</returns>
        public static byte[] SetE060(byte[] duid, byte[] content, byte toolboxAddress)
        {
            // Writes the sACN start address.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.SetE060(duid, content, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 读取artnet universe
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <param content = "content">2个字节 高字节低字节</param>
        /// <returns>control收到的数据：返回2字节 高字节低字节</returns>
        public static byte[] GetE061(byte[] duid, byte toolboxAddress)
        {
            // The Art-Net universe is two bytes, high then low.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.GetE061(duid, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 设置artnet universe
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <param content = "content">2个字节 高字节低字节</param>
        /// <returns>control收到的数据：0/1</returns>
        public static byte[] SetE061(byte[] duid, byte[] content, byte toolboxAddress)
        {
            // Writes the Art-Net universe.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.SetE061(duid, content, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 读取artnet start address
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <returns>control收到的数据：返回2字节 高字节低字节</returns>
        public static byte[] GetE062(byte[] duid, byte toolboxAddress)
        {
            // The Art-Net start address is two bytes, high then low.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.GetE062(duid, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 设置artnet start address
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <param content = "content">2个字节 高字节低字节</param>
        /// <returns>control收到的数据：0/1</returns>
        public static byte[] SetE062(byte[] duid, byte[] content, byte toolboxAddress)
        {
            // Writes the Art-Net start address.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.SetE062(duid, content, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 读取继电器开关标志位
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <returns>control收到的数据：返回2字节 0-1 0-1 B0：接通时长 B1：保持时长</returns>
        public static byte[] GetE063(byte[] duid, byte toolboxAddress)
        {
            // Two flag bytes, each 0 or 1: B0 is the on-duration flag and B1 is the hold-duration
            // flag.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.GetE063(duid, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 设置继电器开关标志位
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <param content="content">2个字节 0-1 0-1 B0：接通时长 B1：保持时长</param>
        /// <returns>无</returns>
        public static byte[] SetE063(byte[] duid, byte[] content, byte toolboxAddress)
        {
            // The reply from the protocol object is returned here, even though the doc above says
            // there is none.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.SetE063(duid, content, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 读取自动软控灯功能
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <returns>control收到的数据：返回2字节 0-1 0-1 B0：自动软控灯功能 B1：SYNC同步模式标志位</returns>
        public static byte[] GetE068(byte[] duid, byte toolboxAddress)
        {
            // Two flag bytes: B0 is auto soft control and B1 is the SYNC mode flag.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.GetE068(duid, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 设置自动软控灯功能
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <param content="content">2个字节 0-1 0-1 B0：自动软控灯功能 B1：SYNC同步模式标志位</param>
        /// <returns>control收到的数据：1字节 0：设置失败 1：设置成功</returns>
        public static byte[] SetE068(byte[] duid, byte[] content, byte toolboxAddress)
        {
            // The reply is one byte: 0 for failure, 1 for success.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.SetE068(duid, content, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 读取灯0红色友好度参数rfriendly
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <returns>control收到的数据：返回2个字节 两位有效值最大200.00（20000除以100）表示200%</returns>
        public static byte[] GetE080(byte[] duid, byte toolboxAddress)
        {
            // The red friendliness value is percent times 100, up to 20000 (200.00%). That still
            // fits in two unsigned bytes, whose maximum is 65535.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.GetE080(duid, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 设置灯0红色友好度参数rfriendly
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <param content="content">2个字节 两位有效值最大200.00（20000除以100）表示200%</param>
        /// <returns>control收到的数据：0/1</returns>

        public static byte[] SetE080(byte[] duid, byte[] content, byte toolboxAddress)
        {
            // Writes red friendliness. 150.00% would be sent as 15000.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.SetE080(duid, content, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 读取灯0绿色友好度参数gfriendly
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <returns>control收到的数据：返回2个字节 两位有效值最大200.00（20000除以100）表示200%</returns>
        public static byte[] GetE081(byte[] duid, byte toolboxAddress)
        {
            // Green friendliness, same times-100 scale, maximum 20000.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.GetE081(duid, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 设置灯0绿色友好度参数gfriendly
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <param content="content">2个字节 两位有效值最大200.00（20000除以100）表示200%</param>
        /// <returns>control收到的数据：0/1</returns>

        public static byte[] SetE081(byte[] duid, byte[] content, byte toolboxAddress)
        {
            // Writes green friendliness.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.SetE081(duid, content, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 读取灯0蓝色友好度参数bfriendly
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <returns>control收到的数据：返回2个字节 两位有效值最大200.00（20000除以100）表示200%</returns>
        public static byte[] GetE082(byte[] duid, byte toolboxAddress)
        {
            // Blue friendliness, same times-100 scale.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.GetE082(duid, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 设置灯0蓝色友好度参数bfriendly
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <param content="content">2个字节 两位有效值最大200.00（20000除以100）表示200%</param>
        /// <returns>control收到的数据：0/1</returns>

        public static byte[] SetE082(byte[] duid, byte[] content, byte toolboxAddress)
        {
            // Writes blue friendliness.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.SetE082(duid, content, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 读取灯0白色友好度参数wfriendly
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <returns>control收到的数据：返回2个字节 两位有效值最大200.00（20000除以100）表示200%</returns>
        public static byte[] GetE083(byte[] duid, byte toolboxAddress)
        {
            // White friendliness, same times-100 scale.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.GetE083(duid, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 设置灯0白色友好度参数wfriendly
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <param content="content">2个字节 两位有效值最大200.00（20000除以100）表示200%</param>
        /// <returns>control收到的数据：0/1</returns>

        public static byte[] SetE083(byte[] duid, byte[] content, byte toolboxAddress)
        {
            // Writes white friendliness.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.SetE083(duid, content, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 读取曲线 E155
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <returns>control收到的数据：返回253个字节 252个参数 + 1个校验</returns>
        public byte[] GetE155(byte[] duid, byte toolboxAddress)
        {
            // This is an instance method. The curve reply is 253 bytes: 252 values and 1 check
            // byte.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.GetE155(duid, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 设置曲线f
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <param name="content">只有105个字节</param>
        /// <returns>无返回</returns>
        public static void SetE155(byte[] duid, byte[] content, byte toolboxAddress)
        {
            lock (PortLock)
            {

                // This is a void command. Per the doc, a curve write carries 105 bytes, fewer than
                // the 252 values read back.
                ExecProtocol((led) =>
                {
                    led.SetE155(duid, content, toolboxAddress);

                });

            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 读取曲线 E156
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <returns>control收到的数据：返回253个字节 252个参数 + 1个校验</returns>
        public byte[] GetE156(byte[] duid, byte toolboxAddress)
        {
            // This is an instance method. It reads the E156 curve, 253 bytes.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.GetE156(duid, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 设置曲线156
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <param name="content">只有105个字节</param>
        /// <returns>无返回</returns>
        public static void SetE156(byte[] duid, byte[] content, byte toolboxAddress)
        {
            lock (PortLock)
            {

                // This is a void command that writes the E156 curve.
                ExecProtocol((led) =>
                {
                    led.SetE156(duid, content, toolboxAddress);

                });

            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 读取曲线 157
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <returns>control收到的数据：返回253个字节 252个参数 + 1个校验</returns>
        public static byte[] GetE157(byte[] duid, byte toolboxAddress)
        {
            // This is static, unlike the E155 and E156 reads. It reads the E157 curve, 253 bytes.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.GetE157(duid, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 设置曲线157
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <param name="content">只有105个字节</param>
        /// <returns>无返回</returns>
        public static byte[] SetE157(byte[] duid, byte[] content, byte toolboxAddress)
        {
            // Unlike the other curve writes, this returns the reply.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.SetE157(duid, content, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 读取曲线 167
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <returns>control收到的数据：返回253个字节 252个参数 + 1个校验</returns>
        public byte[] GetE167(byte[] duid, byte toolboxAddress)
        {
            // This is an instance method. It reads the E167 curve, 253 bytes.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.GetE167(duid, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 设置曲线167
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <param name="content">只有105个字节</param>
        /// <returns>无返回</returns>
        public static void SetE167(byte[] duid, byte[] content, byte toolboxAddress)
        {
            lock (PortLock)
            {

                // This is a void command that writes the E167 curve.
                ExecProtocol((led) =>
                {
                    led.SetE167(duid, content, toolboxAddress);

                });

            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 读取uv/以太坊下层led的PWM参数“E170”
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <param name="ledChannel">哪一颗64灯 0，1，2，3</param>
        /// <returns>control收到的数据：返回25个字节 24个参数 + 1个校验</returns>
        public static byte[] GetE170(byte[] duid, byte toolboxAddress, byte[] channelNo)
        {
            // The only read that also sends a selector. channelNo picks the LED, 0-3, whose
            // 25-byte PWM block (24 values plus check) is returned.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.GetE170(duid, toolboxAddress, channelNo);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 设置设置uv/以太坊下层led的PWM参数“E170”
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <param name="ledChannel">哪一颗64灯 0，1，2，3</param>
        /// <returns>control收到的数据：返回25个字节 24个参数 + 1个校验</returns>
        public static byte[] SetE170(byte[] duid, byte[] content, byte toolboxAddress)
        {
            // Takes no channel selector. Any channel choice must be carried inside content.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.SetE170(duid, content, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 读取uv/以太坊上层led的PWM参数“E171”
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <param name="ledChannel">哪一颗64灯 0，1，2，3</param>
        /// <returns>control收到的数据：返回25个字节 24个参数 + 1个校验</returns>
        public byte[] GetE171(byte[] duid, byte toolboxAddress)
        {
            // This is an instance method. It returns a 25-byte PWM block.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.GetE171(duid, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 设置设置uv/以太坊下层led的PWM参数“E171”
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <param name="ledChannel">哪一颗64灯 0，1，2，3</param>
        /// <returns>control收到的数据：返回25个字节 24个参数 + 1个校验</returns>
        public static void SetE171(byte[] duid, byte[] content, byte toolboxAddress)
        {
            lock (PortLock)
            {
                
                // This is a void command, so the reply documented above is not returned.
                ExecProtocol((led) =>
                {
                    led.SetE171(duid, content, toolboxAddress);

                });
                
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 读取uv/以太坊下层led的PWM参数“E172”
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <param name="ledChannel">哪一颗64灯 0，1，2，3</param>
        /// <returns>control收到的数据：返回25个字节 24个参数 + 1个校验</returns>
        public byte[] GetE172(byte[] duid, byte toolboxAddress)
        {
            // This is an instance method reading the E172 PWM block.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.GetE172(duid, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 设置设置uv/以太坊下层led的PWM参数“E172”
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <param name="ledChannel">哪一颗64灯 0，1，2，3</param>
        /// <returns>control收到的数据：返回25个字节 24个参数 + 1个校验</returns>
        public static void SetE172(byte[] duid, byte[] content, byte toolboxAddress)
        {
            lock (PortLock)
            {
                // This is a void command writing the E172 PWM block.
                ExecProtocol((led) =>
                {
                    led.SetE172(duid, content, toolboxAddress);

                });
                
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 读取uv/以太坊下层led的PWM参数“E173”
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <param name="ledChannel">哪一颗64灯 0，1，2，3</param>
        /// <returns>control收到的数据：返回25个字节 24个参数 + 1个校验</returns>
        public byte[] GetE173(byte[] duid, byte toolboxAddress)
        {
            // This is an instance method reading the E173 PWM block.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.GetE173(duid, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 设置设置uv/以太坊下层led的PWM参数“E173”
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <param name="ledChannel">哪一颗64灯 0，1，2，3</param>
        /// <returns>control收到的数据：返回25个字节 24个参数 + 1个校验</returns>
        public static void SetE173(byte[] duid, byte[] content, byte toolboxAddress)
        {
            lock (PortLock)
            {
                
                // This is a void command writing the E173 PWM block.
                ExecProtocol((led) =>
                {
                    led.SetE173(duid, content, toolboxAddress);

                });
                
            }
        }


        /// <summary>
        /// control下放广播数据给工具箱 读取dmx通道激活
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <returns>control收到的数据：返回0.1</returns>
        public static byte[] GetEE0A(byte[] duid, byte toolboxAddress)
        {
            // Reads the DMX channel activation flag.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.GetEE0A(duid, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// control下放广播数据给工具箱 读取dmx通道激活
        /// </summary>
        /// <param name="duid">灯的RDM  UID</param>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <returns>control收到的数据：返回0/1</returns>
        public static byte[] SetEE0A(byte[] duid, byte[] content, byte toolboxAddress)
        {
            // Writes the DMX channel activation. The reply is 0 or 1.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    ret = led.SetEE0A(duid, content, toolboxAddress);

                });
                return ret;
            }
        }

        /// <summary>
        /// 改变RDM指令超时时间
        /// </summary>
        /// <param name="toolboxAddress">灯的工具箱地址</param>
        /// <param content="content">时间数据 ff ff 个位数 B0+B1</param>
        /// <returns>control收到的数据：返回0/1</returns>
        public static byte[] ChangeRDMTimeout(byte toolboxAddress, byte[] content)
        {
            // Changes the RDM timeout on the toolbox itself and needs no fixture UID. The argument
            // order is reversed relative to the other commands.
            lock (PortLock)
            {
                byte[] ret = null;
                ExecProtocol((led) =>
                {
                    // Note the argument order here: the address comes first, then the content.
                    ret = led.SetRDMTimeOut(toolboxAddress, content);

                });
                return ret;
            }
        }

        /// <summary>
        /// Builds a new, already open port for a single command from the port name held in
        /// ComHelp.ComName. Changing that name only takes effect on the next command, because
        /// nothing here keeps a port open between calls.
        /// </summary>
        static ByteCommunicationWrapper CreateCommunication()
        {
            // At 256000 baud with 8 data bits, 1 stop bit and the default start bit, each byte
            // takes 10 bits on the wire. That gives about 25600 bytes per second. A 253-byte curve
            // reply (252 values plus 1 check byte) arrives in roughly 10 ms. Both the reply and a
            // 105-byte curve write fit well inside the 8192-byte buffers.
            SerialPort serialPort = new SerialPort()
            {
                PortName = ComHelp.ComName,
                BaudRate = 256000,
                DataBits = 8,
                StopBits = StopBits.One,
                ReadBufferSize = 8192,
                WriteBufferSize = 8192,
            };
            // Both read and write give up after 2000 ms. A fixture or toolbox that does not answer
            // makes the command throw a timeout instead of hanging. Because the lock is held for
            // that whole time, every other command waits too. A timeout on one command can
            // therefore delay the next one by up to about 2 s.
            serialPort.WriteTimeout = serialPort.ReadTimeout = 2000;
            serialPort.Open();
            // Clears anything left in the driver buffers before the first request. Stray bytes
            // from an earlier command, or noise received while the port was closed, would
            // otherwise be read as the start of this command's reply.
            serialPort.DiscardInBuffer();
            serialPort.DiscardOutBuffer();
            // The port is handed to the serial-port byte channel, and disposing the returned
            // wrapper in ExecProtocol is what closes it again. The port name is used as the
            // wrapper's title so log lines show which COM port a command used.
            var raw = new ByteCommunicationBySerialPort(serialPort, true);
            return new ByteCommunicationWrapper(raw) { Title = serialPort.PortName };
        }

        /// <summary>
        /// Each command gets its own protocol object bound to that command's own connection. A
        /// protocol object must not be kept and reused after ExecProtocol returns, because its
        /// connection is disposed by then.
        /// </summary>
        static ToolboxProtocolImplement CreateProtocolImplement(ByteCommunicationWrapper communication)
        {
            var led = new ToolboxProtocolImplement()
            {
                Communication = communication
            };
            return led;
        }


        /// <summary>
        /// Runs one request on a freshly opened port and always closes the port afterwards, whether
        /// the handler returns or throws. No connection outlives one command, so nothing is shared
        /// or cached between commands, and each command pays the cost of opening the port. The
        /// caller must already hold PortLock. This method does not lock, and calling it from
        /// two threads at once would race for the port.
        /// </summary>
        static void ExecProtocol(Action<ToolboxProtocolImplement> handler)
        {
            ByteCommunicationWrapper communication = null;
            // Opening the port is kept in its own try so that a failure there, such as a missing
            // or busy port, is rethrown to the caller before any handler runs. The caller sees the
            // original exception from SerialPort.Open.
            try
            {
                communication = CreateCommunication();
            }
            catch (Exception)
            {
                DisposeUtils.Dispose(communication);
                // A bare throw rethrows with the original stack trace, so the caller can tell
                // which step of opening the port failed.
                throw;
            }
            // The handler's result is captured by the caller's lambda, not returned from here. If
            // the handler throws, the exception passes through and the caller's ret is never
            // returned.
            try
            {
                handler(CreateProtocolImplement(communication));
            }
            finally
            {
                // Runs on every path after the handler, so the port is released before the lock in
                // the calling method is let go. The next queued command can then open the port
                // without finding it still held.
                DisposeUtils.Dispose(communication);
            }
        }

       

    }
}
