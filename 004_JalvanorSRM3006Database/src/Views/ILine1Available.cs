namespace Jalvanor.SRM3006.Database.Views
{
    /// <summary>
    /// View options that draw one line: its colour as packed ARGB and its width.
    /// </summary>
    public interface ILine1Available
    {
        int LineColor1Argb { get; set; }

        byte LineWidth1 { get; set; }
    }
}
