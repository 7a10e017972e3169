/*
 * Declares a Windows Forms user control that adds no fields, layout or event handling of its own,
 * so its look and behavior are those of UserControl.
 */
using System.Windows.Forms;

using Jalvanor.SRM3006.ObjectModel.Model;
using Jalvanor.SRM3006.ObjectModel.View.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Provider;
using Jalvanor.Infrastructure.Interface.DateTimeExtensions;

using CoreView = Jalvanor.SRM3006.ObjectModel.View;
using ModelAccess = Jalvanor.SRM3006.ObjectModel.ModelAccess;
using Evaluation = Jalvanor.SRM3006.ObjectModel.ModelAccess.Evaluation;
using Model = Jalvanor.SRM3006.ObjectModel.Model;

using Jalvanor.SRM3006.Windows.Forms.Services;
using Jalvanor.SRM3006.Windows.Forms.Controls.DataGridView;
using Jalvanor.SRM3006.Windows.Forms.UserControls;

using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.MeasurementMode.Interfaces;
using Jalvanor.SRM3006.ObjectModel.SRM;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.MeasurementMode;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Workspace;
using Jalvanor.SRM3006.Windows.Forms.UserControls.DAL.BindingSource;
using Jalvanor.SRM3006.Windows.Forms.UserControls.DataGridViewUserControl;

namespace Jalvanor.SRM3006.Database.Views.RegistersView.GenericTable.Controls
{
    /// <summary>
    /// The class is not partial and declares only a constructor, so any child controls or bindings
    /// have to be added here.
    /// </summary>
    public class DirectionFindingInfoBearingControl : UserControl
    {
        /// <summary>
        /// The constructor runs no setup, so a new instance has no child controls and starts as an
        /// empty UserControl surface.
        /// </summary>
        public DirectionFindingInfoBearingControl()
        {
        }
    }
}
