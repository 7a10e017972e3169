namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public enum MeasurementFrameDataType
  {
    Data,
    Screenshot,
    /// <summary>
    /// Unknown is not the default; Data, at 0, is.
    /// </summary>
    Unknown,
    DemodRec
  }
}
