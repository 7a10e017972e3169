using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryAntenna.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryAntenna
{
    /// <summary>
    /// Antenna of the library; changes of its calibration points are passed on as its own
    /// OnItemChanged, with the changed point in the event arguments.
    /// </summary>
    [Serializable]
    public abstract class Antenna : ItemLongNameBase, IAntenna
    {
        private readonly FieldType _property;
        private readonly int _coding;
        private readonly AntennaCalibrationPointEntryCollection _calibrationPoints = new AntennaCalibrationPointEntryCollection();

        protected Antenna(string longname, FieldType property, int coding)
            : base(longname)
        {
            _property = property;
            _coding = coding;
            LinkTable();
        }

        public FieldType Property
        {
            get { return _property; }
        }

        public int Coding
        {
            get { return _coding; }
        }

        public IAntennaCalibrationPointEntryCollection CalibrationPoints
        {
            get { return _calibrationPoints; }
        }

        public bool CheckMinTableEntriesForTransfer(out List<IMinCheckDto> failedItems)
        {
            return _calibrationPoints.CheckMinTableEntriesForTransfer(out failedItems,
                LanguagePicker.Instance.GetValueForID("ID_MinCheckTypeAntennaCalibrationPointCollection"), LongName);
        }

        /// <summary>
        /// The links of the table are not stored with the item, so they are made again after it
        /// was read from a file.
        /// </summary>
        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            LinkTable();
        }

        private void LinkTable()
        {
            _calibrationPoints.SetOwner(this);
            _calibrationPoints.OnItemChanged += CalibrationPoints_OnItemChanged;
        }

        private void CalibrationPoints_OnItemChanged(object obj, ItemEventArgs args)
        {
            NotifyItemChanged(obj, args);
        }
    }
}
