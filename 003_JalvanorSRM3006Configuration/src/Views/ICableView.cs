namespace Jalvanor.SRM3006.Configuration.Views
{
    /// <summary>
    /// view interface of the cable category view
    /// </summary>
    public interface ICableView
    {
    }
}
