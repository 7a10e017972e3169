using System;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.SoundLevelUnit.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Utilities.Units.SoundLevelUnit
{
    /// <summary>
    /// Sound level as the raw sample value.
    /// </summary>
    [Serializable]
    public class UnitRawValue : ItemBase, ISoundLevelUnit
    {
        public override string ToString()
        {
            return "";
        }
    }
}
