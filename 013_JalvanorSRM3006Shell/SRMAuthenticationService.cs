using Jalvanor.SRM3006.Infrastructure.Interface.Services;
using Microsoft.Practices.CompositeUI.Services;

namespace Jalvanor.SRM3006.Shell
{
    /// <summary>
    /// The program's authentication service, which the modules also ask for the licence they run
    /// under. There is no licence and no key, so the program runs unlicensed
    /// (SoftwareLicenceMode.None): the Database module loads, the Configuration module does not.
    /// </summary>
    public class SRMAuthenticationService : IAuthenticationService, IActiveSRMSoftware
    {
        /// <summary>
        /// No log-on: the program runs as the user who started it.
        /// </summary>
        public void Authenticate()
        {
        }

        public SoftwareLicenceMode LicenceMode
        {
            get { return SoftwareLicenceMode.None; }
        }
    }
}
