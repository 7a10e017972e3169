using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.Database.Views.ReportForms
{
    /// <summary>
    /// Shows the graph of the current dataset as the report draws it.
    /// </summary>
    public partial class ReportPreview : ALRITRA2007Form
    {
        public ReportPreview(IGenericGraphData aGenericGraphData)
        {
            InitializeComponent();

            Text = LanguagePicker.Instance.GetValueForID("ID_ReportToolTipPreview");
            _genericGraphControl.Show(aGenericGraphData);
        }
    }
}
