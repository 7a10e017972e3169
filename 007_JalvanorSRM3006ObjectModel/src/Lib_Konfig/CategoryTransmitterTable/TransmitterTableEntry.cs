/*
 * Holds one transmitter as fixed values: the constructor takes all seven and nothing changes them
 * afterwards. The constructor checks nothing. TransmitterTableEntryCollection.TryAdd refuses the
 * entry unless both units are set, the centre frequency converted to Hz lies within 0 Hz to 6 GHz,
 * and the CBW in Hz is one the device offers. It also needs the name to fit 35 characters and the
 * antenna short name to fit 10.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryTransmitterTable.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitConverter.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryTransmitterTable
{
    [Serializable]
    public class TransmitterTableEntry : ItemBase, ITransmitterTableEntry
    {
        private readonly double _fcent;
        private readonly ICombinedSIUnit _unitFcent;
        private readonly double _transmitterCbw;
        private readonly ICombinedSIUnit _unitCbw;
        private readonly string _transmitterName;
        private readonly string _antennaShortName;
        private readonly TransmitterPolarization _polarization;

        /// <summary>
        /// Values stay in the units given and are converted to Hz only where compared, so 5 with a
        /// MHz unit is stored as 5, not 5e6.
        /// </summary>
        public TransmitterTableEntry(double fcent, ICombinedSIUnit unitFcent, double transmitterCbw, ICombinedSIUnit unitCbw,
            string transmitterName, string antennaShortName, TransmitterPolarization polarization)
        {
            _fcent = fcent;
            _unitFcent = unitFcent;
            _transmitterCbw = transmitterCbw;
            _unitCbw = unitCbw;
            _transmitterName = transmitterName;
            _antennaShortName = antennaShortName;
            _polarization = polarization;
        }

        public double Fcent
        {
            get { return _fcent; }
        }

        public ICombinedSIUnit UnitFcent
        {
            get { return _unitFcent; }
        }

        public double TransmitterCBW
        {
            get { return _transmitterCbw; }
        }

        public ICombinedSIUnit UnitCBW
        {
            get { return _unitCbw; }
        }

        public string TransmitterName
        {
            get { return _transmitterName; }
        }

        /// <summary>
        /// Only the antenna's short name is kept as text, not the antenna item itself.
        /// </summary>
        public string AntennaShortName
        {
            get { return _antennaShortName; }
        }

        public TransmitterPolarization Polarization
        {
            get { return _polarization; }
        }
    }
}
