/*
 * Declares leveled logging from Debug to Fatal; every level takes either a plain message or a
 * format string with arguments.
 */
namespace Elmedex.ConEx.Services.Logging
{
    using System;

    public interface ILogger
    {
        void Info(string message);
        void Info(string format, params object[] args);

        void Debug(string message);
        void Debug(string format, params object[] args);

        void Warn(string message);
        void Warn(string format, params object[] args);

        void Error(string message);
        void Error(string format, params object[] args);
        /// <summary>
        /// Error and Fatal also accept an exception, on its own or with a message or format, so a
        /// caught exception can be logged without first building text.
        /// </summary>
        void Error(Exception exception);
        void Error(Exception exception, string message);
        void Error(Exception exception, string format, params object[] args);

        void Fatal(string message);
        void Fatal(string format, params object[] args);
        void Fatal(Exception exception);
        void Fatal(Exception exception, string message);
        void Fatal(Exception exception, string format, params object[] args);
    }
}
