using Moons.Log;

namespace Moons.Common20
{
    public static class EnvironmentUtils
    {
        /// <summary>
        /// The logger that TraceUtils writes to; nothing is logged while it is null.
        /// </summary>
        public static Logger Logger { get; set; }
    }
}
