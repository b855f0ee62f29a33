using System;

namespace Moons.Common20
{
    public static class StringUtils
    {
        /// <summary>
        /// Bytes as hex pairs separated by spaces, for example "55 02 00".
        /// </summary>
        public static string ToHex(byte[] bytes)
        {
            if (bytes == null)
            {
                return string.Empty;
            }
            return BitConverter.ToString(bytes).Replace('-', ' ');
        }
    }
}
