using System.Collections.Generic;

namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
    /// <summary>
    /// The screenshots of a store, keyed by their dataset header.
    /// </summary>
    public interface IScreenshots : IDictionary<IDatasetHeader, IScreenshot>
    {
    }
}
