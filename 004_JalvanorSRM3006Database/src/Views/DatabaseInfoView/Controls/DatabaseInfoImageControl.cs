/*
 * Shows four image slots filled from the data given to Show, and writes every slot back into that
 * data whenever the user edits any image or caption. Show reads slots 0 to 3 from the attached
 * images model while a flag mutes the change handlers, so loading does not echo writes back into
 * the data. ControlHeight reports a height that depends on whether the expandable panel is open,
 * and expanding or collapsing the panel resizes the control and raises OnControlHeightChanged.
 * LocalizeThis reads display names from the shown data, so Show must be called before it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Jalvanor.SRM3006.Database.Views.DatabaseInfoView.Interfaces;
using Jalvanor.SRM3006.Infrastructure.Interface.Constants;
using Jalvanor.SRM3006.ObjectModel.ModelExtensions.Interfaces;
using SRMUserControls;

namespace Jalvanor.SRM3006.Database.Views.DatabaseInfoView.Controls
{
    /// <summary>
    /// Expandable panel that shows the four attached images of a database entry.
    /// </summary>
    [SuppressMessage("Microsoft.SourceAnalysis.CSharp.MaintainabilityRules",
        "SA1407:ArithmeticExpressionsMustDeclarePrecedence", Justification = "Reviewed. Suppression is OK here.")]
    public partial class DatabaseInfoImageControl : UserControl
    {
        #region Event Handling

        /// <summary>
        /// Raised when the height of the control changes.
        /// </summary>        
        [SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly", Justification = "Reviewed. Suppression is OK here.")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "object", Justification = "Reviewed. Suppression is OK here.")]
        public event EventHandler OnControlHeightChanged;

        #endregion

        #region section private fields

        /// <summary>
        /// Height of the collapsed control, the same 20 as the panel's TitleHeight set in
        /// InitializeComponent, so collapsing leaves only the title strip visible.
        /// </summary>
        private const int defaultSize = 20;

        private int _controlHeight;

        /// <summary>
        /// Data object received by Show; the insert methods write into it and LocalizeThis reads
        /// its property display names.
        /// </summary>
        private IDatabaseInfoImageData _databaseInfoImageData;

        /// <summary>
        /// True only while Show fills the slots, so that the OnImageChange and OnCaptionChange
        /// events raised by SetValues are not written back as user edits.
        /// </summary>
        private bool contentChangedByCode;

        #endregion section private fields

        public DatabaseInfoImageControl()
        {
            InitializeComponent();
            BackColor = Globals.ControlBackgroundColor;
            _expandablePanelTableLayoutPanel.BackColor = Globals.ControlBackgroundColor;
            // Runs after InitializeComponent so the height follows the panel's expanded state
            // through ControlHeight, rather than the designer's fixed 525.
            SetBounds(Bounds.X, Bounds.Y, Bounds.Width, ControlHeight);
        }

        public void Show(IDatabaseInfoImageData aDatabaseInfoImageData)
        {
            this._databaseInfoImageData = aDatabaseInfoImageData;
            contentChangedByCode = true;

            // Model indexes 0 to 3 map one to one onto _image1 to _image4, the same indexes that
            // the insert methods use when writing back.
            IImageDescriptor anImageDescriptor = ((IAttachedImagesModel)_databaseInfoImageData.Images).Image(0);
            _image1.SetValues(anImageDescriptor.Bitmap, anImageDescriptor.Legend, anImageDescriptor.Path);
            anImageDescriptor = ((IAttachedImagesModel)_databaseInfoImageData.Images).Image(1);
            _image2.SetValues(anImageDescriptor.Bitmap, anImageDescriptor.Legend, anImageDescriptor.Path);
            anImageDescriptor = ((IAttachedImagesModel)_databaseInfoImageData.Images).Image(2);
            _image3.SetValues(anImageDescriptor.Bitmap, anImageDescriptor.Legend, anImageDescriptor.Path);
            anImageDescriptor = ((IAttachedImagesModel)_databaseInfoImageData.Images).Image(3);
            _image4.SetValues(anImageDescriptor.Bitmap, anImageDescriptor.Legend, anImageDescriptor.Path);
            // Cleared so that later edits by the user reach the data object.
            contentChangedByCode = false;
        }

        /// <summary>
        /// Gets or sets the Height of the Control, including the expanded panel items.
        /// </summary>
        public int ControlHeight
        {
            get
            {
                if (_expandablePanel.Expanded)
                {
                    // Expanded height is the table's height plus the title strip; for example, a
                    // 504 table gives 524, while collapsed gives 20 whatever the table size.
                    return _expandablePanelTableLayoutPanel.Size.Height + defaultSize;
                }
                else
                {
                    return defaultSize;
                }
            }

            set
            {
                _controlHeight = value;
            }
        }

        #region To localize the data of UserControl     

        public void LocalizeThis()
        {
            // The data object is cast through object to GlobalizedObject; the title and slot
            // labels all come from its "Images" property, so that property must exist.
            PropertyDescriptorCollection properties = ((GlobalizedObject)(object)_databaseInfoImageData).GetProperties();

            _expandablePanel.TitleText = properties["Images"].DisplayName;

            // Legend and clear captions are derived from the "Images" property and the same pair
            // is passed to all four slots.
            string legendpropertyName = ((GlobalizedPropertyDescriptor)properties["Images"]).DisplayDependentName("Legend");
            string clearpropertyName = ((GlobalizedPropertyDescriptor)properties["Images"]).DisplayDependentName("Clear");

            _image1.Localize(legendpropertyName, clearpropertyName);
            _image2.Localize(legendpropertyName, clearpropertyName);
            _image3.Localize(legendpropertyName, clearpropertyName);
            _image4.Localize(legendpropertyName, clearpropertyName);

        }
        #endregion To localize the data of UserControl

        private void _image_OnCaptionChange(object sender, EventArgs e)
        {
            // Any single edit rewrites all four slots, so the data always mirrors the whole
            // visible state and the handler needs no knowledge of which slot raised the event.
            if (!contentChangedByCode)
            {
                _image1insert();
                _image2insert();
                _image3insert();
                _image4insert();
            }
        }

        private void _image_OnImageChange(object sender, EventArgs e)
        {
            if (!contentChangedByCode)
            {
                _image1insert();
                _image2insert();
                _image3insert();
                _image4insert();
            }
        }

        private void _image1insert()
        {
            // A slot with no image is stored as a null image with an empty path and an empty
            // legend, dropping any legend text the user typed.
            if (_image1.getImage() != null)
            {
                _databaseInfoImageData.SetImage(0, _image1.getImage(), _image1.getPath(), _image1.getLegend());
            }
            else
            {
                _databaseInfoImageData.SetImage(0, null, "", "");
            }
        }

        private void _image2insert()
        {
            if (_image2.getImage() != null)
            {
                _databaseInfoImageData.SetImage(1, _image2.getImage(), _image2.getPath(), _image2.getLegend());
            }
            else
            {
                _databaseInfoImageData.SetImage(1, null, "", "");
            }
        }

        private void _image3insert()
        {
            if (_image3.getImage() != null)
            {
                _databaseInfoImageData.SetImage(2, _image3.getImage(), _image3.getPath(), _image3.getLegend());
            }
            else
            {
                _databaseInfoImageData.SetImage(2, null, "", "");
            }
        }

        private void _image4insert()
        {
            if (_image4.getImage() != null)
            {
                _databaseInfoImageData.SetImage(3, _image4.getImage(), _image4.getPath(), _image4.getLegend());
            }
            else
            {
                _databaseInfoImageData.SetImage(3, null, "", "");
            }
        }

        private void _expandablePanel_ExpandedChanged_1(object sender, DevComponents.DotNetBar.ExpandedChangeEventArgs e)
        {
            // The control is resized only when someone subscribes to OnControlHeightChanged; with
            // no subscriber, expanding or collapsing leaves the bounds unchanged.
            if (OnControlHeightChanged != null)
            {
                // Bounds are updated before the event is raised, so subscribers read the new
                // height.
                SetBounds(Bounds.X, Bounds.Y, Bounds.Width, ControlHeight);
                if (OnControlHeightChanged != null)
                {
                    OnControlHeightChanged(sender, e);
                }
            }
        }
    }
}
