/*
 * Writes one line per call through System.Diagnostics.Trace, so the output goes to whatever trace
 * listeners are configured.
 */
using System;
using System.Diagnostics;

namespace Brisalin.LANLEVO.PRD.Basics.Library
{
    /// <summary>
    /// 日志优先级
    /// </summary>
    public enum LogPriority
    {
        Low,
        Normal,
        High
    }

    /// <summary>
    /// 日志输出
    /// </summary>
    public static class OutputLog
    {
        /// <summary>
        /// 输出跟踪日志
        /// </summary>
        public static void Trace(LogPriority priority, string source, string step, string message)
        {
            // The line holds the local time, the priority name (for example "[High]"), then the
            // source, step and message.
            System.Diagnostics.Trace.WriteLine(string.Format("{0:yyyy-MM-dd HH:mm:ss} [{1}] {2} {3}: {4}",
                DateTime.Now, priority, source, step, message));
        }
    }
}
