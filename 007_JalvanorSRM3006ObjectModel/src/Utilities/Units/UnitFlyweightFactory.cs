/*
 * Builds each unit object once in a private constructor and hands out those same instances by key,
 * so other code can compare units by reference. The single instance is created by a static field
 * initializer, which fills four key-to-unit tables that are only read afterwards. Unit classes
 * implementing IObjectReference return this factory's instance from GetRealObject, so a unit read
 * back from a file is the shared object again. The FromString lookups go the other way, from a
 * unit's text to its instance.
 */
using System;
using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.AntennaFactorConverter;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.AntennaFactorConverter.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.CableAttenuationFactorUnit;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.CableAttenuationFactorUnit.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitConverter;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitConverter.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.SIUnitConverter;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.SoundLevelUnit;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.SoundLevelUnit.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Utilities.Units
{
    /// <summary>
    /// Hands out one shared instance per unit key, so units can be compared by reference (views
    /// do so, and select combo box items by the returned instance).
    /// </summary>
    public sealed class UnitFlyweightFactory
    {
        /// <summary>
        /// The runtime runs this initializer once, so concurrent first access does not build a
        /// second set of units.
        /// </summary>
        private static readonly UnitFlyweightFactory _instance = new UnitFlyweightFactory();

        private readonly Dictionary<CombinedSIUnitKeys, ICombinedSIUnit> _combinedSIUnits = new Dictionary<CombinedSIUnitKeys, ICombinedSIUnit>();
        private readonly Dictionary<AntennaFactorUnitKeys, IUnitAntennaFactor> _antennaFactorUnits = new Dictionary<AntennaFactorUnitKeys, IUnitAntennaFactor>();
        private readonly Dictionary<CableFactorUnitKeys, IUnitCableAttenuationFactor> _cableAttenuationUnits = new Dictionary<CableFactorUnitKeys, IUnitCableAttenuationFactor>();
        private readonly Dictionary<SoundLevelUnitKeys, ISoundLevelUnit> _soundLevelUnits = new Dictionary<SoundLevelUnitKeys, ISoundLevelUnit>();

        private UnitFlyweightFactory()
        {
            // One UnitHertz is shared by all four frequency units, since they differ only in their
            // prefix object.
            UnitHertz hertz = new UnitHertz();
            // Each CombinedSIUnit stores its own key for GetRealObject, so key and prefix must
            // match here or a unit read from a file comes back as a different unit.
            _combinedSIUnits.Add(CombinedSIUnitKeys.Hertz, new CombinedSIUnit(CombinedSIUnitKeys.Hertz, new UnitNoPrefix(), hertz));
            _combinedSIUnits.Add(CombinedSIUnitKeys.KiloHertz, new CombinedSIUnit(CombinedSIUnitKeys.KiloHertz, new UnitKilo(), hertz));
            _combinedSIUnits.Add(CombinedSIUnitKeys.MegaHertz, new CombinedSIUnit(CombinedSIUnitKeys.MegaHertz, new UnitMega(), hertz));
            _combinedSIUnits.Add(CombinedSIUnitKeys.GigaHertz, new CombinedSIUnit(CombinedSIUnitKeys.GigaHertz, new UnitGiga(), hertz));

            _antennaFactorUnits.Add(AntennaFactorUnitKeys.DezibelIsotropic, new UnitDezibelIsotropic());
            _antennaFactorUnits.Add(AntennaFactorUnitKeys.DezibelPerMeter, new UnitDezibelPerMeter());
            _antennaFactorUnits.Add(AntennaFactorUnitKeys.DezibelOhms, new UnitDezibelOhms());

            _cableAttenuationUnits.Add(CableFactorUnitKeys.Dezibel, new UnitDezibel());

            _soundLevelUnits.Add(SoundLevelUnitKeys.RawValue, new UnitRawValue());
            _soundLevelUnits.Add(SoundLevelUnitKeys.A, new UnitA());
            _soundLevelUnits.Add(SoundLevelUnitKeys.DezibelA, new UnitDezibelA());
        }

        public static UnitFlyweightFactory Instance
        {
            get { return _instance; }
        }

        public ICombinedSIUnit GetCombinedSIUnit(CombinedSIUnitKeys key)
        {
            // Throws KeyNotFoundException for a key not added in the constructor, such as an
            // out-of-range cast value; every current enum member is added.
            return _combinedSIUnits[key];
        }

        /// <summary>
        /// Finds the unit by its text ("MHz"), ignoring case and surrounding blanks; null when no
        /// unit has that text.
        /// </summary>
        public ICombinedSIUnit GetCombinedSIUnitFromString(string unit)
        {
            // Returning here keeps unit.Trim() below from being called on null.
            if (unit == null)
            {
                return null;
            }
            // Linear scan comparing each unit's text with the trimmed input, ignoring case, so "
            // mhz " finds the MegaHertz instance.
            foreach (ICombinedSIUnit combinedSIUnit in _combinedSIUnits.Values)
            {
                if (string.Equals(combinedSIUnit.ToString(), unit.Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    return combinedSIUnit;
                }
            }
            // An unknown text gives null rather than throwing, unlike the key-based getters.
            return null;
        }

        public IUnitAntennaFactor GetAntennaFactorUnit(AntennaFactorUnitKeys key)
        {
            return _antennaFactorUnits[key];
        }

        /// <summary>
        /// Finds the unit by its text ("dB/m"), ignoring case and surrounding blanks; null when no
        /// unit has that text.
        /// </summary>
        public IUnitAntennaFactor GetAntennaFactorUnitFromString(string unit)
        {
            if (unit == null)
            {
                return null;
            }
            foreach (IUnitAntennaFactor antennaFactorUnit in _antennaFactorUnits.Values)
            {
                // Same matching as the frequency lookup: "DBI" or " dbi" finds the
                // DezibelIsotropic instance.
                if (string.Equals(antennaFactorUnit.ToString(), unit.Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    return antennaFactorUnit;
                }
            }
            return null;
        }

        public IUnitCableAttenuationFactor GetCableAttenuationUnit(CableFactorUnitKeys key)
        {
            return _cableAttenuationUnits[key];
        }

        public ISoundLevelUnit GetSoundLevelUnit(SoundLevelUnitKeys key)
        {
            // Also throws for an unknown key; the RawValue unit's text is empty, unlike the
            // others.
            return _soundLevelUnits[key];
        }
    }
}
