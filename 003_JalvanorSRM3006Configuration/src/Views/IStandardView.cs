namespace Jalvanor.SRM3006.Configuration.Views
{
    /// <summary>
    /// view interface of the standard category view
    /// </summary>
    public interface IStandardView
    {
    }
}
