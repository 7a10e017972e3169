namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public enum MeasurementFrameDataType
  {
    DatasetMeasurementAndSpectrum,
    DatasetScreenshot,
    /// <summary>
    /// Unknown is not the default; DatasetMeasurementAndSpectrum, at 0, is.
    /// </summary>
    Unknown,
    DemodulationRecord,
    DatasetViewFrameData
  }
}
