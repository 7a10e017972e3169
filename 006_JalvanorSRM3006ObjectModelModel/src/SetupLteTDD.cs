/*
 * Extends the LTE setup with one uplink/downlink configuration string, taken either from an
 * explicit argument or from a device-memory sub-measurement record, while the base class holds
 * every other LTE setting.
 */
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.LteTDD.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using System;
using System.Diagnostics.CodeAnalysis;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    [Serializable]
    public class SetupLteTDD : SetupLte, ISetupLteTDD
    {
        /// <summary>
        /// Set once in either constructor and exposed read-only through UpDownLinkConfig.
        /// </summary>
        private readonly string _upDownLinkConfig;

        public SetupLteTDD(ISetupCommon aSetupCommon, IAveragingMethod aAveragingMethod, CellSync aCellSync, CpLength aCpLength, 
            double aFcent, INoiseSuppression aNoiseSuppression, IPowerCorrection aPowerCorrection, double aRbw, string aUpDownLinkConfig) : base (aSetupCommon, aAveragingMethod, aCellSync, aCpLength, aFcent, aNoiseSuppression, aPowerCorrection, aRbw)
        {
            _upDownLinkConfig = aUpDownLinkConfig;
        }
        /// <summary>
        /// The same record feeds both the base constructor and this string, so all values come from
        /// one measurement.
        /// </summary>
        public SetupLteTDD(ISubMeasurementLteTDDAlritra aSubMeasurementAlritra) : base(aSubMeasurementAlritra)
        {
            _upDownLinkConfig = aSubMeasurementAlritra.UpDownLinkConfig;
        }
        [SuppressMessage("ReSharper", "ConvertPropertyToExpressionBody")]
        public string UpDownLinkConfig
        {
            get { return _upDownLinkConfig; }
        }
    }
}
