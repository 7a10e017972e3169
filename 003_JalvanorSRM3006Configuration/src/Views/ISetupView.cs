namespace Jalvanor.SRM3006.Configuration.Views
{
    /// <summary>
    /// view interface of the setup category view
    /// </summary>
    public interface ISetupView
    {
    }
}
