namespace Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph.Interfaces
{
    /// <summary>
    /// X axis scaling between world values and screen values.
    /// </summary>
    public interface IXscale
    {
        string DisplayUnit { get; }

        string Format { get; }


        /// <summary>
        ///     liefert die horizontalen Anzeigedaten in der der aktuellen Einheit
        /// </summary>
        double Xstart { get; }


        double Xstop { get; }

        /// <summary>
        ///     wert des Bildschirmbetriebereiches
        /// </summary>
        double XscaleStart { get; }

        double XscaleStop { get; }

        /// <summary>
        ///     bijiziert einen Ist-Wert auf einen Bildschirmwert
        /// </summary>
        /// <param name="aWorldValue">der anzuzeigende Wert</param>
        /// <returns>der bijizierte Wert</returns>
        double XscaledValue(double aWorldValue);
        
        double XworldValue(double aScaledValue);

        /// <summary>
        /// Returns the x value next to aXvalue. LastXvalue returns the one before it.
        /// </summary>
        double NextXvalue(double aXvalue);

        double LastXvalue(double aXvalue);


        string Title { get; }
    }
}
