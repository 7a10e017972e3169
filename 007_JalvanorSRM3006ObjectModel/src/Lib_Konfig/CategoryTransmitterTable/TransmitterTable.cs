using System;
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
            _transmitters.Parent = this;
            _transmitters.OnItemChanged += Transmitters_OnItemChanged;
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

        private void Transmitters_OnItemChanged(object obj, ItemEventArgs args)
        {
            NotifyItemChanged(obj, args);
        }
    }
}
