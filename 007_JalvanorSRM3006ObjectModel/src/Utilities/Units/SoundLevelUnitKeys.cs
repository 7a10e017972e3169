namespace Jalvanor.SRM3006.ObjectModel.Utilities.Units
{
    /// <summary>
    /// Keys of the sound level units.
    /// </summary>
    public enum SoundLevelUnitKeys
    {
        RawValue,
        A,
        DezibelA
    }
}
