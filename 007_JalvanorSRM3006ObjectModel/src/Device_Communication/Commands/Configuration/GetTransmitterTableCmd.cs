/*
 * Reads a transmitter table from the device as INI-formatted text and rebuilds its entries. The
 * constructor marks the table invalid and sends the long name in the query. The overrides trim the
 * reply, supply the double quote as the defining character and copy the split parts into Fields.
 * validate then expects exactly two fields and parses the first with IniMemoryReader. The [Info]
 * section gives the short name and transmitter count, and sections named "0", "1" and so on give
 * each transmitter's centre frequency, channel bandwidth, name, antenna short name and
 * polarization. Exceptions in the parsing are caught and reported against the INI field, and
 * IsDataValid is set only after the loop completes.
 */
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryTransmitterTable;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryTransmitterTable.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Utilities;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitConverter.Interfaces;
using System;

namespace Jalvanor.SRM3006.ObjectModel.Device_Communication.Commands.Configuration
{
    public class GetTransmitterTableCmd : Command
    {
        private const int FieldSize = 2;
        private const int indexIniPart = 0;

        private const string InfoSection = "Info";
        private const string SNameKey = "SName";
        private const string LNameKey = "LName";
        private const string NoTransmitterKey = "NoTransmitter";
        private const string FcentKey = "Fcent";
        private const string CbwKey = "Cbw";
        private const string NameKey = "Name";
        private const string PolarizationKey = "Polarization";
        private const string AntNameKey = "AntShortName";

        private ITransmitterTable _transmitterTable;

        internal GetTransmitterTableCmd(ITransmitterTable aTransmitterTable)
            : base(aTransmitterTable)
        {
            if (aTransmitterTable == null)
                throw new ArgumentException("No Transmitter Table");
            _transmitterTable = aTransmitterTable;
            _transmitterTable.IsDataValid = false;

            Tx = "TRM_DS_INI? \"" + aTransmitterTable.LongName + "\"" + EndOfCommand;
        }

        protected override void ReplaceControlCharactersInRx()
        {
            var token = "\r\n";
            // Trim removes any run of CR and LF characters from both ends of Rx, not only a single
            // CRLF pair; line breaks inside the INI text stay.
            Rx = Rx.Trim(token.ToCharArray());
        }

        protected override char[] GetDefiningStringArray()
        {
            return new[] { '\"' };
        }

        protected override void CorrectFields(string[] paras)
        {
            // Copies the parts by position into the existing Fields array, so Fields must already
            // have at least as many slots as paras, or the loop throws IndexOutOfRangeException.
            int i = 0;
            foreach (string para in paras)
            {
                Fields[i] = para;
                i++;
            }
        }

        public override bool validate()
        {
            if (!base.validate())
                return false;

            if (Fields.Length != FieldSize)
                return false;

            try
            {
                string ini = Fields[indexIniPart];
                IniMemoryReader iFile = new IniMemoryReader(ini);

                // [Info]
                if (!_transmitterTable.TrySetShortName(iFile.GetValueFromIni(InfoSection, SNameKey)))
                    return Failed(indexIniPart);
                string lName = iFile.GetValueFromIni(InfoSection, LNameKey);
                // int.Parse throws on a missing or non-numeric count, and the catch turns that
                // into Failed on the INI field; a count of zero adds no entries and the table
                // still ends valid.
                int iNoTrans = int.Parse(iFile.GetValueFromIni(InfoSection, NoTransmitterKey));

                // Eintraege 
                for (int i = 0; i < iNoTrans; i++)
                {
                    // Each transmitter lives in an INI section named by its zero-based number,
                    // e.g. the first in [0] and the third in [2].
                    string key = i.ToString();
                    string fcentAsText = iFile.GetValueFromIni(key, FcentKey);
                    double fcent;
                    // A missing or unparsable value throws here, which ends the whole parse
                    // through the catch below.
                    if(!iFile.GetDoubleValue(fcentAsText, out fcent))
                        throw new ArgumentException("no valid data for fcent");
                    
                    string cbwAsText = iFile.GetValueFromIni(key, CbwKey);
                    double cbw;
                    if(!iFile.GetDoubleValue(cbwAsText, out cbw))
                        throw new ArgumentException("no valid data for cbw");

                    // The bandwidth stored in the entry is the value and unit of the
                    // AvailableCbwValueList entry looked up for cbw, not the raw number read from
                    // the INI text.
                    AvailableCbwValueEntry valueEntry = AvailableCbwValueList.GetNearestEntryFromBottom(cbw);
                    double fcentValue;
                    ICombinedSIUnit fcentCombinedUnit;
                    // Scales fcent into a GHz, MHz or kHz value for the entry; an out-of-range
                    // frequency aborts the parse.
                    if (!GetFcentCombinedValueUnit(fcent, cbw, out fcentValue, out fcentCombinedUnit))
                        throw new ArgumentException("no valid data for fcent");

                    string name = iFile.GetValueFromIni(key, NameKey);
                    string antName = iFile.GetValueFromIni(key, AntNameKey);
                    // Antenna name and polarization are optional keys: a missing antenna name
                    // becomes an empty string and a missing polarization becomes NO_PARA.
                    if (antName == null)
                        antName = "";
                    string polarizationKeyAsString = iFile.GetValueFromIni(key, PolarizationKey);
                    if (polarizationKeyAsString == null)
                        polarizationKeyAsString = Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryTransmitterTable.TransmitterPolarization.NO_PARA.ToString();

                    TransmitterPolarization polarization;
                    if (!GetPolarization(polarizationKeyAsString, out polarization))
                        throw new ArgumentException("no valid data for polarization");

                    _transmitterTable.Transmitters.TryAdd(new TransmitterTableEntry(fcentValue, fcentCombinedUnit, valueEntry.CbwValue, valueEntry.CbwUnit, name, antName, polarization));
                }
            }
            catch
            {
                return Failed(indexIniPart);
            }

            _transmitterTable.IsDataValid = true;
            return true;
        }

        /// <summary>
        /// Picks a unit by magnitude and divides to match. Examples: 2.4e9 becomes 2.4 GHz, 935e6
        /// becomes 935 MHz, 500e3 becomes 500 kHz, and 800 becomes 0.8 kHz, since every value from
        /// 0 up to below 1e6 goes to kHz. Exactly 6e9 is accepted as 6 GHz. Anything above returns
        /// false with the raw value in Hertz. Negative input and NaN fail every comparison and end
        /// in Failed.
        /// </summary>
        private bool GetFcentCombinedValueUnit(double aFcent, double aCbw, out double aFcentValue, out ICombinedSIUnit aFcentUnit)
        {
            aFcentValue = aFcent;
            aFcentUnit = Jalvanor.SRM3006.ObjectModel.Utilities.Units.UnitFlyweightFactory.Instance.GetCombinedSIUnit(Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitKeys.Hertz);
            if (aFcent > 6e9)
                return false;

            if (aFcent >= 1e9)
            {
                aFcentValue = aFcent / 1e9;
                aFcentUnit = Jalvanor.SRM3006.ObjectModel.Utilities.Units.UnitFlyweightFactory.Instance.GetCombinedSIUnit(Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitKeys.GigaHertz);
            }
            else if (aFcent >= 1e6)
            {
                aFcentValue = aFcent / 1e6;
                aFcentUnit = Jalvanor.SRM3006.ObjectModel.Utilities.Units.UnitFlyweightFactory.Instance.GetCombinedSIUnit(Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitKeys.MegaHertz);
            }
            else if(aFcent >= 0)
            {
                aFcentValue = aFcent / 1e3;
                aFcentUnit = Jalvanor.SRM3006.ObjectModel.Utilities.Units.UnitFlyweightFactory.Instance.GetCombinedSIUnit(Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitKeys.KiloHertz);
            }
            else
            {
                return Failed(indexIniPart);
            }

            return true;
        }

        /// <summary>
        /// Matches the text case-sensitively, and the bare and POLARIZATION_-prefixed forms map to
        /// the same value. Unknown text yields NO_PARA and false, which makes validate throw and
        /// fail.
        /// </summary>
        private bool GetPolarization(string aPolarizationAsString, out TransmitterPolarization aTransmitterPolarization)
        {
            switch (aPolarizationAsString)
            {
                case "NO_PARA":
                    aTransmitterPolarization = TransmitterPolarization.NO_PARA;
                    break;
                case "HORIZONTAL":
                case "POLARIZATION_HORIZONTAL":
                    aTransmitterPolarization = TransmitterPolarization.HORIZONTAL;
                    break;
                case "VERTICAL":
                case "POLARIZATION_VERTICAL":
                    aTransmitterPolarization = TransmitterPolarization.VERTICAL;
                    break;
                default:
                    aTransmitterPolarization = TransmitterPolarization.NO_PARA;
                    return false;
            }
            return true;
        }
    }
}
