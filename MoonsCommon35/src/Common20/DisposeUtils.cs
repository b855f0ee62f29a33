using System;

namespace Moons.Common20
{
    public static class DisposeUtils
    {
        /// <summary>
        /// Disposes the object when it is not null.
        /// </summary>
        public static void Dispose(IDisposable disposable)
        {
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }
    }
}
