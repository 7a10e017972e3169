/*
 * Hosts a collapsible titled panel and keeps track of how tall the control should be, so a parent
 * can lay it out again. The constructor sets ControlHeight from the panel's starting expanded
 * state. SetCompareWithData replaces the title with a localized display name taken from the data
 * object. When the panel expands or collapses, the handler updates the height and raises
 * OnControlHeightChanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Jalvanor.SRM3006.Database.Views.DatabaseEvaluationViews.Interfaces;
using Jalvanor.SRM3006.Infrastructure.Interface.Constants;
using SRMUserControls;

namespace Jalvanor.SRM3006.Database.Views.DatabaseEvaluationViews.EvaluationControls
{
    public partial class CompareWithView : UserControl
    {
        /// <summary>
        /// Matches the panel's 20-pixel title bar set in the designer, so a collapsed control is
        /// one title bar high.
        /// </summary>
        private const int defaultSize = 20;

        private int _controlHeight;

        private ICompareWithData _expandablePanelInfo;



        public CompareWithView()
        {
            InitializeComponent();

            BackColor = Globals.ControlBackgroundColor;
            _expandablePanelTableLayoutPanel.BackColor = Globals.ControlBackgroundColor;


            // Expanded: 20 (table row) + 20 (title) = 40, the designer's size; collapsed: 20.
            if (_expandablePanel.Expanded == true)
            {
                ControlHeight = _expandablePanelTableLayoutPanel.Size.Height + defaultSize;
            }
            else
            {
                ControlHeight = defaultSize;
            }
        }

        public int ControlHeight
        {
            get
            {
                return _controlHeight;
            }
            set
            {
                _controlHeight = value;
            }
        }

        /// <param name="aCompareWithData"></param>
        public void SetCompareWithData(ICompareWithData aCompareWithData)
        {
            _expandablePanelInfo = aCompareWithData;

            // The data must derive from GlobalizedObject. If no property is named
            // "ExpandablePanelTitle", the indexer returns null and the next line throws.
            PropertyDescriptorCollection properties = ((GlobalizedObject)_expandablePanelInfo).GetProperties();
            _expandablePanel.TitleText = ((GlobalizedPropertyDescriptor)properties["ExpandablePanelTitle"]).DisplayName;
        }


        public event EventHandler OnControlHeightChanged;

        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _expandablePanel_ExpandedChanged(object sender, DevComponents.DotNetBar.ExpandedChangeEventArgs e)
        {
            // ControlHeight is updated only while a listener is attached. The event's sender is
            // the panel, not this control.
            if (OnControlHeightChanged != null)
            {
                ControlHeight = _expandablePanel.Size.Height;
                OnControlHeightChanged(sender, e);
            }
        }
    }
}
