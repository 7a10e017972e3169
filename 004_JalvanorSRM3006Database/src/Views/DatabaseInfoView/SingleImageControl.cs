/*
 * A Windows Forms control that holds one picture, an editable caption for it and the path it was
 * loaded from. The Image setter switches between two layouts: with no picture only the add button
 * shows, and with a picture the caption label, caption box, clear button and delete button show.
 * The add button's drop-down loads a picture from a file or from the clipboard, and the clipboard
 * item uses data captured in the add button's mouse-click handler, so that click has to come
 * first. Owners read the result through getImage, getLegend and getPath and learn of edits through
 * OnCaptionChange and OnImageChange.
 */
namespace Jalvanor.SRM3006.Database.Views.DatabaseInfoView.Controls
{
	using System;

    public class SingleImageControl : System.Windows.Forms.UserControl
    {
        #region event declarations
        /// <summary>
        /// Raised from the caption box's TextChanged handler, including when the text is set in
        /// code or cleared with the clear button.
        /// </summary>
        public event EventHandler OnCaptionChange;
        /// <summary>
        /// Raised after the picture is deleted or loaded from a file or the clipboard; SetValues
        /// and the Image setter do not raise it.
        /// </summary>
        public event EventHandler OnImageChange;
        #endregion

        #region private DotNetBar stuff
        private DevComponents.DotNetBar.PanelEx _panelExBackground;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
        private System.Windows.Forms.PictureBox _pictureBoxImage;
        private DevComponents.DotNetBar.LabelX _labelXLegend;
        private DevComponents.DotNetBar.Controls.TextBoxX _textBoxXLegend;
        private DevComponents.DotNetBar.ButtonX _buttonXClear;
        private DevComponents.DotNetBar.ButtonX _buttonXDelete;
        private DevComponents.DotNetBar.ButtonX _buttonXAdd;
        #endregion

        #region private member
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Clipboard snapshot taken when the add button is clicked; buttonItem2_Click later reads
        /// the picture from it.
        /// </summary>
        private System.Windows.Forms.IDataObject myData;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        private DevComponents.DotNetBar.ButtonItem buttonItem2;
        /// <summary>
        /// Source path of the picture: the chosen file, the value passed to SetValues, empty after
        /// delete, or null after a cancelled file dialog; a clipboard paste leaves it unchanged.
        /// </summary>
        String _selectedFileNameAndPath;
        #endregion

        public SingleImageControl()
        {
            InitializeComponent();
            BackColor = Infrastructure.Interface.Constants.Globals.ControlBackgroundColor;
            _tableLayoutPanel.BackColor = Infrastructure.Interface.Constants.Globals.ControlBackgroundColor;
            // Assigning the current picture back to itself runs the setter so the visible controls
            // match it; at start the picture is null, so only the add button shows.
            Image = Image;
        }

        #region public functions
        /// <summary>
        /// Menu item texts come from the language table, while the label and clear-button texts
        /// come from the caller.
        /// </summary>
        public void Localize(String aLegendText, String aClearText)
        {
            ObjectModel.Miscellaneous.LanguagePicker myValue = ObjectModel.Miscellaneous.LanguagePicker.Instance;

            buttonItem1.Text = myValue.GetValueForID("ID_ImageControlFile");
            buttonItem2.Text = myValue.GetValueForID("ID_ImageControlClipboard");
            _labelXLegend.Text = aLegendText;
            _buttonXClear.Text = aClearText;
        }

        public System.Drawing.Image Image
        {
            get { return _pictureBoxImage.Image; }
            set
            {
                _pictureBoxImage.Image = value;
                if (_pictureBoxImage.Image == null)
                {
                    _labelXLegend.Visible = false;
                    _textBoxXLegend.Visible = false;
                    _buttonXClear.Visible = false;
                    _buttonXDelete.Visible = false;
                    _buttonXAdd.Visible = true;
                    // Moves the add button into the column next to the picture, the cell the
                    // caption label takes when a picture is shown.
                    _tableLayoutPanel.Controls.Add(_buttonXAdd, 1, 0);
                }
                else
                {
                    _labelXLegend.Visible = true;
                    _textBoxXLegend.Visible = true;
                    _buttonXClear.Visible = true;
                    _buttonXDelete.Visible = true;
                    _buttonXAdd.Visible = false;
                    // Moves the caption label from its designer cell (2,0) to (1,0), next to the
                    // picture, where the now hidden add button sat.
                    _tableLayoutPanel.Controls.Add(_labelXLegend, 1, 0);
                }
            }
        }

        public System.Drawing.Bitmap getImage()
        {
            // Returns null when there is no picture, and a Bitmap copy if the picture is an Image
            // that is not a Bitmap.
            return Image == null ? null : ((Image as System.Drawing.Bitmap) ?? new System.Drawing.Bitmap(Image));
        }

        public String getPath()
        {
            return _selectedFileNameAndPath;
        }

        public String getLegend()
        {
            return _textBoxXLegend.Text;
        }

        public void SetValues(System.Drawing.Image aBitmap, String aCaption, String aImageSource)
        {
            // Going through Image updates the layout; setting the caption runs the caption box's
            // TextChanged handler when the text differs, which raises OnCaptionChange, but
            // OnImageChange is not raised.
            Image = aBitmap;
            _textBoxXLegend.Text = aCaption;
            _selectedFileNameAndPath = aImageSource;
        }
        #endregion
        #region event handler
        private void buttonX2_Click(object sender, EventArgs e)
        {
            // Clearing the picture switches back to the add-button layout before listeners are
            // told.
            Image = null;
            _selectedFileNameAndPath = String.Empty;
            if (OnImageChange != null)
                OnImageChange(this, e);
        }

        private void buttonX1_Click(object sender, EventArgs e)
        {
            _textBoxXLegend.Clear();
            // Disabled after Clear because clearing fires TextChanged, whose handler enables the
            // button again.
            _buttonXClear.Enabled = false;
        }

        private void textBoxX1_TextChanged(object sender, EventArgs e)
        {
            // Any caption change, including one made in code, makes the clear button usable.
            _buttonXClear.Enabled = true;
            if (OnCaptionChange != null)
                OnCaptionChange(this, e);
        }

        void _buttonXAdd_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            myData = System.Windows.Forms.Clipboard.GetDataObject();
            // The clipboard item is enabled only when the snapshot held a bitmap at click time, so
            // buttonItem2_Click asks for a format that was present.
            if (myData.GetDataPresent(System.Windows.Forms.DataFormats.Bitmap))
                buttonItem2.Enabled = true;
            else
                buttonItem2.Enabled = false;

            ObjectModel.Miscellaneous.LanguagePicker myValue = ObjectModel.Miscellaneous.LanguagePicker.Instance;
            // Texts are refreshed on each click, so the menu picks up the current language table.
            buttonItem1.Text = myValue.GetValueForID("ID_ImageControlFile");
            buttonItem2.Text = myValue.GetValueForID("ID_ImageControlClipboard");
        }

        private void buttonItem2_Click(object sender, EventArgs e)
        {
            // Reads the bitmap from the snapshot taken at the add-button click, with conversion
            // allowed by the true argument; the source path is left as it was.
            Image = (System.Drawing.Image)myData.GetData(System.Windows.Forms.DataFormats.Bitmap, true);
            if (OnImageChange != null)
                OnImageChange(this, e);
        }

        private void buttonItem1_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog myOpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            myOpenFileDialog1.Filter = "Image (*.png)|*.png|Image (*.jpg)|*.jpg|Image (*.jpeg)|*.jpeg|Image (*.bmp)|*.bmp|Image (*.gif)|*.gif|Image (*.tif)|*.tif|Image (*.tiff)|*.tiff|All files (*.*)|*.*";
            myOpenFileDialog1.Title = "Open file";
            // Reset first, so a cancelled dialog leaves the path null while the current picture
            // stays.
            _selectedFileNameAndPath = null;
            if (myOpenFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    // The path is stored before loading, so if FromFile throws, the path names the
                    // chosen file even though the picture is unchanged and no event is raised.
                    _selectedFileNameAndPath = myOpenFileDialog1.FileName;
                    // The true argument tells FromFile to apply color management embedded in the
                    // file.
                    Image = System.Drawing.Image.FromFile(_selectedFileNameAndPath, true);
                    if (OnImageChange != null)
                        OnImageChange(this, e);
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message, "Error on opening file");
                }
            }
        }

        private void _pictureBoxImage_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Form myForm = new System.Windows.Forms.Form();
            System.Drawing.Bitmap myBitmap = getImage();
            // Nothing opens when there is no picture; otherwise a modal window starts at the
            // bitmap's pixel size and zooms the picture to fit when resized.
            if (myBitmap != null)
            {
                myForm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                myForm.Size = myBitmap.Size;
                myForm.MinimizeBox = false;
                myForm.Icon = Properties.Resources.Logo_16_32;
                System.Windows.Forms.PictureBox myPictureBoxImage = new System.Windows.Forms.PictureBox();
                myPictureBoxImage.Dock = System.Windows.Forms.DockStyle.Fill;
                myPictureBoxImage.Image = (System.Drawing.Image)myBitmap;
                myPictureBoxImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;

                myForm.Text = ObjectModel.Miscellaneous.LanguagePicker.Instance.GetValueForID("ID_SingleImage_Title");
                myForm.Controls.Add(myPictureBoxImage);
                myForm.ShowInTaskbar = false;
                myForm.MinimizeBox = false;
                myForm.ShowIcon = true;
                myForm.ShowDialog();
            }
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer's component container is disposed only on an explicit Dispose; the base
            // call then handles the control itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._panelExBackground = new DevComponents.DotNetBar.PanelEx();
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._pictureBoxImage = new System.Windows.Forms.PictureBox();
            this._buttonXDelete = new DevComponents.DotNetBar.ButtonX();
            this._buttonXClear = new DevComponents.DotNetBar.ButtonX();
            this._buttonXAdd = new DevComponents.DotNetBar.ButtonX();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
            this._labelXLegend = new DevComponents.DotNetBar.LabelX();
            this._textBoxXLegend = new DevComponents.DotNetBar.Controls.TextBoxX();
            this._panelExBackground.SuspendLayout();
            this._tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBoxImage)).BeginInit();
            this.SuspendLayout();
            // 
            // _panelExBackground
            // 
            this._panelExBackground.CanvasColor = System.Drawing.SystemColors.Control;
            this._panelExBackground.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this._panelExBackground.Controls.Add(this._tableLayoutPanel);
            this._panelExBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelExBackground.Location = new System.Drawing.Point(0, 0);
            this._panelExBackground.Margin = new System.Windows.Forms.Padding(0);
            this._panelExBackground.Name = "_panelExBackground";
            this._panelExBackground.Size = new System.Drawing.Size(240, 114);
            this._panelExBackground.Style.Alignment = System.Drawing.StringAlignment.Center;
            this._panelExBackground.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this._panelExBackground.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this._panelExBackground.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this._panelExBackground.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this._panelExBackground.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this._panelExBackground.Style.GradientAngle = 90;
            this._panelExBackground.TabIndex = 0;
            this._panelExBackground.Text = "panelEx1";
            // 
            // _tableLayoutPanel
            // 
            this._tableLayoutPanel.ColumnCount = 4;
            this._tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._tableLayoutPanel.Controls.Add(this._pictureBoxImage, 0, 0);
            this._tableLayoutPanel.Controls.Add(this._buttonXDelete, 1, 3);
            this._tableLayoutPanel.Controls.Add(this._buttonXClear, 2, 3);
            this._tableLayoutPanel.Controls.Add(this._buttonXAdd, 1, 0);
            this._tableLayoutPanel.Controls.Add(this._labelXLegend, 2, 0);
            this._tableLayoutPanel.Controls.Add(this._textBoxXLegend, 1, 1);
            this._tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this._tableLayoutPanel.Name = "_tableLayoutPanel";
            this._tableLayoutPanel.RowCount = 4;
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel.Size = new System.Drawing.Size(240, 114);
            this._tableLayoutPanel.TabIndex = 0;
            // 
            // _pictureBoxImage
            // 
            this._pictureBoxImage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._pictureBoxImage.BackColor = System.Drawing.Color.White;
            this._pictureBoxImage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._pictureBoxImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this._pictureBoxImage.Location = new System.Drawing.Point(5, 5);
            this._pictureBoxImage.Margin = new System.Windows.Forms.Padding(5);
            this._pictureBoxImage.MinimumSize = new System.Drawing.Size(120, 100);
            this._pictureBoxImage.Name = "_pictureBoxImage";
            this._tableLayoutPanel.SetRowSpan(this._pictureBoxImage, 4);
            this._pictureBoxImage.Size = new System.Drawing.Size(120, 104);
            this._pictureBoxImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this._pictureBoxImage.TabIndex = 0;
            this._pictureBoxImage.TabStop = false;
            this._pictureBoxImage.Click += new System.EventHandler(this._pictureBoxImage_Click);
            // 
            // _buttonXDelete
            // 
            this._buttonXDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this._buttonXDelete.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._buttonXDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this._buttonXDelete.Image = Properties.Resources.deleteImage;
            this._buttonXDelete.Location = new System.Drawing.Point(133, 88);
            this._buttonXDelete.Name = "_buttonXDelete";
            this._buttonXDelete.Size = new System.Drawing.Size(27, 23);
            this._buttonXDelete.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this._buttonXDelete.TabIndex = 4;
            this._buttonXDelete.Click += new System.EventHandler(this.buttonX2_Click);
            // 
            // _buttonXClear
            // 
            this._buttonXClear.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this._buttonXClear.AutoSize = true;
            this._buttonXClear.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._buttonXClear.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this._tableLayoutPanel.SetColumnSpan(this._buttonXClear, 2);
            this._buttonXClear.Dock = System.Windows.Forms.DockStyle.Right;
            this._buttonXClear.Enabled = false;
            this._buttonXClear.Location = new System.Drawing.Point(187, 88);
            this._buttonXClear.Name = "_buttonXClear";
            this._buttonXClear.Size = new System.Drawing.Size(50, 22);
            this._buttonXClear.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this._buttonXClear.TabIndex = 3;
            this._buttonXClear.Text = "ID_Clear";
            this._buttonXClear.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // _buttonXAdd
            // 
            this._buttonXAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this._buttonXAdd.AutoSize = true;
            this._buttonXAdd.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._buttonXAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this._buttonXAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this._buttonXAdd.Image = Properties.Resources.plusCombo;
            this._buttonXAdd.ImagePosition = DevComponents.DotNetBar.eImagePosition.Right;
            this._buttonXAdd.ImeMode = System.Windows.Forms.ImeMode.Off;
            this._buttonXAdd.Location = new System.Drawing.Point(133, 5);
            this._buttonXAdd.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this._buttonXAdd.Name = "_buttonXAdd";
            this._buttonXAdd.Size = new System.Drawing.Size(48, 22);
            this._buttonXAdd.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem1,
            this.buttonItem2});
            this._buttonXAdd.SubItemsExpandWidth = 22;
            this._buttonXAdd.TabIndex = 5;
            this._buttonXAdd.MouseClick += new System.Windows.Forms.MouseEventHandler(this._buttonXAdd_MouseClick);
            // 
            // buttonItem1
            // 
            this.buttonItem1.GlobalItem = false;
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.Click += new System.EventHandler(this.buttonItem1_Click);
            // 
            // buttonItem2
            // 
            this.buttonItem2.GlobalItem = false;
            this.buttonItem2.Name = "buttonItem2";
            this.buttonItem2.Click += new System.EventHandler(this.buttonItem2_Click);
            // 
            // _labelXLegend
            // 
            this._labelXLegend.AutoSize = true;
            this._labelXLegend.BackgroundStyle.Class = "";
            this._tableLayoutPanel.SetColumnSpan(this._labelXLegend, 2);
            this._labelXLegend.Location = new System.Drawing.Point(187, 8);
            this._labelXLegend.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this._labelXLegend.Name = "_labelXLegend";
            this._labelXLegend.Size = new System.Drawing.Size(56, 15);
            this._labelXLegend.TabIndex = 1;
            this._labelXLegend.Text = "ID_Legend";
            // 
            // _textBoxXLegend
            // 
            this._textBoxXLegend.Border.Class = "TextBoxBorder";
            this._tableLayoutPanel.SetColumnSpan(this._textBoxXLegend, 3);
            this._textBoxXLegend.Dock = System.Windows.Forms.DockStyle.Fill;
            this._textBoxXLegend.Location = new System.Drawing.Point(133, 30);
            this._textBoxXLegend.Multiline = true;
            this._textBoxXLegend.Name = "_textBoxXLegend";
            this._tableLayoutPanel.SetRowSpan(this._textBoxXLegend, 2);
            this._textBoxXLegend.Size = new System.Drawing.Size(104, 52);
            this._textBoxXLegend.TabIndex = 2;
            this._textBoxXLegend.TextChanged += new System.EventHandler(this.textBoxX1_TextChanged);
            // 
            // SingleImageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this._panelExBackground);
            this.MinimumSize = new System.Drawing.Size(240, 0);
            this.Name = "SingleImageControl";
            this.Size = new System.Drawing.Size(240, 114);
            this._panelExBackground.ResumeLayout(false);
            this._tableLayoutPanel.ResumeLayout(false);
            this._tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBoxImage)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
