/*
 * Models a saved outdoor location for a party: its coordinates, a favorite flag, a placeholder
 * name and a nickname, the last time it was viewed, its list position, and a linked unit's id and
 * serial number. Each property keeps its value in a private field and writes through the
 * SetProperty method inherited from Attachable instead of assigning directly, so every setter
 * shares whatever that method does. The class also implements IEntity.
 */
using System;
using Elmedex.ConEx.Domain.Models;
using Elmedex.ConEx.Domain.Persistence;

namespace Elmedex.Atmo.Domain.Models.AirQuality.Outdoor
{
    public class SavedLocationInfo : Attachable, IEntity
    {
        #region Instance Fields
        /// <summary>
        /// Until a setter runs, the Guid fields are Guid.Empty, _lastViewedDate is
        /// DateTime.MinValue and the strings are null.
        /// </summary>
        private Guid _id;
        private string _partyId;
        private double _latitude;
        private double _longitude;
        private bool _isFavorite;
        private string _placeHolderName;
        private string _nickname;
        private DateTime _lastViewedDate;
        private int _listIndex;
        private Guid _atmoUnitId;
        private string _atmoSerialNumber;
        #endregion

        #region Instance Properties
        public Guid Id
        {
            get => _id;
            // Passing the field by ref lets SetProperty assign the field itself.
            set => SetProperty(ref _id, value);
        }
        public string PartyId
        {
            get => _partyId;
            set => SetProperty(ref _partyId, value);
        }
        public double Latitude
        {
            get => _latitude;
            set => SetProperty(ref _latitude, value);
        }
        public double Longitude
        {
            get => _longitude;
            set => SetProperty(ref _longitude, value);
        }
        public bool IsFavorite
        {
            get => _isFavorite;
            set => SetProperty(ref _isFavorite, value);
        }
        public string PlaceHolderName
        {
            get => _placeHolderName;
            set => SetProperty(ref _placeHolderName, value);
        }
        public string Nickname
        {
            get => _nickname;
            set => SetProperty(ref _nickname, value);
        }
        public DateTime LastViewedDate
        {
            get => _lastViewedDate;
            set => SetProperty(ref _lastViewedDate, value);
        }
        /// <summary>
        /// ListIndex is a plain int; nothing here keeps it unique or in range.
        /// </summary>
        public int ListIndex
        {
            get => _listIndex;
            set => SetProperty(ref _listIndex, value);
        }
        public Guid AtmoUnitId
        {
            get => _atmoUnitId;
            set => SetProperty(ref _atmoUnitId, value);
        }
        public string AtmoSerialNumber
        {
            get => _atmoSerialNumber;
            set => SetProperty(ref _atmoSerialNumber, value);
        }
        #endregion
    }
}
