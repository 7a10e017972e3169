namespace Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces
{
    /// <summary>
    /// A range of the graph: x from Xmin to Xmax, y from Ymin to Ymax.
    /// </summary>
    public interface IDisplayRange
    {
        /// <summary>
        /// Lower end of x
        /// </summary>
        double Xmin { get; }

        /// <summary>
        /// Upper end of x
        /// </summary>
        double Xmax { get; }

        /// <summary>
        /// Lower end of y
        /// </summary>
        float Ymin { get; }

        /// <summary>
        /// Upper end of y
        /// </summary>
        float Ymax { get; }
    }
}
