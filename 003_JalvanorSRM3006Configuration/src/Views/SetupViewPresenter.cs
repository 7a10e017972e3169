using Jalvanor.SRM3006.Infrastructure.Interface;

namespace Jalvanor.SRM3006.Configuration.Views
{
    /// <summary>
    /// Presenter of the setup category view; the category helper asks it whether its grids may be
    /// edited.
    /// </summary>
    public class SetupViewPresenter : Presenter<ISetupView>
    {
        internal bool IsEditAllowed()
        {
            return true;
        }
    }
}
