/*
 * Presenter for IDemodRecView; it adds nothing to its Presenter<IDemodRecView> base class.
 */
using Jalvanor.SRM3006.Database.Views.RegistersView.Interfaces;
using Jalvanor.SRM3006.Infrastructure.Interface;

namespace Jalvanor.SRM3006.Database.Views.RegistersView
{
    public class DemodRecViewPresenter : Presenter<IDemodRecView>
    {
        public DemodRecViewPresenter()
        {
        }
    }
}
