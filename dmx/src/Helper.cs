using System;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace dmx
{
    public class ComHelp
    {
        /// <summary>
        /// 配置文件串口名称的节点
        /// </summary>
        public const string SectionName = "appSettings";

        /// <summary>
        /// 配置文件的key
        /// </summary>
        public const string Key = "ComName";

        /// <summary>
        /// 获取串口名称
        /// </summary>
        public static string ComName
        {
            // Each read and each write creates a new Configure, so nothing is cached here.
            get
            {
                var configure = new Configure();
                return configure.GetPortConfig();
            }
            set
            {
                var configure = new Configure();
                configure.SavePortConfig(value);
            }
        }

        /// <summary>
        /// 设置线程地域性
        /// </summary>
        /// <param name="curThread"></param>
        public static void SetThreadCulture(Thread curThread)
        {
            if (curThread == null)
            {
                throw new Exception("thread null");
            }

            // Using the invariant culture makes number parsing and formatting, such as the fade
            // times in the CSV files, independent of the machine's regional settings.
            curThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
            curThread.CurrentUICulture = System.Globalization.CultureInfo.InvariantCulture;
        }
    }

    public class Helper
    {
        #region 正整数验证与带单位输入框验证

        /// <summary>
        /// 正整数
        /// </summary>
        public const string NumberExp = @"^\+?[0-9][0-9]*$";

        /// <summary>
        /// 带s秒的正整数
        /// </summary>
        public const string NumberTerExp = @"^\d+ ?s$";

        /// <summary>
        /// 验证正整数
        /// </summary>
        /// <param name="notEmpty">是否为空</param>
        /// <param name="isnumber">是否为数字</param>
        /// <param name="min">最小值</param>
        /// <param name="max">最大值</param>
        /// <param name="value">检验的数值</param>
        /// <returns></returns>
        public static bool ValidateNumber(bool notEmpty, bool isnumber, int min, int max, string value)
        {
            if (notEmpty) //不能为空
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    return false;
                }
            }

            if (isnumber) //是正整数
            {
                var isMatch = Regex.Match(value, NumberExp);
                if (isMatch.Success == false)
                {
                    return false;
                }
            }

            // The range is checked only when max > min. Passing max <= min, for example 0 and 0,
            // turns the range check off.
            if (max > min)
            {
                int num;
                if (!int.TryParse(value, out num) || num < min || num > max)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 验证带s秒的正整数 
        /// </summary>
        /// <param name="notEmpty">是否为空</param>
        /// <param name="isnumber">是否为带秒数输入框</param>
        /// <param name="min">最小值</param>
        /// <param name="max">最大值</param>
        /// <param name="value">检验的数值</param>
        /// <returns></returns>
        public static bool ValidateNumberWithUnit(bool notEmpty, bool isnumber, int min, int max, string value)
        {
            if (notEmpty) //不能为空
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    return false;
                }
            }

            if (isnumber) //是带s秒的输入框
            {
                var isMatch = Regex.Match(value, NumberTerExp);

                if (isMatch.Success == false)
                {
                    return false;
                }

                // After the pattern match, stripping every non-digit leaves only the number. For
                // example, "15 s" becomes "15".
                var repValue = Regex.Replace(value, @"[^\d]*", "");

                int num;

                // Unlike ValidateNumber, the range here is always checked whenever isnumber is
                // true, even when max <= min. A number too long for an int is out of range.
                if (!int.TryParse(repValue, out num) || num > max || num < min)
                {
                    return false;
                }
            }

            return true;
        }

        #endregion
    }
}
