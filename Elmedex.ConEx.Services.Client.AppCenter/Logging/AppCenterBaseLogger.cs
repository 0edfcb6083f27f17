/*
 * Supplies the formatting and exception overloads of a logger and leaves the five single-string
 * level writers for subclasses. Each format overload runs string.Format and passes the result to
 * the matching abstract writer. The Error and Fatal overloads that take only an exception write
 * its text. They also report it to App Center Crashes, with a Category property naming the level.
 * The overloads that also take a message only write text and send nothing to Crashes.
 */
using Elmedex.ConEx.Services.Logging;
using Microsoft.AppCenter.Crashes;
using System;
using System.Collections.Generic;

namespace Elmedex.ConEx.Services.Client.AppCenter.Logging
{
    public abstract class AppCenterBaseLogger : ILogger
    {
        public void Info(string format, params object[] args)
        {
            // string.Format throws FormatException when a placeholder such as {1} has no matching
            // argument.
            this.Info(string.Format(format, args));
        }

        public abstract void Info(string message);

        public void Debug(string format, params object[] args)
        {
            this.Debug(string.Format(format, args));
        }

        public abstract void Debug(string message);

        public void Warn(string format, params object[] args)
        {
            this.Warn(string.Format(format, args));
        }

        public abstract void Warn(string message);

        public void Error(string format, params object[] args)
        {
            this.Error(string.Format(format, args));
        }

        public void Error(Exception exception)
        {
            // A null exception throws here, before anything is written or tracked.
            this.Error(exception.ToString());
            var properties = new Dictionary<string, string>
                        {
                            { "Category", "Error" }
                        };

            Crashes.TrackError(exception, properties);
        }
        public void Error(Exception exception, string message)
        {
            // For example, "Save failed: " is followed by the exception's full ToString output,
            // including its type and stack trace.
            this.Error($"{message}: {exception}");
        }

        public void Error(Exception exception, string format, params object[] args)
        {
            this.Error(exception, string.Format(format, args));
        }

        public abstract void Error(string message);

        public void Fatal(string format, params object[] args)
        {
            this.Fatal(string.Format(format, args));
        }

        public void Fatal(Exception exception)
        {
            this.Fatal(exception.ToString());
            var properties = new Dictionary<string, string>
                        {
                            { "Category", "Fatal" }
                        };

            Crashes.TrackError(exception, properties);
        }

        public void Fatal(Exception exception, string message)
        {
            this.Fatal($"{message}: {exception}");
        }

        public void Fatal(Exception exception, string format, params object[] args)
        {
            this.Fatal(exception, string.Format(format, args));
        }

        public abstract void Fatal(string message);
    }
}
