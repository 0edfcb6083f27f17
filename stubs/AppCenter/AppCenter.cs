// Stands in for Microsoft.AppCenter.AppCenter (package Microsoft.AppCenter): starting the services
// and the user id. Nothing is sent anywhere; what the services are handed goes to the console log.
using System;
using System.Collections.Generic;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        private static readonly object Lock = new object();
        private static readonly HashSet<Type> StartedServices = new HashSet<Type>();

        internal static string UserId { get; private set; }

        public static void Start(string appSecret, params Type[] services)
        {
            if (string.IsNullOrEmpty(appSecret))
            {
                AppCenterLog.Write("Error", "App secret is not set; no service started.");
                return;
            }

            lock (Lock)
            {
                foreach (var service in services ?? Array.Empty<Type>())
                {
                    if (StartedServices.Add(service))
                        AppCenterLog.Write("Info", $"{service.Name} service started.");
                }
            }
        }

        public static void SetUserId(string userId)
        {
            UserId = userId;
        }

        internal static bool IsStarted(Type service)
        {
            lock (Lock)
            {
                return StartedServices.Contains(service);
            }
        }
    }

    internal static class AppCenterLog
    {
        internal static void Write(string level, string message)
        {
            Console.WriteLine($"[AppCenter] {level}: {message}");
        }

        internal static string Format(IDictionary<string, string> properties)
        {
            if (properties == null || properties.Count == 0)
                return string.Empty;

            var pairs = new List<string>();
            foreach (var pair in properties)
                pairs.Add($"{pair.Key}={pair.Value}");

            return " {" + string.Join(", ", pairs) + "}";
        }
    }
}
