/*
 * Activity unit whose ToString returns the symbol dBm; it adds no other behavior to ActivityUnit.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.ActivityUnit.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Utilities.Units.ActivityUnit
{
    [Serializable]
    public class DezibelMilliwatt : ActivityUnit, IActivityUnit
    {
        #region Overrides of Object

        /// <summary>
        /// The returned text is the unit symbol used for display.
        /// </summary>
        public override string ToString()
        {
            return "dBm";
        }

        #endregion Overrides of Object
    }
}
