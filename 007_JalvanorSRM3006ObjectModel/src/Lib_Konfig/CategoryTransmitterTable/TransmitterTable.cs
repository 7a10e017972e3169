using System;
using System.Runtime.Serialization;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryTransmitterTable.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryTransmitterTable
{
    /// <summary>
    /// Transmitter table; changes of its transmitters are passed on as its own OnItemChanged.
    /// </summary>
    [Serializable]
    public class TransmitterTable : ItemLongNameBase, ITransmitterTable
    {
        private const int MaxCharsForShortname = 10;

        private string _shortName = string.Empty;
        private readonly TransmitterTableEntryCollection _transmitters = new TransmitterTableEntryCollection();

        public TransmitterTable(string longname)
            : base(longname)
        {
            LinkTable();
        }

        public ITransmitterTableEntryCollection Transmitters
        {
            get { return _transmitters; }
        }

        /// <summary>
        /// At most 10 characters that the device can take.
        /// </summary>
        public bool TrySetShortName(string value)
        {
            return TrySetText(ref _shortName, value, MaxCharsForShortname);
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
            _transmitters.SetOwner(this);
            _transmitters.OnItemChanged += Transmitters_OnItemChanged;
        }

        private void Transmitters_OnItemChanged(object obj, ItemEventArgs args)
        {
            NotifyItemChanged(obj, args);
        }
    }
}
