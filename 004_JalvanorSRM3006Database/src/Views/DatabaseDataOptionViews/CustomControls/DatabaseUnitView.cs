/*
 * Hosts a collapsible unit picker: a labeled drop-down list whose entries, selection and captions
 * come from an IUnitInfoData passed to SetUnitInfoData. Picking an entry raises OnUnitChanged.
 * Expanding or collapsing the panel recomputes ControlHeight and raises OnControlHeightChanged so
 * a parent can lay itself out again. SetUnitInfoData must run before SelectedUnit is read, because
 * the combo box starts empty.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;


using Jalvanor.SRM3006.Infrastructure.Interface.Constants;
using Jalvanor.SRM3006.Database.Views.DatabaseDataOptionViews.Interfaces;
using Jalvanor.SRM3006.Database.Partitions.DatabasePartition.UIElements;

using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model;
using SRMUserControls;

namespace Jalvanor.SRM3006.Database.Views.DatabaseDataOptionViews.CustomControls
{
    public partial class DatabaseUnitView : UserControl
    {
        private int _controlHeight;

        private IUnitInfoData _databaseUnitInfo;
        /// <summary>
        /// Pixel height used per table row and for the collapsed state.
        /// </summary>
        const int defaultSize = 20;


        #region EventHandler


        public event System.EventHandler OnUnitChanged;

        #endregion


        #region Construction and Destruction

        public DatabaseUnitView()
        {
            InitializeComponent();
                        
            SetControlBackColor();
            // With the designer's single row, both branches yield 20: 1 × 20 when expanded,
            // defaultSize when collapsed.
            if (_unitExpandablePanel.Expanded)
            {
                ControlHeight = _unitTableLayoutPanel.RowCount * defaultSize;
            }
            else
            {
                ControlHeight = defaultSize;
            }

        }
       
        #endregion

        public int ControlHeight
        {
            get { return _controlHeight; }
            set { _controlHeight = value; }
        }

        public void SetUnitInfoData(IUnitInfoData aUnitInfoData)
        {
            _databaseUnitInfo = aUnitInfoData;
            // Captions are the localized display names of the UnitTitle and Unit properties, read
            // through GlobalizedObject descriptors, so aUnitInfoData must derive from
            // GlobalizedObject.
            PropertyDescriptorCollection Props = ((GlobalizedObject)_databaseUnitInfo).GetProperties();
            _unitExpandablePanel.TitleText = Props["UnitTitle"].DisplayName;
            _lblUnitText.Text = Props["Unit"].DisplayName;

            // The handler is detached while the list is cleared, refilled and preselected, so
            // loading data raises no OnUnitChanged; it is reattached afterwards.
            _comboBoxUnitValue.SelectedIndexChanged -= new EventHandler(_comboBoxUnitValue_SelectedIndexChanged);
            _comboBoxUnitValue.Items.Clear();
            foreach (String Unit in _databaseUnitInfo.Unit)
            {
                _comboBoxUnitValue.Items.Add(Unit);
            }
            _comboBoxUnitValue.SelectedItem = _databaseUnitInfo.SelectedUnit;
            _comboBoxUnitValue.SelectedIndexChanged += new EventHandler(_comboBoxUnitValue_SelectedIndexChanged);
        }

        #region EventHandler

        public event System.EventHandler OnControlHeightChanged;

        #endregion

        #region Private Functions
        private void SetControlBackColor()
        {
            // Replaces the transparent colors set in the designer with the shared background
            // color.
            this.BackColor = Globals.ControlBackgroundColor;
            this._unitTableLayoutPanel.BackColor = Globals.ControlBackgroundColor;
            this._lblUnitText.BackColor = Globals.ControlBackgroundColor;
            this._comboBoxUnitValue.BackColor = Globals.ControlBackgroundColor;
        }


        #endregion

        private void _unitExpandablePanel_ExpandedChanged(object sender, ExpandedChangeEventArgs e)
        {
            if (OnControlHeightChanged != null)
            {
                // ControlHeight is updated only when a listener is attached; it becomes the panel
                // height plus 2, so 63 becomes 65.
                ControlHeight = _unitExpandablePanel.Size.Height+2;
                OnControlHeightChanged(sender, e);
            }
        }

        public string SelectedUnit
        {
            get
            {
                return _comboBoxUnitValue.SelectedItem.ToString();
            }
        }

        private void _comboBoxUnitValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Passes this control, not the combo box, as the sender.
            OnUnitChanged(this, new EventArgs());
        }

    }
}
