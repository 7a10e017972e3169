using Jalvanor.SRM3006.Infrastructure.Interface;

namespace Jalvanor.SRM3006.Configuration.Views
{
    /// <summary>
    /// Presenter of the standard category view; the category helper asks it whether its grids may be
    /// edited.
    /// </summary>
    public class StandardViewPresenter : Presenter<IStandardView>
    {
        internal bool IsEditAllowed()
        {
            return true;
        }
    }
}
