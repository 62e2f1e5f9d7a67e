using System;
using System.Diagnostics;

namespace BrilaVio.Utilities.ErrorLogUtils
{
    /// <summary>
    /// Records errors that the caller handles and does not rethrow.
    /// </summary>
    public static class ErrorLogger
    {
        /// <summary>
        /// Writes the exception to the trace listeners.
        /// </summary>
        public static void LogError(Exception ex)
        {
            Trace.TraceError(ex.ToString());
        }
    }
}
