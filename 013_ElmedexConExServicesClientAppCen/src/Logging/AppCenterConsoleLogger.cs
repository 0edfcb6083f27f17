namespace Elmedex.ConEx.Services.Client.AppCenter.Logging
{
    public class AppCenterConsoleLogger: AppCenterBaseLogger
    {
        public override void Debug(string message)
        {
        }

        public override void Error(string message)
        {
        }

        public override void Info(string message)
        {
        }

        public override void Warn(string message)
        {
        }

        public override void Fatal(string message)
        {
        }
    }
}
