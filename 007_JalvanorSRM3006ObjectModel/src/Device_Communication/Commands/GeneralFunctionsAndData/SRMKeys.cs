namespace Jalvanor.SRM3006.ObjectModel.Device_Communication.Commands.GeneralFunctionsAndData
{
    /// <summary>
    /// The keys of the device that a key command can press. No key is sent from the program yet.
    /// </summary>
    public enum SRMKeys
    {
    }
}
