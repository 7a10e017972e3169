namespace Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces
{
    /// <summary>
    /// Which display modes a dataset offers.
    /// </summary>
    public enum DisplayModeOptions
    {
        /// <summary>Not known.</summary>
        undef,
        /// <summary>A graph only.</summary>
        Graph,
        /// <summary>A graph and a table.</summary>
        GraphAndTable,
        /// <summary>A graph and a table, with result traces.</summary>
        ResultTrace,
        /// <summary>The measurement's own view.</summary>
        measurement
    }
}
