/*
 * Implements the logger's five level writers by printing each message to standard output after its
 * bracketed level, so Error("disk full") prints "[Error] disk full".
 */
namespace Elmedex.ConEx.Services.Client.AppCenter.Logging
{
    public class AppCenterConsoleLogger: AppCenterBaseLogger
    {
        public override void Debug(string message)
        {
            // A null message prints only the prefix, because string concatenation treats null as
            // empty.
            System.Console.WriteLine("[Debug] " + message);
        }

        public override void Error(string message)
        {
            System.Console.WriteLine("[Error] " + message);
        }

        public override void Info(string message)
        {
            System.Console.WriteLine("[Info] " + message);
        }

        public override void Warn(string message)
        {
            System.Console.WriteLine("[Warn] " + message);
        }

        public override void Fatal(string message)
        {
            System.Console.WriteLine("[Fatal] " + message);
        }
    }
}
