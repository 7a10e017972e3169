using System;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.LevelUnitConverter.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Utilities.Units.LevelUnitConverter
{
    /// <summary>
    /// Base of the field level units.
    /// </summary>
    [Serializable]
    public abstract class LevelUnit : ItemBase, ILevelUnit
    {
    }
}
