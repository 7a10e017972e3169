using System;

namespace Jalvanor.SRM3006.ObjectModel.Miscellaneous
{
    /// <summary>
    /// A user of the program; the kind of user follows from the licence.
    /// </summary>
    [Serializable]
    public abstract class SRMUser
    {
    }
}
