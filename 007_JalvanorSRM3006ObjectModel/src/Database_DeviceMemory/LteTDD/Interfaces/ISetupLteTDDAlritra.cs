using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Lte.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.LteTDD.Interfaces
{
    /// <summary>
    /// LTE-TDD setup; it adds only the up and down link configuration to the LTE setup.
    /// </summary>
    public interface ISetupLteTDDAlritra : ISetupLteAlritra
    {
        /// <summary>
        ///  Adds "LTE-TDD Technology" if subclass is LTEA.
        /// <para>See 3GPP spez.</para>
        /// </summary>
        string UpDownLinkConfig { get; set; }
    }
}
