namespace Jalvanor.SRM3006.ObjectModel.Device_Communication.Interfaces
{
    /// <summary>
    /// Error numbers the device puts last in a reply. A number without a name here is kept as
    /// ErrorCodeId and shown as its number.
    /// </summary>
    public enum ErrorCode
    {
        ECNoError = 0,
        ECUnknownCommand = 1,
        ECInvalidParameter = 2,
        ECDatasetNotFound = 3,
        ECOptionCodeInvalid = 4
    }
}
