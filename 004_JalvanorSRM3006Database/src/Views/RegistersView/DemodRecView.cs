/*
 * A WinForms UserControl that implements IDemodRecView, with an empty constructor and no members
 * of its own.
 */
using System.Windows.Forms;
using Jalvanor.SRM3006.Database.Views.RegistersView.Interfaces;
using SrmWin = Jalvanor.SRM3006.Windows.Forms;

namespace Jalvanor.SRM3006.Database.Views.RegistersView
{
  public class DemodRecView : UserControl, IDemodRecView
  {
    public DemodRecView()
    {
    }
  }
}
