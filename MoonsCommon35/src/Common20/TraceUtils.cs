/*
 * Routes info and error messages to the shared EnvironmentUtils.Logger and drops them silently
 * while no logger is set, so callers need not check first.
 */
using System;

namespace Moons.Common20
{
    public static class TraceUtils
    {
        public static void Info(string message)
        {
            if (EnvironmentUtils.Logger != null)
            {
                EnvironmentUtils.Logger.Info(message);
            }
        }

        public static void Error(string message, Exception ex)
        {
            if (EnvironmentUtils.Logger != null)
            {
                EnvironmentUtils.Logger.Error(message, ex);
            }
        }
    }
}
