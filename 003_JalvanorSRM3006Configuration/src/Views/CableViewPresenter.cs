using Jalvanor.SRM3006.Infrastructure.Interface;

namespace Jalvanor.SRM3006.Configuration.Views
{
    /// <summary>
    /// Presenter of the cable category view; the category helper asks it whether its grids may be
    /// edited.
    /// </summary>
    public class CableViewPresenter : Presenter<ICableView>
    {
        internal bool IsEditAllowed()
        {
            return true;
        }
    }
}
