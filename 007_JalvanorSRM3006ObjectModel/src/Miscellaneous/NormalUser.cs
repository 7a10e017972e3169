using System;

namespace Jalvanor.SRM3006.ObjectModel.Miscellaneous
{
    /// <summary>
    /// The normal user. Uns for no license
    /// </summary>
    [Serializable]
    public class NormalUser : SRMUser
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NormalUser"/> class.
        /// </summary>
        public NormalUser()
        {

        }
    }
}
