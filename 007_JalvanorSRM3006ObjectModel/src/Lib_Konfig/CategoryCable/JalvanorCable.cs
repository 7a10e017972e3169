using System;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryCable
{
    /// <summary>
    /// Cable made by Jalvanor; the device recognises it, so setups may name it without it being
    /// in the library.
    /// </summary>
    [Serializable]
    public class JalvanorCable : Cable
    {
        public JalvanorCable(string longname)
            : base(longname)
        {
        }
    }
}
