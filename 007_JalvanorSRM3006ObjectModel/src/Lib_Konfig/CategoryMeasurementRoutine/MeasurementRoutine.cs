using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryMeasurementRoutine.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryMeasurementRoutine
{
    /// <summary>
    /// Measurement routine of the library; changes of its steps are passed on as its own
    /// OnItemChanged.
    /// </summary>
    [Serializable]
    public class MeasurementRoutine : ItemLongNameBase, IMeasurementRoutine
    {
        private readonly SetupSequenceEntryCollection _setupSequences = new SetupSequenceEntryCollection();

        public MeasurementRoutine(string longname)
            : base(longname)
        {
            LinkTable();
        }

        public ISetupSequenceEntryCollection SetupSequences
        {
            get { return _setupSequences; }
        }

        public bool CheckMinTableEntriesForTransfer(out List<IMinCheckDto> failedItems)
        {
            return _setupSequences.CheckMinTableEntriesForTransfer(out failedItems,
                LanguagePicker.Instance.GetValueForID("ID_MinCheckTypeSetupSequenceEntryCollection"), LongName);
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
            _setupSequences.SetOwner(this);
            _setupSequences.OnItemChanged += SetupSequences_OnItemChanged;
        }

        private void SetupSequences_OnItemChanged(object obj, ItemEventArgs args)
        {
            NotifyItemChanged(obj, args);
        }
    }
}
