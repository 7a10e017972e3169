/*
 * Amplitude sound level unit; UnitFlyweightFactory keeps one shared instance of it under
 * SoundLevelUnitKeys.A, and ToString gives its text.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.SoundLevelUnit.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Utilities.Units.SoundLevelUnit
{
    /// <summary>
    /// Sound level as amplitude.
    /// </summary>
    [Serializable]
    public class UnitA : ItemBase, ISoundLevelUnit
    {
        public override string ToString()
        {
            return "A";
        }
    }
}
