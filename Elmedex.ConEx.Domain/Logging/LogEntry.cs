/*
 * Persistable log record holding a level, an optional message and, when built from an exception,
 * that exception's type name, message and stack trace as plain strings. No constructor sets Date,
 * so callers must assign it.
 */
using Elmedex.ConEx.Domain.Persistence;
using System;

namespace Elmedex.ConEx.Domain.Logging
{
    public class LogEntry : IEntity
    {
        public LogEntry()
        {
        }

        public LogEntry(LogLevel type, string message)
        {
            LogLevel = type;
            Message = message;
        }

        public LogEntry(LogLevel type, Exception ex)
        {
            LogLevel = type;
            // Only the short type name is kept, without its namespace, and inner exceptions are
            // not recorded; a null ex throws NullReferenceException here.
            ExceptionType = ex.GetType().Name;
            ExceptionMessage = ex.Message;
            StackTrace = ex.StackTrace;
        }

        public LogEntry(LogLevel type, string message, Exception ex)
            : this(type, ex)
        {
            Message = message;
        }

        public Guid Id { get; set; }

        public DateTime Date { get; set; }
        public LogLevel LogLevel { get; set; }
        public string Message { get; set; }
        public string ExceptionType { get; set; }
        public string ExceptionMessage { get; set; }
        public string StackTrace { get; set; }
    }
}
