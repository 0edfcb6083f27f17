/*
 * Records when alerts were shown so they can be held back until a given interval has passed. Each
 * display saves a DismissibleAlert row with the unit id, the alert type, the current party from
 * the shared context and the UTC time, and alerts with no unit use Guid.Empty as the unit id.
 * ShouldDisplayAlert finds the newest row for the same unit, type and party and compares its age
 * with the frequency. ResetAlerts deletes matching rows so the alert can be shown again. The
 * serial-number overloads look up the unit through the stored-units service first and do nothing,
 * or return false, when no unit matches.
 */
using System;
using System.Linq;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Models.Alerts;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.Atmo.Services.Things;
using Elmedex.ConEx.Domain;
using Elmedex.ConEx.Services.Persistence;

namespace Elmedex.Atmo.Services.Persistence
{
    public class DismissibleAlertStorageService : IDismissibleAlertStorageService
    {
        private readonly ISession _session;
        private readonly BaseContext _context;
        private readonly IStoredAtmoUnitsService _storedAtmoUnitsService;

        public DismissibleAlertStorageService(ISession session, BaseContext context, IStoredAtmoUnitsService storedAtmoUnitsService)
        {
            _session = session;
            _context = context;
            _storedAtmoUnitsService = storedAtmoUnitsService;
        }

        public void DidDisplayAlert(Guid atmoUnitId, AlertType alertType)
        {
            _DidDisplayAlert(atmoUnitId, alertType);
        }

        public void DidDisplayAlert(string emSerialNumber, AlertType alertType)
        {
            var atmoUnit = _storedAtmoUnitsService.FindUnit(emSerialNumber);
            // An unknown serial number is ignored, so no record is written.
            if (atmoUnit == null)
            {
                return;
            }

            _DidDisplayAlert(atmoUnit.Id, alertType);
        }

        public void DidDisplayAlert(AlertType alertType)
        {
            // Guid.Empty marks an alert tied to no unit; ShouldDisplayAlert(AlertType, TimeSpan)
            // queries the same key.
            _DidDisplayAlert(Guid.Empty, alertType);
        }

        public void ResetAlerts(AlertType alertType, DateTime? dateTime = null)
        {
            // Matches this type and party for every unit, including the Guid.Empty rows. When
            // dateTime is given, only rows shown at or before it go; for example, a dateTime of
            // 10:00 deletes a row shown at 09:30 and keeps one shown at 10:15.
            var dismissibleAlerts = _session.Query<DismissibleAlert>().Where(x => x.Type == alertType && x.PartyId == _context.PartyId && (!dateTime.HasValue || x.DateShown <= dateTime.Value));
            if (dismissibleAlerts == null)
                return;
            foreach (DismissibleAlert dismissibleAlert in dismissibleAlerts)
            {
                // Rows are deleted one at a time by id.
                _session.Delete<DismissibleAlert>(dismissibleAlert.Id);
            }

        }

        public void ResetAlerts(string emSerialNumber, AlertType alertType, DateTime? dateTime = null)
        {
            var atmoUnit = _storedAtmoUnitsService.FindUnit(emSerialNumber);
            if (atmoUnit == null)
                return;
            // Same as the type-wide reset, but limited to the one resolved unit.
            var dismissibleAlerts = _session.Query<DismissibleAlert>().Where(x => x.Type == alertType && x.PartyId == _context.PartyId &&  x.AtmoUnitId == atmoUnit.Id && (!dateTime.HasValue || x.DateShown <= dateTime.Value));
            if (dismissibleAlerts == null)
                return;
            foreach (DismissibleAlert dismissibleAlert in dismissibleAlerts)
            {
                _session.Delete<DismissibleAlert>(dismissibleAlert.Id);
            }
        }

        public bool ShouldDisplayAlert(Guid atmoUnitId, AlertType alertType, TimeSpan alertFrequency)
        {
            // When Get yields null, the helper below returns false.
            var atmoUnit = _session.Get<AtmoUnit>(atmoUnitId);
            return _ShouldDisplayAlert(atmoUnit, alertType, alertFrequency);
        }

        public bool ShouldDisplayAlert(string emSerialNumber, AlertType alertType, TimeSpan alertFrequency)
        {
            var atmoUnit = _storedAtmoUnitsService.FindUnit(emSerialNumber);
            return _ShouldDisplayAlert(atmoUnit, alertType, alertFrequency);
        }

        public bool ShouldDisplayAlert(AlertType alertType, TimeSpan alertFrequency)
        {
            // Calls the Guid overload directly, so the null-unit check is skipped and an alert
            // never shown before returns true.
            return _ShouldDisplayAlert(Guid.Empty, alertType, alertFrequency);
        }


        private bool _ShouldDisplayAlert(AtmoUnit atmoUnit, AlertType alertType, TimeSpan alertFrequency)
        {
            // A missing unit means the alert is not shown, whereas a missing history row means it
            // is.
            if (atmoUnit == null)
            {
                return false;
            }

            return _ShouldDisplayAlert(atmoUnit.Id, alertType, alertFrequency);
        }


        private bool _ShouldDisplayAlert(Guid atmoUnitId, AlertType alertType, TimeSpan alertFrequency)
        {
            var currentDate = DateTime.UtcNow;

            // Only the newest matching row counts; older rows for the same key do not change the
            // result.
            var mostRecentAlert = _session.Query<DismissibleAlert>()
                .Where(x => x.AtmoUnitId == atmoUnitId && x.Type == alertType && x.PartyId == _context.PartyId)
                .OrderByDescending(x => x.DateShown)
                .FirstOrDefault();

            if (mostRecentAlert == null)
            {
                return true;
            }

            // A zero frequency means show once: any earlier record suppresses the alert until it
            // is reset.
            if (alertFrequency == default(TimeSpan))
            {
                return false;
            }

            // The comparison is strict: with a one-day frequency, an alert shown at 08:00
            // yesterday (UTC) shows again only after 08:00 today, not at exactly 24 hours.
            return currentDate - mostRecentAlert.DateShown > alertFrequency;
        }

        private void _DidDisplayAlert(Guid atmoUnitId, AlertType alertType)
        {
            // PartyId is read from the shared context at save time, so rows saved under one party
            // never match another party's queries.
            _session.Save(new DismissibleAlert
            {
                AtmoUnitId = atmoUnitId,
                DateShown = DateTime.UtcNow,
                Type = alertType,
                PartyId = _context.PartyId
            });
        }
    }
}
