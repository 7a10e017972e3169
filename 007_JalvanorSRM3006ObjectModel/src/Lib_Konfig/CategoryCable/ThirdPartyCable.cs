using System;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryCable
{
    /// <summary>
    /// Cable of another maker, entered or imported by the user.
    /// </summary>
    [Serializable]
    public class ThirdPartyCable : Cable
    {
        public ThirdPartyCable()
            : this("New Cable")
        {
        }

        public ThirdPartyCable(string longname)
            : base(longname)
        {
        }
    }
}
