using System.Windows.Forms;
using Jalvanor.SRM3006.Database.Common;
using Jalvanor.SRM3006.Database.Constants;
using Jalvanor.SRM3006.ObjectModel;
using Jalvanor.SRM3006.Database.Views.DatabaseDataOptionViews.OptionControls;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments;
using Jalvanor.SRM3006.ObjectModel.ModelExtensions.Interfaces;
using Jalvanor.SRM3006.Windows.Forms.UserControls;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using DevComponents.AdvTree;


namespace Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph
{
    /// <summary>
    /// sent when the user moves a graphical element like a marker;
    /// </summary>
    public delegate void GraphicalMarkerChangeHandler(object sender, GraphicalMarkerChangeEventArgs e);
}
