/*
 * Shows a collapsible post-processing section with an extrapolation on/off checkbox and a
 * read-only extrapolation factor, which a button edits through a separate dialog.
 * SetPostProcessingData fills the labels, checkbox and factor from a data object. After that, IsOn
 * reads the checkbox directly and ExtrapollationFactor returns a factor held in this control that
 * only the button changes. User edits raise SettingsChanged. Expanding or collapsing recomputes
 * ControlHeight and raises OnControlHeightChanged so a host can resize its layout.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Jalvanor.SRM3006.Database.Views.DatabaseEvaluationViews.Interfaces;
using DevComponents.DotNetBar;
using Jalvanor.SRM3006.Infrastructure.Interface.Constants;
using Jalvanor.SRM3006.Windows.Forms.UserControls;
using SRMUserControls;

namespace Jalvanor.SRM3006.Database.Views.DatabaseEvaluationViews.EvaluationControls
{
    public class PostProcessingView : UserControl
    {
        #region private fields 
        private System.ComponentModel.IContainer components;

        private ExpandablePanel _expandablePanel;

        private TableLayoutPanel _expandablePanelTableLayoutPanel;

        private LabelX labelX1;
        
        private LabelX labelX2;

        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX1;

        private DevComponents.DotNetBar.Controls.TextBoxX _textBoxXFactorValue;

        private DevComponents.DotNetBar.ButtonX _btnSetFactor;

        /// <summary>
        /// default size of bounding control
        /// </summary>
        private int defaultSize; 

        private int _controlHeight;
        
        private IPostProcessingData _expandablePanelInfo;

        /// <summary>
        /// Set while SetPostProcessingData writes the checkbox, so checkBoxX1_CheckedChanged can
        /// tell that write apart from a user click.
        /// </summary>
        private bool _changedByCode;
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._expandablePanel = new DevComponents.DotNetBar.ExpandablePanel();
            this._expandablePanelTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._btnSetFactor = new DevComponents.DotNetBar.ButtonX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.checkBoxX1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this._textBoxXFactorValue = new DevComponents.DotNetBar.Controls.TextBoxX();
            this._expandablePanel.SuspendLayout();
            this._expandablePanelTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _expandablePanel
            // 
            this._expandablePanel.AutoSize = true;
            this._expandablePanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._expandablePanel.CanvasColor = System.Drawing.SystemColors.Control;
            this._expandablePanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this._expandablePanel.Controls.Add(this._expandablePanelTableLayoutPanel);
            this._expandablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._expandablePanel.ExpandOnTitleClick = true;
            this._expandablePanel.Location = new System.Drawing.Point(0, 0);
            this._expandablePanel.Name = "_expandablePanel";
            this._expandablePanel.Size = new System.Drawing.Size(250, 77);
            this._expandablePanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this._expandablePanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this._expandablePanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this._expandablePanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this._expandablePanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this._expandablePanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this._expandablePanel.Style.GradientAngle = 90;
            this._expandablePanel.TabIndex = 0;
            this._expandablePanel.TitleHeight = 20;
            this._expandablePanel.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this._expandablePanel.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this._expandablePanel.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this._expandablePanel.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this._expandablePanel.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this._expandablePanel.TitleStyle.GradientAngle = 90;
            this._expandablePanel.TitleText = "ID_PostProcessingTitleText";
            this._expandablePanel.ExpandedChanged += new DevComponents.DotNetBar.ExpandChangeEventHandler(this._expandablePanel_ExpandedChanged);
            // 
            // _expandablePanelTableLayoutPanel
            // 
            this._expandablePanelTableLayoutPanel.AutoSize = true;
            this._expandablePanelTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._expandablePanelTableLayoutPanel.ColumnCount = 3;
            this._expandablePanelTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._expandablePanelTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._expandablePanelTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._expandablePanelTableLayoutPanel.Controls.Add(this._btnSetFactor, 2, 1);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.labelX1, 0, 0);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.labelX2, 0, 1);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.checkBoxX1, 1, 0);
            this._expandablePanelTableLayoutPanel.Controls.Add(this._textBoxXFactorValue, 1, 1);
            this._expandablePanelTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._expandablePanelTableLayoutPanel.Location = new System.Drawing.Point(0, 20);
            this._expandablePanelTableLayoutPanel.Name = "_expandablePanelTableLayoutPanel";
            this._expandablePanelTableLayoutPanel.RowCount = 2;
            this._expandablePanelTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._expandablePanelTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._expandablePanelTableLayoutPanel.Size = new System.Drawing.Size(250, 55);
            this._expandablePanelTableLayoutPanel.TabIndex = 1;
            // 
            // _btnSetFactor
            // 
            this._btnSetFactor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this._btnSetFactor.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this._btnSetFactor.Dock = System.Windows.Forms.DockStyle.Fill;
            this._btnSetFactor.Location = new System.Drawing.Point(231, 30);
            this._btnSetFactor.Margin = new System.Windows.Forms.Padding(1);
            this._btnSetFactor.Name = "_btnSetFactor";
            this._btnSetFactor.Size = new System.Drawing.Size(18, 24);
            this._btnSetFactor.TabIndex = 9;
            this._btnSetFactor.TabStop = false;
            this._btnSetFactor.Text = "...";
            this._btnSetFactor.Click += new System.EventHandler(this._btnSetFactor_Click);
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelX1.Location = new System.Drawing.Point(3, 3);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(75, 23);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "labelX1";
            // 
            // labelX2
            // 
            this.labelX2.AutoSize = true;
            this.labelX2.BackgroundStyle.Class = "";
            this.labelX2.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelX2.Location = new System.Drawing.Point(3, 32);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(39, 15);
            this.labelX2.TabIndex = 1;
            this.labelX2.Text = "labelX2";
            this.labelX2.WordWrap = true;
            // 
            // checkBoxX1
            // 
            this.checkBoxX1.BackgroundStyle.Class = "";
            this._expandablePanelTableLayoutPanel.SetColumnSpan(this.checkBoxX1, 2);
            this.checkBoxX1.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxX1.Location = new System.Drawing.Point(84, 3);
            this.checkBoxX1.Name = "checkBoxX1";
            this.checkBoxX1.Size = new System.Drawing.Size(163, 23);
            this.checkBoxX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX1.TabIndex = 2;
            this.checkBoxX1.Text = "checkBoxX1";
            this.checkBoxX1.CheckedChanged += new System.EventHandler(this.checkBoxX1_CheckedChanged);
            // 
            // textBoxXFactorValue
            // 
            this._textBoxXFactorValue.BackColor = System.Drawing.SystemColors.Window;
            this._textBoxXFactorValue.Border.Class = "TextBoxBorder";
            this._textBoxXFactorValue.Dock = System.Windows.Forms.DockStyle.Top;
            this._textBoxXFactorValue.Location = new System.Drawing.Point(84, 32);
            this._textBoxXFactorValue.Name = "_textBoxXFactorValue";
            this._textBoxXFactorValue.ReadOnly = true;
            this._textBoxXFactorValue.Size = new System.Drawing.Size(143, 20);
            this._textBoxXFactorValue.TabIndex = 3;
            // 
            // PostProcessingView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this._expandablePanel);
            this.Name = "PostProcessingView";
            this.Size = new System.Drawing.Size(250, 77);
            this._expandablePanel.ResumeLayout(false);
            this._expandablePanel.PerformLayout();
            this._expandablePanelTableLayoutPanel.ResumeLayout(false);
            this._expandablePanelTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }


        #region constructors
        /// <summary>
        /// C'tor
        /// </summary>
        public PostProcessingView()
        {
            // InitializeComponent leaves AutoSize on; it is switched off afterwards so the control
            // stops sizing itself to its content and docks at the top of its container instead.
            InitializeComponent();
            this.AutoSize = false;
            this.Dock = DockStyle.Top;
            // The table's top offset is the space taken by the panel title, so it serves as the
            // collapsed height; with the designer layout the table sits at Y=20, matching
            // TitleHeight.
            defaultSize = _expandablePanelTableLayoutPanel.Bounds.Y;
            
            // Corporate Design 
            this.BackColor = Globals.ControlBackgroundColor;
            _expandablePanelTableLayoutPanel.BackColor = Globals.ControlBackgroundColor;

            if (_expandablePanel.Expanded)
            {
                // Expanded height is the title offset plus the table height, e.g. 20 + 55 = 75
                // with the designer sizes.
                ControlHeight = _expandablePanelTableLayoutPanel.Size.Height+defaultSize;
            }
            else
            {
                ControlHeight = defaultSize;
            }
        }
        #endregion

        #region public properties
        public int ControlHeight
        {
            get { return _controlHeight; }
            set { _controlHeight = value; }
        }

        /// <summary>
        /// The argument must be a GlobalizedObject whose properties include the four names looked
        /// up below, each as a GlobalizedPropertyDescriptor; otherwise the casts or the DisplayName
        /// access throw.
        /// </summary>
        public void SetPostProcessingData(IPostProcessingData aPostProcessingData)
        {
            _expandablePanelInfo = aPostProcessingData;
            // The factor is copied once here; later button edits change only _currentFactor, not
            // the data object.
            _currentFactor = _expandablePanelInfo.ExtrapolationFactor;
            PropertyDescriptorCollection propertyDescriptorCollection =
                           ((GlobalizedObject)_expandablePanelInfo).GetProperties();

            _expandablePanel.TitleText = ((GlobalizedPropertyDescriptor)propertyDescriptorCollection["ExpandablePanelTitle"]).DisplayName;
            labelX1.Text = ((GlobalizedPropertyDescriptor)propertyDescriptorCollection["PostprocessingDescriptor"]).DisplayName;
            labelX2.Text = ((GlobalizedPropertyDescriptor)propertyDescriptorCollection["ExtrapolationFactor"]).DisplayName;
            checkBoxX1.Text = ((GlobalizedPropertyDescriptor)propertyDescriptorCollection["IsOnExptrapolation"]).DisplayName;
            // The flag brackets this assignment so the CheckedChanged handler does not report the
            // load as a user change.
            _changedByCode = true;
            checkBoxX1.Checked = _expandablePanelInfo.IsOnExptrapolation;
            _changedByCode = false;
            // Trim removes leading or trailing spaces that the literal spaces in the format
            // pattern can leave.
            _textBoxXFactorValue.Text = _expandablePanelInfo.ExtrapolationFactor.ToString("### ##0.### ###").Trim();
        }
        #endregion

        #region events
        public event EventHandler OnControlHeightChanged;

        private void _expandablePanel_ExpandedChanged(object sender, ExpandedChangeEventArgs e)
        {
            if (OnControlHeightChanged != null)
            {
                // ControlHeight is recomputed only when a listener is attached; when collapsed it
                // falls back to the title offset alone.
                ControlHeight = _expandablePanel.Expanded ? _expandablePanelTableLayoutPanel.Size.Height + defaultSize : defaultSize;
                OnControlHeightChanged(sender, e);
            }
        }
        #endregion

        #region public properties
        public bool IsOn
        {
            get 
            { 
                return checkBoxX1.Checked; 
            }
        }

        private float _currentFactor;
        public float ExtrapollationFactor
        {
            get { return _currentFactor; }
        }
        #endregion

        #region event handlers
        public event EventHandler SettingsChanged;
        private void _btnSetFactor_Click(object sender, EventArgs e)
        {
            ParameterProcessing f = new ParameterProcessing();
            // The dialog is seeded with the current factor and returns the value to use.
            float Ausdruck = f.callParaProcessing(this.ExtrapollationFactor);

            // A result is accepted only when it is positive and differs from 100000000; for any
            // other result the factor, the text box and the listeners are left untouched.
            if ((0 < Ausdruck) && (Ausdruck != 100000000)) //hier wird abgefragt, ob in Fenster_4.vb Änderungen gespeichert sind
            {
                try
                {
                    _currentFactor = Ausdruck;
                }

                catch
                {
                    _currentFactor = 1; //Neuer Faktor für Extrapolation
                }
                
                // The text box is refreshed so the displayed factor matches the value in use.
                _textBoxXFactorValue.Text = _currentFactor.ToString("### ##0.### ###").Trim();
                // Listeners are notified after the text box is updated, so a handler reading
                // ExtrapollationFactor sees the new value.
                if (SettingsChanged != null)
                {
                    SettingsChanged(this, new EventArgs());
                }
            }   
        }

        private void checkBoxX1_CheckedChanged(object sender, EventArgs e)
        {
            // Only user toggles raise SettingsChanged; programmatic loads are filtered out by
            // _changedByCode.
            if (!_changedByCode && SettingsChanged != null)
            {
                SettingsChanged(this, new EventArgs());
            }
        }
        #endregion
    }
}
