using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph.Interfaces
{
    /// <summary>
    /// Y axis scaling. Values that were measured are converted with Yvalue and DisplayValue.
    /// </summary>
    public interface IYscale
    {
        SRMUnit[] AllowedUnits { get; }

        /// <summary>
        ///     liefert die horizontalen Anzeigedaten in der der aktuellen Einheit
        /// </summary>
        float DisplayStart { get; }

        float DisplayStop { get; }

        float StdStart { get; }

        float StdStop { get; }

        float DisplayValue(float aMeasuredValue);

        string Format { get; }

        /// <summary>
        ///     liefert true wenn der Wertebereich und die Darstellung logarithmisch ist
        /// </summary>
        bool IsLogDisplay { get; }

        /// <summary>
        /// True when the result values themselves are logarithmic.
        /// </summary>
        bool IsLogResult { get; }

        string Title { get; }

        float Ystart { get; }

        float Ystop { get; }

        float Yvalue(float aMeasuredValue);
    }
}
