namespace Jalvanor.SRM3006.ObjectModel.Utilities.Units.SoundLevelUnit.Interfaces
{
    /// <summary>
    /// Unit of a sound level (voice comments); SoundLevelConverter converts between them.
    /// </summary>
    public interface ISoundLevelUnit
    {
    }
}
