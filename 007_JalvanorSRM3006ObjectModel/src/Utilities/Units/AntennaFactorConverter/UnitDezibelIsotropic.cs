using System;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.AntennaFactorConverter.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Utilities.Units.AntennaFactorConverter
{
    /// <summary>
    /// Antenna gain relative to the isotropic radiator.
    /// </summary>
    [Serializable]
    public class UnitDezibelIsotropic : ItemBase, IUnitAntennaFactor
    {
        public override string ToString()
        {
            return "dBi";
        }
    }
}
