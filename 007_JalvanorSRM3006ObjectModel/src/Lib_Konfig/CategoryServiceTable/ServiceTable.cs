using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryServiceTable.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryServiceTable
{
    /// <summary>
    /// Service table of the library; changes of its services are passed on as its own
    /// OnItemChanged.
    /// </summary>
    [Serializable]
    public class ServiceTable : ItemLongNameBase, IServiceTable
    {
        private const int MaxCharsForShortname = 10;

        private string _shortName = string.Empty;
        private readonly ServiceTableEntryCollection _services = new ServiceTableEntryCollection();

        public ServiceTable(string longname)
            : base(longname)
        {
            LinkTable();
        }

        public string ShortName
        {
            get { return _shortName; }
            set
            {
                if (!TrySetShortName(value))
                {
                    throw new ArgumentException(GetLastError());
                }
            }
        }

        public IServiceTableEntryCollection Services
        {
            get { return _services; }
        }

        /// <summary>
        /// At most 10 characters that the device can take.
        /// </summary>
        public bool TrySetShortName(string value)
        {
            return TrySetText(ref _shortName, value, MaxCharsForShortname);
        }

        public bool CheckMinTableEntriesForTransfer(out List<IMinCheckDto> failedItems)
        {
            return _services.CheckMinTableEntriesForTransfer(out failedItems,
                LanguagePicker.Instance.GetValueForID("ID_MinCheckTypeServiceTableEntryCollection"), LongName);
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
            _services.SetOwner(this);
            _services.OnItemChanged += Services_OnItemChanged;
        }

        private void Services_OnItemChanged(object obj, ItemEventArgs args)
        {
            NotifyItemChanged(obj, args);
        }
    }
}
