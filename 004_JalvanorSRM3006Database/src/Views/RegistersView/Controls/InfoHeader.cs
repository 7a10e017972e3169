/*
 * Shows a compact header of captioned values for one data item in a docked, auto-sizing table.
 * Show takes an IInfoHeaderData object that must also be a GlobalizedObject. Captions come from
 * its globalized property descriptors and values from its interface properties. Show then shrinks
 * the control to the height of the filled rows and stretches both separator images to match.
 * Passing null to Show, or calling Clear, blanks every label.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using SRMUserControls;
using Jalvanor.SRM3006.Database.Views.RegistersView.Interfaces;

namespace Jalvanor.SRM3006.Database.Views.RegistersView.Controls
{
    public class InfoHeader : System.Windows.Forms.UserControl
    {

        #region Constructor

        public InfoHeader()
        {
            InitializeComponent();
            
        }

        #endregion

        #region Public

        /// <summary>
        /// A non-null argument must cast to GlobalizedObject and expose Model, SerialNr,
        /// AntennaName, CableName, ServiceTableName and StandardName as
        /// GlobalizedPropertyDescriptor. Otherwise the cast or the DisplayName read throws.
        /// </summary>
        public void Show(IInfoHeaderData aInfoHeaderData)
        {
            _infoHeaderData = aInfoHeaderData;
            _available = (_infoHeaderData != null);
            
            if (_available)
            {
                GlobalizedObject globalizedObject = (GlobalizedObject)_infoHeaderData;
                PropertyDescriptorCollection lPropColl = globalizedObject.GetProperties();
                // The meter and configuration headings take text straight from the data, with no
                // colon appended.
                labelDatasetHeaderMeter.Text = _infoHeaderData.MeterText;
                labelDatasetHeaderModel.Text = ((GlobalizedPropertyDescriptor) lPropColl["Model"]).DisplayName + ":";
                labelDatasetHeaderSerialNr.Text = ((GlobalizedPropertyDescriptor)lPropColl["SerialNr"]).DisplayName + ":";
                labelDatasetHeaderConfiguration.Text = _infoHeaderData.ConfigurationText;
                labelDatasetHeaderAntenna.Text = ((GlobalizedPropertyDescriptor)lPropColl["AntennaName"]).DisplayName + ":";
                labelDatasetHeaderCable.Text = ((GlobalizedPropertyDescriptor)lPropColl["CableName"]).DisplayName + ":";
                labelDatasetHeaderService.Text = ((GlobalizedPropertyDescriptor)lPropColl["ServiceTableName"]).DisplayName + ":";
                labelDatasetHeaderStandard.Text = ((GlobalizedPropertyDescriptor)lPropColl["StandardName"]).DisplayName + ":";

                labelDatasetHeaderModelValue.Text = _infoHeaderData.Model;
                labelDatasetHeaderSerialNrValue.Text = _infoHeaderData.SerialNr;
                labelDatasetHeaderAntennaValue.Text = _infoHeaderData.AntennaName;
                labelDatasetHeaderCableValue.Text = _infoHeaderData.CableName; 
                labelDatasetHeaderServiceValue.Text = _infoHeaderData.ServiceTableName;
                labelDatasetHeaderStandardValue.Text = _infoHeaderData.StandardName; 

                // The empty placeholder sits in the last row, under the three content rows, so its
                // Top equals their combined height. With the designer values that height is 47.
                int height = labelPlaceHolder.Top;

                SetBounds(Bounds.X, Bounds.Y, Bounds.Width, height);
                // Each separator ends 3 pixels above the new bottom. With height 47, pictureBox2
                // at Top 6 gets 47 - 6 - 3 = 38, and pictureBox3 at Top 20 gets 24.
                pictureBox2.Size = new Size(3, height - pictureBox2.Bounds.Top - 3);
                pictureBox3.Size = new Size(3, height - pictureBox3.Bounds.Top - 3);
            }
            else
            {
                Clear();
            }

        }

        /// <summary>
        /// Empties captions as well as values, replacing even the designer default -/-. The control
        /// size, the separator sizes and the stored data reference stay unchanged.
        /// </summary>
        public void Clear()
        {
            _available = false;

            labelDatasetHeaderMeter.Text =  string.Empty ;
            labelDatasetHeaderConfiguration.Text = string.Empty;
            labelDatasetHeaderModel.Text = string.Empty;
            labelDatasetHeaderAntenna.Text = string.Empty;
            labelDatasetHeaderService.Text = string.Empty;
            labelDatasetHeaderSerialNr.Text = string.Empty;
            labelDatasetHeaderCable.Text = string.Empty;
            labelDatasetHeaderStandard.Text = string.Empty;

            labelDatasetHeaderModelValue.Text = string.Empty;
            labelDatasetHeaderSerialNrValue.Text = string.Empty;
            labelDatasetHeaderAntennaValue.Text = string.Empty;
            labelDatasetHeaderCableValue.Text = string.Empty;
            labelDatasetHeaderServiceValue.Text = string.Empty;
            labelDatasetHeaderStandardValue.Text = string.Empty;


        }

        #endregion

        #region Protected

        /// <summary>
        /// The container is disposed only on an explicit Dispose, not from the finalizer, and only
        /// if it exists.
        /// </summary>
        protected override void Dispose(bool aDisposing)
        {
            if (aDisposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(aDisposing);
        }

        #endregion

        #region Private

        /// <summary>
        /// Builds an eight-column, four-row table. Columns 0-1, 3-4 and 6-7 hold caption/value
        /// pairs, and the 12-pixel columns 2 and 5 hold the separators. The two 50 percent columns
        /// share spare width between value columns 4 and 7. Row 0 holds the bold headings, rows 1-2
        /// the pairs, and row 3 only the placeholder that Show measures.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelDatasetHeaderStandardValue = new System.Windows.Forms.Label();
            this.labelDatasetHeaderServiceValue = new System.Windows.Forms.Label();
            this.labelDatasetHeaderStandard = new System.Windows.Forms.Label();
            this.labelDatasetHeaderService = new System.Windows.Forms.Label();
            this.labelDatasetHeaderCableValue = new System.Windows.Forms.Label();
            this.labelDatasetHeaderAntennaValue = new System.Windows.Forms.Label();
            this.labelDatasetHeaderCable = new System.Windows.Forms.Label();
            this.labelDatasetHeaderAntenna = new System.Windows.Forms.Label();
            this.labelDatasetHeaderSerialNrValue = new System.Windows.Forms.Label();
            this.labelDatasetHeaderConfiguration = new System.Windows.Forms.Label();
            this.labelDatasetHeaderModelValue = new System.Windows.Forms.Label();
            this.labelDatasetHeaderSerialNr = new System.Windows.Forms.Label();
            this.labelDatasetHeaderModel = new System.Windows.Forms.Label();
            this.labelDatasetHeaderMeter = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.labelPlaceHolder = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 8;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.labelDatasetHeaderStandardValue, 7, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelDatasetHeaderServiceValue, 7, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelDatasetHeaderStandard, 6, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelDatasetHeaderService, 6, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelDatasetHeaderCableValue, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelDatasetHeaderAntennaValue, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelDatasetHeaderCable, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelDatasetHeaderAntenna, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelDatasetHeaderSerialNrValue, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelDatasetHeaderConfiguration, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelDatasetHeaderModelValue, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelDatasetHeaderSerialNr, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelDatasetHeaderModel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelDatasetHeaderMeter, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox2, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox3, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelPlaceHolder, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(434, 62);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // labelDatasetHeaderStandardValue
            // 
            this.labelDatasetHeaderStandardValue.AutoSize = true;
            this.labelDatasetHeaderStandardValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDatasetHeaderStandardValue.Location = new System.Drawing.Point(329, 32);
            this.labelDatasetHeaderStandardValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDatasetHeaderStandardValue.Name = "labelDatasetHeaderStandardValue";
            this.labelDatasetHeaderStandardValue.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.labelDatasetHeaderStandardValue.Size = new System.Drawing.Size(18, 15);
            this.labelDatasetHeaderStandardValue.TabIndex = 3;
            this.labelDatasetHeaderStandardValue.Text = "-/-";
            // 
            // labelDatasetHeaderServiceValue
            // 
            this.labelDatasetHeaderServiceValue.AutoSize = true;
            this.labelDatasetHeaderServiceValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDatasetHeaderServiceValue.Location = new System.Drawing.Point(329, 17);
            this.labelDatasetHeaderServiceValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDatasetHeaderServiceValue.Name = "labelDatasetHeaderServiceValue";
            this.labelDatasetHeaderServiceValue.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.labelDatasetHeaderServiceValue.Size = new System.Drawing.Size(18, 15);
            this.labelDatasetHeaderServiceValue.TabIndex = 2;
            this.labelDatasetHeaderServiceValue.Text = "-/-";
            // 
            // labelDatasetHeaderStandard
            // 
            this.labelDatasetHeaderStandard.AutoSize = true;
            this.labelDatasetHeaderStandard.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDatasetHeaderStandard.Location = new System.Drawing.Point(268, 32);
            this.labelDatasetHeaderStandard.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDatasetHeaderStandard.Name = "labelDatasetHeaderStandard";
            this.labelDatasetHeaderStandard.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.labelDatasetHeaderStandard.Size = new System.Drawing.Size(53, 15);
            this.labelDatasetHeaderStandard.TabIndex = 1;
            this.labelDatasetHeaderStandard.Text = "Standard:";
            // 
            // labelDatasetHeaderService
            // 
            this.labelDatasetHeaderService.AutoSize = true;
            this.labelDatasetHeaderService.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDatasetHeaderService.Location = new System.Drawing.Point(268, 17);
            this.labelDatasetHeaderService.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDatasetHeaderService.Name = "labelDatasetHeaderService";
            this.labelDatasetHeaderService.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.labelDatasetHeaderService.Size = new System.Drawing.Size(43, 15);
            this.labelDatasetHeaderService.TabIndex = 0;
            this.labelDatasetHeaderService.Text = "Service";
            // 
            // labelDatasetHeaderCableValue
            // 
            this.labelDatasetHeaderCableValue.AutoSize = true;
            this.labelDatasetHeaderCableValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDatasetHeaderCableValue.Location = new System.Drawing.Point(147, 32);
            this.labelDatasetHeaderCableValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDatasetHeaderCableValue.Name = "labelDatasetHeaderCableValue";
            this.labelDatasetHeaderCableValue.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.labelDatasetHeaderCableValue.Size = new System.Drawing.Size(18, 15);
            this.labelDatasetHeaderCableValue.TabIndex = 3;
            this.labelDatasetHeaderCableValue.Text = "-/-";
            // 
            // labelDatasetHeaderAntennaValue
            // 
            this.labelDatasetHeaderAntennaValue.AutoSize = true;
            this.labelDatasetHeaderAntennaValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDatasetHeaderAntennaValue.Location = new System.Drawing.Point(147, 17);
            this.labelDatasetHeaderAntennaValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDatasetHeaderAntennaValue.Name = "labelDatasetHeaderAntennaValue";
            this.labelDatasetHeaderAntennaValue.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.labelDatasetHeaderAntennaValue.Size = new System.Drawing.Size(18, 15);
            this.labelDatasetHeaderAntennaValue.TabIndex = 2;
            this.labelDatasetHeaderAntennaValue.Text = "-/-";
            // 
            // labelDatasetHeaderCable
            // 
            this.labelDatasetHeaderCable.AutoSize = true;
            this.labelDatasetHeaderCable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDatasetHeaderCable.Location = new System.Drawing.Point(89, 32);
            this.labelDatasetHeaderCable.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDatasetHeaderCable.Name = "labelDatasetHeaderCable";
            this.labelDatasetHeaderCable.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.labelDatasetHeaderCable.Size = new System.Drawing.Size(37, 15);
            this.labelDatasetHeaderCable.TabIndex = 1;
            this.labelDatasetHeaderCable.Text = "Cable:";
            // 
            // labelDatasetHeaderAntenna
            // 
            this.labelDatasetHeaderAntenna.AutoEllipsis = true;
            this.labelDatasetHeaderAntenna.AutoSize = true;
            this.labelDatasetHeaderAntenna.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDatasetHeaderAntenna.Location = new System.Drawing.Point(89, 17);
            this.labelDatasetHeaderAntenna.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDatasetHeaderAntenna.Name = "labelDatasetHeaderAntenna";
            this.labelDatasetHeaderAntenna.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.labelDatasetHeaderAntenna.Size = new System.Drawing.Size(50, 15);
            this.labelDatasetHeaderAntenna.TabIndex = 0;
            this.labelDatasetHeaderAntenna.Text = "Antenna:";
            // 
            // labelDatasetHeaderSerialNrValue
            // 
            this.labelDatasetHeaderSerialNrValue.AutoSize = true;
            this.labelDatasetHeaderSerialNrValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDatasetHeaderSerialNrValue.Location = new System.Drawing.Point(51, 32);
            this.labelDatasetHeaderSerialNrValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDatasetHeaderSerialNrValue.Name = "labelDatasetHeaderSerialNrValue";
            this.labelDatasetHeaderSerialNrValue.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.labelDatasetHeaderSerialNrValue.Size = new System.Drawing.Size(18, 15);
            this.labelDatasetHeaderSerialNrValue.TabIndex = 3;
            this.labelDatasetHeaderSerialNrValue.Text = "-/-";
            // 
            // labelDatasetHeaderConfiguration
            // 
            this.labelDatasetHeaderConfiguration.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.labelDatasetHeaderConfiguration, 5);
            this.labelDatasetHeaderConfiguration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDatasetHeaderConfiguration.Location = new System.Drawing.Point(89, 0);
            this.labelDatasetHeaderConfiguration.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDatasetHeaderConfiguration.Name = "labelDatasetHeaderConfiguration";
            this.labelDatasetHeaderConfiguration.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.labelDatasetHeaderConfiguration.Size = new System.Drawing.Size(82, 17);
            this.labelDatasetHeaderConfiguration.TabIndex = 1;
            this.labelDatasetHeaderConfiguration.Text = "Configuration";
            // 
            // labelDatasetHeaderModelValue
            // 
            this.labelDatasetHeaderModelValue.AutoSize = true;
            this.labelDatasetHeaderModelValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDatasetHeaderModelValue.Location = new System.Drawing.Point(51, 17);
            this.labelDatasetHeaderModelValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDatasetHeaderModelValue.Name = "labelDatasetHeaderModelValue";
            this.labelDatasetHeaderModelValue.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.labelDatasetHeaderModelValue.Size = new System.Drawing.Size(18, 15);
            this.labelDatasetHeaderModelValue.TabIndex = 2;
            this.labelDatasetHeaderModelValue.Text = "-/-";
            // 
            // labelDatasetHeaderSerialNr
            // 
            this.labelDatasetHeaderSerialNr.AutoSize = true;
            this.labelDatasetHeaderSerialNr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDatasetHeaderSerialNr.Location = new System.Drawing.Point(4, 32);
            this.labelDatasetHeaderSerialNr.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDatasetHeaderSerialNr.Name = "labelDatasetHeaderSerialNr";
            this.labelDatasetHeaderSerialNr.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.labelDatasetHeaderSerialNr.Size = new System.Drawing.Size(30, 15);
            this.labelDatasetHeaderSerialNr.TabIndex = 1;
            this.labelDatasetHeaderSerialNr.Text = "S/N:";
            // 
            // labelDatasetHeaderModel
            // 
            this.labelDatasetHeaderModel.AutoEllipsis = true;
            this.labelDatasetHeaderModel.AutoSize = true;
            this.labelDatasetHeaderModel.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelDatasetHeaderModel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)), true);
            this.labelDatasetHeaderModel.Location = new System.Drawing.Point(4, 17);
            this.labelDatasetHeaderModel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDatasetHeaderModel.Name = "labelDatasetHeaderModel";
            this.labelDatasetHeaderModel.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.labelDatasetHeaderModel.Size = new System.Drawing.Size(39, 15);
            this.labelDatasetHeaderModel.TabIndex = 0;
            this.labelDatasetHeaderModel.Text = "Model:";
            // 
            // labelDatasetHeaderMeter
            // 
            this.labelDatasetHeaderMeter.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.labelDatasetHeaderMeter, 2);
            this.labelDatasetHeaderMeter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDatasetHeaderMeter.Location = new System.Drawing.Point(4, 0);
            this.labelDatasetHeaderMeter.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDatasetHeaderMeter.Name = "labelDatasetHeaderMeter";
            this.labelDatasetHeaderMeter.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.labelDatasetHeaderMeter.Size = new System.Drawing.Size(39, 17);
            this.labelDatasetHeaderMeter.TabIndex = 1;
            this.labelDatasetHeaderMeter.Text = "Meter";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = Jalvanor.SRM3006.Database.Properties.Resources.separator;
            this.pictureBox2.Location = new System.Drawing.Point(77, 6);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(4, 6, 4, 2);
            this.pictureBox2.Name = "pictureBox2";
            this.tableLayoutPanel1.SetRowSpan(this.pictureBox2, 4);
            this.pictureBox2.Size = new System.Drawing.Size(3, 40);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 4;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = Jalvanor.SRM3006.Database.Properties.Resources.separator;
            this.pictureBox3.Location = new System.Drawing.Point(256, 20);
            this.pictureBox3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 2);
            this.pictureBox3.Name = "pictureBox3";
            this.tableLayoutPanel1.SetRowSpan(this.pictureBox3, 3);
            this.pictureBox3.Size = new System.Drawing.Size(3, 26);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 5;
            this.pictureBox3.TabStop = false;
            // 
            // labelPlaceHolder
            // 
            this.labelPlaceHolder.AutoSize = true;
            this.labelPlaceHolder.Location = new System.Drawing.Point(3, 47);
            this.labelPlaceHolder.Name = "labelPlaceHolder";
            this.labelPlaceHolder.Size = new System.Drawing.Size(0, 15);
            this.labelPlaceHolder.TabIndex = 6;
            // 
            // InfoHeader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tableLayoutPanel1);
            this.MinimumSize = new System.Drawing.Size(350, 0);
            this.Name = "InfoHeader";
            this.Size = new System.Drawing.Size(434, 53);
            this.Resize += new System.EventHandler(this.InfoHeader_Resize);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region UserEvents

        private void InfoHeader_Resize(object sender, System.EventArgs e)
        {
        }

        #endregion

        #endregion

        #region Members

        #region Private

        private IInfoHeaderData _infoHeaderData;
        private bool _available;
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label labelDatasetHeaderStandardValue;
        private System.Windows.Forms.Label labelDatasetHeaderServiceValue;
        private System.Windows.Forms.Label labelDatasetHeaderStandard;
        private System.Windows.Forms.Label labelDatasetHeaderService;
        private System.Windows.Forms.Label labelDatasetHeaderCableValue;
        private System.Windows.Forms.Label labelDatasetHeaderAntennaValue;
        private System.Windows.Forms.Label labelDatasetHeaderCable;
        private System.Windows.Forms.Label labelDatasetHeaderAntenna;
        private System.Windows.Forms.Label labelDatasetHeaderSerialNrValue;
        private System.Windows.Forms.Label labelDatasetHeaderConfiguration;
        private System.Windows.Forms.Label labelDatasetHeaderModelValue;
        private System.Windows.Forms.Label labelDatasetHeaderSerialNr;
        private System.Windows.Forms.Label labelDatasetHeaderModel;
        private System.Windows.Forms.Label labelDatasetHeaderMeter;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label labelPlaceHolder;

        #endregion

        #endregion

    }
}
