namespace Jalvanor.SRM3006.Infrastructure.Interface.Services
{
    /// <summary>
    /// Implemented by the authentication service: the licence the program runs under.
    /// </summary>
    public interface IActiveSRMSoftware
    {
        SoftwareLicenceMode LicenceMode { get; }
    }
}
