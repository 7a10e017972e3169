using System;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategorySetup.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Utilities;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategorySetup
{
    /// <summary>
    /// Setup read from the device's setup INI. The [Common] section names the antenna, cable and
    /// service table (Antenna, Cable, ServiceTable), whether the device recognises the antenna or
    /// cable by itself (AntennaAuto, CableAuto: YES/NO) and the start mode (StartMode: DIRECTION
    /// for a direction finding). Missing keys leave the name empty and the flag off.
    /// </summary>
    [Serializable]
    public abstract class Setup : ItemLongNameBase, ISetup
    {
        private const string CommonSection = "Common";

        private readonly string _antennaName;
        private readonly bool _isJalvanorAntenna;
        private readonly string _cableName;
        private readonly bool _isJalvanorCable;
        private readonly string _serviceTableName;
        private readonly StartModes _startMode;

        protected Setup(string longname, string iniContent)
            : base(longname)
        {
            IniMemoryReader reader = new IniMemoryReader(iniContent);
            _antennaName = reader.GetValueFromIni(CommonSection, "Antenna") ?? string.Empty;
            _isJalvanorAntenna = IsYes(reader.GetValueFromIni(CommonSection, "AntennaAuto"));
            _cableName = reader.GetValueFromIni(CommonSection, "Cable") ?? string.Empty;
            _isJalvanorCable = IsYes(reader.GetValueFromIni(CommonSection, "CableAuto"));
            _serviceTableName = reader.GetValueFromIni(CommonSection, "ServiceTable") ?? string.Empty;
            _startMode = string.Equals(reader.GetValueFromIni(CommonSection, "StartMode"), "DIRECTION", StringComparison.OrdinalIgnoreCase)
                ? StartModes.Direction
                : StartModes.Normal;
        }

        public string AntennaName
        {
            get { return _antennaName; }
        }

        public bool IsJalvanorAntenna
        {
            get { return _isJalvanorAntenna; }
        }

        public string CableName
        {
            get { return _cableName; }
        }

        public bool IsJalvanorCable
        {
            get { return _isJalvanorCable; }
        }

        public string ServiceTableName
        {
            get { return _serviceTableName; }
        }

        public StartModes StartMode
        {
            get { return _startMode; }
        }

        private static bool IsYes(string value)
        {
            return string.Equals(value, "YES", StringComparison.OrdinalIgnoreCase);
        }
    }
}
