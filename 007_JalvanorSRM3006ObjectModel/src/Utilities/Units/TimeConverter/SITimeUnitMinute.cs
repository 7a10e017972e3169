using System;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.TimeConverter.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Utilities.Units.TimeConverter
{
    /// <summary>
    /// OM-result item, level in minutes (SI-unit)
    /// </summary>
    [Serializable]
    public class SITimeUnitMinute : ItemBase, ISITimeUnit
    {        
    }
}
