/*
 * A dictionary from dataset header to its screenshot, where key equality is decided by the
 * comparer passed in.
 */
using System;
using System.Collections.Generic;

using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    [Serializable]
    public class Screenshots : Dictionary<IDatasetHeader, IScreenshot>, IScreenshots
    {
        public Screenshots(IEqualityComparer<IDatasetHeader> aDatasetComparer) : base(aDatasetComparer)  
        {
        }
    }
}
