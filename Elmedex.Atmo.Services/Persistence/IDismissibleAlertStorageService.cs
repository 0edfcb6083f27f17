using System;
using Elmedex.Atmo.Domain.Enums;

namespace Elmedex.Atmo.Services.Persistence
{
    /// <summary>
    /// An interface describes an <see cref="IDismissibleAlertStorageService"/>.
    /// </summary>
    public interface IDismissibleAlertStorageService
    {
        /// <summary>
        /// Determines whether to display an alert to a particular <see cref="atmoUnitId"/>.
        /// </summary>
        /// <param name="atmoUnitId">The associated <see cref="AtmoUnit"/> id.</param>
        /// <param name="alertType">The <see cref="AlertType"/>.</param> 
        /// <param name="alertFrequency">The <see cref="TimeSpan"/> before displaying the often you should this. Leave blank for 24 hours.</param> 
        /// <returns></returns>
        bool ShouldDisplayAlert(Guid atmoUnitId, AlertType alertType, TimeSpan alertFrequency = default(TimeSpan));

	    /// <summary>
	    /// Determines whether to display an alert to a particular <see cref="emSerialNumber"/>.
	    /// </summary>
	    /// <param name="emSerialNumber">Pillar serial number.</param>
	    /// <param name="alertType">The <see cref="AlertType"/>.</param> 
	    /// <param name="alertFrequency">The <see cref="TimeSpan"/> before displaying the often you should this. Leave blank for 24 hours.</param> 
	    /// <returns></returns>
	    bool ShouldDisplayAlert(string emSerialNumber, AlertType alertType, TimeSpan alertFrequency = default(TimeSpan));

	    /// <summary>
        /// Determines whether to dispaly an alert not tied to a particular device.
        /// </summary>
        /// <param name="alertType">The <see cref="AlertType"/>.</param> 
        /// <param name="alertFrequency">The <see cref="TimeSpan"/> before displaying the often you should this. Leave blank for 24 hours.</param> 
        /// <returns></returns>
        bool ShouldDisplayAlert(AlertType alertType, TimeSpan alertFrequency = default(TimeSpan));

        /// <summary>
        /// Call this after you display the alert to the user in the <see cref="atmoUnitId"/>.
        /// </summary>
        /// <param name="atmoUnitId">The associated <see cref="AtmoUnit"/> id.</param>
        /// <param name="alertType">The <see cref="AlertType"/>.</param> 
        void DidDisplayAlert(Guid atmoUnitId, AlertType alertType);

	    /// <summary>
	    /// Call this after you display the alert to the user in the <see cref="emSerialNumber"/>.
	    /// </summary>
	    /// <param name="emSerialNumber">Pillar serial number.</param>
	    /// <param name="alertType">The <see cref="AlertType"/>.</param>
	    void DidDisplayAlert(string emSerialNumber, AlertType alertType);

	    /// <summary>
        /// Call this after you display an alert not tied to a particular device.
        /// </summary>
        /// <param name="alertType">The <see cref="AlertType"/>.</param> 
        void DidDisplayAlert(AlertType alertType);

        /// <summary>
        /// Resets all the alert types or one alert types to let you show the alert immediately again.
        /// </summary>
        /// <param name="alertType">If supplied the <see cref="alertType"/>, all alert types will clear.</param>
        /// <param name="dateTime">Optional time to set the previously displayed time to. Useful for pushing back for instance.</param>
        void ResetAlerts(AlertType alertType, DateTime? dateTime = null);

	    /// <summary>
	    /// Resets all the alert types or one alert types to let you show the alert immediately again.
	    /// </summary>
	    /// <param name="emSerialNumber">Pillar serial number.</param>
	    /// <param name="alertType">If supplied the <see cref="alertType"/>, all alert types will clear.</param>
	    /// <param name="dateTime">Optional time to set the previously displayed time to. Useful for pushing back for instance.</param>
	    void ResetAlerts(string emSerialNumber, AlertType alertType, DateTime? dateTime = null);
	}
}
