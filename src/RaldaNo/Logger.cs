/*
 * Defines the three-call logging surface the library writes to, and an implementation that sends
 * errors, warnings and debug lines to the process's trace listeners, each at its own trace level.
 */
using System;
using System.Diagnostics;

namespace RaldaNo.Logger
{
    public interface ILogWrapper
    {
        void Error(string message, Exception exception);
        void WarnFormat(string format, params object[] args);
        void DebugFormat(string format, params object[] args);
    }

    /// <summary>
    /// Hands out loggers that write through System.Diagnostics.Trace, each line naming the type
    /// that logs.
    /// </summary>
    public static class LogWrapperManager
    {
        /// <summary>
        /// A given name replaces the type's full name, so type is read only when name is null. Each
        /// call builds a new wrapper.
        /// </summary>
        public static ILogWrapper GetLogWrapper(Type type, string name = null) => new TraceLogWrapper(name ?? type.FullName);

        class TraceLogWrapper : ILogWrapper
        {
            readonly string m_Name;

            public TraceLogWrapper(string name) { m_Name = name; }

            public void Error(string message, Exception exception) => Trace.TraceError("{0}: {1} {2}", m_Name, message, exception);

            public void WarnFormat(string format, params object[] args) => Trace.TraceWarning(m_Name + ": " + string.Format(format, args));

            public void DebugFormat(string format, params object[] args) => Trace.WriteLine(m_Name + ": " + string.Format(format, args), "Debug");
        }
    }
}
