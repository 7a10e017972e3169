/*
 * Shows one additional evaluation result as a collapsible panel with an on/off check box and a
 * trace selector. Show copies the data into the controls, then sets Available, which sizes the
 * panel by result kind. The height is kept in ControlHeight, and changes are announced through
 * OnControlHeightChanged. User edits raise SettingsChanged; values written by Show are kept silent
 * through the _setByCode flag. Show must run with non-null data before Available is set to true,
 * because the Available setter reads that data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Jalvanor.SRM3006.Database.Views.DatabaseEvaluationViews.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;
using DevComponents.DotNetBar;
using Jalvanor.SRM3006.Infrastructure.Interface.Constants;
using SRMUserControls;

namespace Jalvanor.SRM3006.Database.Views.DatabaseEvaluationViews.EvaluationControls
{
    public partial class AdditionalResultsView : UserControl
    {
        /// <summary>
        /// Assigned only in Show; setting Available to true while this is still null throws a
        /// NullReferenceException.
        /// </summary>
        private IEvaluationAdditionalResultsData _additionalResultsData;
        private bool _available = false;
        /// <summary>
        /// True while Show writes to the check box and combo box, so their change handlers do not
        /// report those writes as user edits.
        /// </summary>
        private bool _setByCode = false;
        public event EventHandler SettingsChanged;


        #region Constructor

        public AdditionalResultsView()
        {
            InitializeComponent();
            AutoSize = false;
            Dock = DockStyle.Top;
            BackColor = Globals.ControlBackgroundColor;
            _expandablePanelTableLayoutPanel.BackColor = Globals.ControlBackgroundColor;
            // With the designer sizes, the expanded height is 47 + 20 = 67, and the collapsed
            // height is only the title row at Y = 20.
            if (_expandablePanel.Expanded == true)
            {
                ControlHeight = _expandablePanelTableLayoutPanel.Size.Height + _expandablePanelTableLayoutPanel.Bounds.Y;
            }
            else
            {
                ControlHeight = _expandablePanelTableLayoutPanel.Bounds.Y;
            }
        }

        #endregion



        #region Event Handler

        public event EventHandler OnControlHeightChanged;

        private void _expandablePanel_ExpandedChanged(object sender, ExpandedChangeEventArgs e)
        {
            if (OnControlHeightChanged != null)
            {
                // The ControlHeight setter also raises OnControlHeightChanged when the height
                // differs, so a listener can get two calls for one expand or collapse.
                ControlHeight = _expandablePanel.Size.Height;
                OnControlHeightChanged(sender, e);
            }
        }

        private void checkBoxX1_CheckedChanged(object sender, EventArgs e)
        {
            // Raised only for user edits, never while Show is writing values.
            if (SettingsChanged != null && !_setByCode)
            {
                SettingsChanged(sender, e);
            }

        }

        private void comboBoxEx1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SettingsChanged != null && !_setByCode)
            {
                SettingsChanged(sender, e);
            }
        }

        #endregion



        #region Properties

        public bool IsOn
        {
            get { return checkBoxX1.Checked; }
        }

        public TraceTypes SelectedTrace
        {
            // Needs a selected item, because a null SelectedItem cannot be unboxed to TraceTypes.
            get { return (TraceTypes)comboBoxEx1.SelectedItem; }
        }

        public int ControlHeight
        {
            get
            {
                // Reports the height of the whole user control, not just the panel.
                return Bounds.Height;
                
            }
            set
            {
                Rectangle area = Bounds;
                // Setting the same height again resizes nothing and raises no event.
                if (area.Height != value)
                {
                    SetBounds(Bounds.X, Bounds.Y, Bounds.Width, value);

                    if (OnControlHeightChanged != null)
                    {
                       OnControlHeightChanged(this, new EventArgs());
                    }
                }
            }
        }
        
        public bool Available
        {
            get
            {
                return _available;
            }
            set
            {
                _available = value;
                if (_available == true)
                {
                    AutoSize = true;
                    switch (_additionalResultsData.AdditionalResult)
                    {
                        case AdditionalResult.Distribution:
                        case AdditionalResult.UmtsRatio:
                            {
                                // Distribution and UmtsRatio show the title plus the whole table, 20 + 47 = 67 with
                                // the designer sizes.
                                _expandablePanel.SetBounds(_expandablePanel.Bounds.X, _expandablePanel.Bounds.Y, _expandablePanel.Bounds.Width, _expandablePanelTableLayoutPanel.Bounds.Y + _expandablePanelTableLayoutPanel.Height);
                                ControlHeight = _expandablePanel.Size.Height;
                            }
                            break;

                        case AdditionalResult.DutyCycle:
                            {
                                // DutyCycle hides the trace row by cutting the height at labelX2's
                                // offset: 20 + 47 - 24 = 43 with the designer sizes, which leaves
                                // the title and the check box row.
                                _expandablePanel.SetBounds(_expandablePanel.Bounds.X, _expandablePanel.Bounds.Y, _expandablePanel.Bounds.Width, _expandablePanelTableLayoutPanel.Bounds.Y + _expandablePanelTableLayoutPanel.Height - labelX2.Bounds.Y);
                                ControlHeight = _expandablePanel.Size.Height;
                            }
                            break;

                        // Any other result kind collapses the control to zero height, the same as
                        // when it is unavailable.
                        default:
                            {
                                AutoSize = false;
                                ControlHeight = 0; 
                            }
                            break;
                    }
                }
                else
                {          
                    AutoSize = false;
                    ControlHeight = 0; 
                }
            }
        } 

        #endregion


        #region Methods

        public void Show(IEvaluationAdditionalResultsData aEvaluationAdditionalResultsData)
        {
            // A null argument leaves the earlier data and layout unchanged.
            if (aEvaluationAdditionalResultsData == null)
            {
                return;
            }

            _additionalResultsData = aEvaluationAdditionalResultsData;
            
            // Unavailable data leaves the controls as they were; only the Available assignment
            // below collapses the view.
            if (_additionalResultsData.Available == true)
            {
                // The data object must be a GlobalizedObject at run time; its property descriptors
                // supply the localized labels.
                PropertyDescriptorCollection propertyDescriptorCollection = ((GlobalizedObject)(object)_additionalResultsData).GetProperties();
                // The title ID is built from the result kind, for example
                // "ID_AdditionalResultsTitleText.Distribution".
                _expandablePanel.TitleText = LanguagePicker.Instance.GetValueForID("ID_AdditionalResultsTitleText." + _additionalResultsData.AdditionalResult.ToString());
                labelX1.Text = ((GlobalizedPropertyDescriptor)propertyDescriptorCollection["AdditionalResult"]).DisplayDependentName(_additionalResultsData.AdditionalResult.ToString());

                checkBoxX1.Text = ((GlobalizedPropertyDescriptor)propertyDescriptorCollection["IsOn"]).DisplayName;
                checkBoxX1.Visible = true;
                _setByCode = true;
                // Assigning only on a real difference avoids raising CheckedChanged at all.
                if (checkBoxX1.Checked != _additionalResultsData.IsOn) checkBoxX1.Checked = _additionalResultsData.IsOn;
                _setByCode = false;

                labelX2.Text = ((GlobalizedPropertyDescriptor)propertyDescriptorCollection["TraceList"]).DisplayName;
                IList<TraceTypes> traceList = _additionalResultsData.TraceList;
                _setByCode = true;
                comboBoxEx1.Items.Clear();
                for (int i = 0; i < traceList.Count; i++)
                {
                    comboBoxEx1.Items.Add(traceList[i]);
                }
                if (comboBoxEx1.Items.Count > 0)
                {
                    if (comboBoxEx1.Items.Contains(_additionalResultsData.SelectedTraceType))
                    {
                        comboBoxEx1.SelectedItem = _additionalResultsData.SelectedTraceType;
                    }
                    else
                    {
                        // When the stored trace is not in the new list, the first trace is chosen.
                        // SettingsChanged is raised on purpose, with the combo box as sender, so
                        // the owner learns about the replaced selection.
                        comboBoxEx1.SelectedItem = comboBoxEx1.Items[0];

                        if (SettingsChanged != null)
                        {
                            SettingsChanged(comboBoxEx1, new EventArgs());
                        }
                    }
                }
                else
                {
                    // With an empty list nothing is selected, so SelectedTrace cannot be read
                    // afterwards.
                    comboBoxEx1.Text = string.Empty;
                }
                _setByCode = false;
            }

            // Runs last, whether or not the data is available, so the height always matches the
            // most recent data.
            Available = _additionalResultsData.Available;     
        } 

        #endregion
    }
}
