/*
 * Decibel sound level unit, held once under SoundLevelUnitKeys.DezibelA; FormatSrmUnit returns the
 * same text for SRMUnit.dBAmpere, so the text alone does not tell them apart.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.SoundLevelUnit.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Utilities.Units.SoundLevelUnit
{
    /// <summary>
    /// Sound level in dB.
    /// </summary>
    [Serializable]
    public class UnitDezibelA : ItemBase, ISoundLevelUnit
    {
        public override string ToString()
        {
            return "dBA";
        }
    }
}
