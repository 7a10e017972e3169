/*
 * Measurement kinds with implicit codes from LevelRecorder at 0 to N5G at 15, so inserting a
 * member shifts the codes of every later one.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public enum MeasurementType
  {
    LevelRecorder,
    Safety,
    SafetyCon,
    Scope,
    Spectrum,
    Umts,
    Mixed,
    Unknown,
    Direction,
    DirectionExternal,
    Lte,
    SpectrumSgram,
    ScopeSgram,
    IQAnalyzer,
    LteTDD,
    N5G
  }
}
