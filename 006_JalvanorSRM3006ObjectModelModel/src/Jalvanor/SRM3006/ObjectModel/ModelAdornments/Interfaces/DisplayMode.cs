namespace Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces
{
    /// <summary>
    /// How the data of a dataset are shown.
    /// </summary>
    public enum DisplayMode
    {
        /// <summary>Not chosen yet (nothing shown).</summary>
        measurementData,
        /// <summary>As a graph.</summary>
        Graphical,
        /// <summary>As a table.</summary>
        Tabular
    }
}
