/*
 * Holds the index entry of one measurement or dataset on top of the base entry data, adding its
 * count of subindices, the device serial number, a comment and the voice and GPS flags. The
 * constructor turns null texts into empty strings and the Try setters refuse null, so the two text
 * fields never hold null once the object is built. A refused value leaves the field as it was and
 * puts a localized message in LastError, while SetNumberSubindices throws instead. Equals compares
 * every field, and Clone returns a field-by-field copy.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer
{
    /// <summary>
    /// Index information of a measurement or dataset: entry data, number of subindices, serial
    /// number of the device, comment and the voice and GPS flags.
    /// </summary>
    [Serializable]
    public class MeasurementInfoAlritra : InfoBase, IMeasurementInfoInternal
    {
        private int _numberSubindices;
        private string _deviceSerialNumber;
        private string _comment;
        private bool _voiceCommentAvailable;
        private bool _gpsDataAvailable;

        public MeasurementInfoAlritra(IndexInfoAlritra info, int numberSubindices, string deviceSerialNumber,
            MeasurementTypeAlritra type, StoringMode storingMode, DateTime storingDate, string comment)
            : base(info, type, storingMode, storingDate)
        {
            _numberSubindices = numberSubindices;
            // A null serial number or comment becomes an empty string, so Equals and callers can
            // compare these texts directly.
            _deviceSerialNumber = deviceSerialNumber ?? string.Empty;
            _comment = comment ?? string.Empty;
        }

        public int NumberSubindices
        {
            get { return _numberSubindices; }
            // Stores the value as given; the range check exists only in SetNumberSubindices.
            set { _numberSubindices = value; }
        }

        public string DeviceSerialNumber
        {
            get { return _deviceSerialNumber; }
        }

        public string Comment
        {
            get { return _comment; }
        }

        public bool VoiceCommentAvailable
        {
            get { return _voiceCommentAvailable; }
            set { _voiceCommentAvailable = value; }
        }

        public bool GpsDataAvailable
        {
            get { return _gpsDataAvailable; }
            set { _gpsDataAvailable = value; }
        }

        public void SetNumberSubindices(int number)
        {
            // 0 is accepted; -1 throws an ArgumentException with a localized message.
            if (number < 0)
            {
                throw new ArgumentException(LanguagePicker.Instance.GetValueForID("ID_InvalidValue"));
            }
            _numberSubindices = number;
        }

        public bool TrySetComment(string text)
        {
            if (text == null)
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_NullItem");
                return false;
            }
            _comment = text;
            return true;
        }

        public bool TrySetDeviceSerialNumber(string serialNumber)
        {
            if (serialNumber == null)
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_NullItem");
                return false;
            }
            _deviceSerialNumber = serialNumber;
            return true;
        }

        public object Clone()
        {
            // A shallow copy is enough for the fields of this class, because they are value types
            // and strings, and strings cannot be changed in place.
            return MemberwiseClone();
        }

        public bool Equals(IMeasurementInfoAlritra other)
        {
            if (other == null)
            {
                return false;
            }
            // Texts are compared with ==, which is ordinal and case-sensitive, so serial numbers
            // that differ only in case are not equal; DateTime == compares ticks only.
            return other.Info.Equals(Info) && other.Type == Type && other.StoringMode == StoringMode &&
                   other.StoringDate == StoringDate && other.NumberSubindices == _numberSubindices &&
                   other.DeviceSerialNumber == _deviceSerialNumber && other.Comment == _comment &&
                   other.VoiceCommentAvailable == _voiceCommentAvailable && other.GpsDataAvailable == _gpsDataAvailable;
        }
    }
}
