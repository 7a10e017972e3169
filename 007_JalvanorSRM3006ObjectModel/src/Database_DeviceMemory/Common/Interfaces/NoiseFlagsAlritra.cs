namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces
{
    /// <summary>
    /// Noise flag of a device value: Low marks a value at the noise floor.
    /// </summary>
    public enum NoiseFlagsAlritra
    {
        Unchecked,
        Low,
        Ok
    }
}
