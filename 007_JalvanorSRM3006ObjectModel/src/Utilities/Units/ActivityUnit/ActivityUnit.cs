using System;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.ActivityUnit.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Utilities.Units.ActivityUnit
{
    /// <summary>
    /// Base of the power level units.
    /// </summary>
    [Serializable]
    public abstract class ActivityUnit : ItemBase, IActivityUnit
    {
    }
}
