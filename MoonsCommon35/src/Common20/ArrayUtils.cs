namespace Moons.Common20
{
    public static class ArrayUtils
    {
        /// <summary>
        /// True when both are null, or both hold the same bytes in the same order.
        /// </summary>
        public static bool Equal(byte[] left, byte[] right)
        {
            if (left == null || right == null)
            {
                return left == right;
            }
            if (left.Length != right.Length)
            {
                return false;
            }
            for (int i = 0; i < left.Length; i++)
            {
                if (left[i] != right[i])
                {
                    return false;
                }
            }
            return true;
        }
    }
}
