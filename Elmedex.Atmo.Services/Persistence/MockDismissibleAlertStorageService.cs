using System;
using System.Collections.Generic;
using Elmedex.Atmo.Domain.Enums;

namespace Elmedex.Atmo.Services.Persistence
{
    public class MockDismissibleAlertStorageService : IDismissibleAlertStorageService
    {
        /// <summary>
        /// Static, so values set through any instance persist for all instances until they are
        /// overwritten.
        /// </summary>
        private static IDictionary<AlertType, bool> Map { get; set; } = new Dictionary<AlertType, bool>
        {
            {AlertType.VoiceChannelAvailable_Alexa, false}
        };

        public static void SetShouldDisplayAlert(AlertType alertType, bool shouldDisplayAlert)
        {
            if (Map.ContainsKey(alertType))
            {
                Map[alertType] = shouldDisplayAlert;
                return;
            }

            Map.Add(alertType, shouldDisplayAlert);
        }

        public void DidDisplayAlert(Guid atmoUnitId, AlertType alertType)
        {
            Map[alertType] = false;
        }

        public void DidDisplayAlert(string emSerialNumber, AlertType alertType)
        {
            Map[alertType] = false;
        }

        public void DidDisplayAlert(AlertType alertType)
        {
            Map[alertType] = false;
        }

        /// <summary>
        /// Resets do nothing, so a type stays suppressed after a display until
        /// SetShouldDisplayAlert changes it.
        /// </summary>
        public void ResetAlerts(AlertType alertType, DateTime? dateTime = null)
        {
            
        }

        public void ResetAlerts(string emSerialNumber, AlertType alertType, DateTime? dateTime = null)
        {
            
        }

        public bool ShouldDisplayAlert(Guid atmoUnitId, AlertType alertType, TimeSpan alertFrequency)
        {
            return ShouldDisplayAlert(alertType);
        }

        public bool ShouldDisplayAlert(string emSerialNumber, AlertType alertType, TimeSpan alertFrequency)
        {
            return ShouldDisplayAlert(alertType);
        }

        public bool ShouldDisplayAlert(AlertType alertType, TimeSpan alertFrequency)
        {
            return ShouldDisplayAlert(alertType);
        }

        private bool ShouldDisplayAlert(AlertType alertType)
        {
            if (Map.TryGetValue(alertType, out var shouldDisplayAlert))
            {
                return shouldDisplayAlert;
            }

            return true;
        }
    }
}
