namespace Jalvanor.SRM3006.ObjectModel.Device_Communication.XModem.Interfaces
{
    /// <summary>
    /// What one line printed by the device during a firmware update reports.
    /// </summary>
    public enum UpdateReportState
    {
        EndOfReport,
        Erased,
        Flash,
        ReportString,
        Undefined
    }

    /// <summary>
    /// Classifies the lines the device prints during a firmware update.
    /// </summary>
    public interface IUpdateProtocol
    {
        UpdateReportState GetReportState(string line);
    }
}
