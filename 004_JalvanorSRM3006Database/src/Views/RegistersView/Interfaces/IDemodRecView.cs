namespace Jalvanor.SRM3006.Database.Views.RegistersView.Interfaces
{
    /// <summary>
    /// The view of a demodulation record register; it offers nothing to its presenter yet.
    /// </summary>
    public interface IDemodRecView
    {
    }
}
