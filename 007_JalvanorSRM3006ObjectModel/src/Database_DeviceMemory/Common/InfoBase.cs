using System;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common
{
    /// <summary>
    /// Entry data of a device memory entry: index, type, storing mode and storing date.
    /// </summary>
    [Serializable]
    public abstract class InfoBase : ItemTryParseBase, IInfoBase
    {
        private IndexInfoAlritra _info;
        private MeasurementTypeAlritra _type;
        private StoringMode _storingMode;
        private DateTime _storingDate;

        protected InfoBase(IndexInfoAlritra info, MeasurementTypeAlritra type, StoringMode storingMode, DateTime storingDate)
        {
            _info = info;
            _type = type;
            _storingMode = storingMode;
            _storingDate = storingDate;
        }

        public IndexInfoAlritra Info
        {
            get { return _info; }
        }

        public MeasurementTypeAlritra Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public StoringMode StoringMode
        {
            get { return _storingMode; }
        }

        /// <summary>
        /// Gets or sets the storing date; the setter does no check.
        /// </summary>
        public DateTime StoringDate
        {
            get { return _storingDate; }
            set { _storingDate = value; }
        }

        /// <summary>
        /// Sets storing mode and date. A date before the year 2000 (the device's clock start) is
        /// refused.
        /// </summary>
        public bool TrySetStoringData(StoringMode storingMode, DateTime storingDateTime)
        {
            if (storingDateTime.Year < 2000)
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_InvalidValue");
                return false;
            }
            _storingMode = storingMode;
            _storingDate = storingDateTime;
            return true;
        }

        /// <summary>
        /// Moves the entry to another index; negative index or subindex is refused.
        /// </summary>
        public bool TryChangeIndex(IndexInfoAlritra info)
        {
            if (info.Index < 0 || info.Subindex < 0)
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_InvalidValue");
                return false;
            }
            _info = info;
            return true;
        }
    }
}
