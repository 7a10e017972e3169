/*
 * Shows a save path as a label inside a collapsible DotNetBar panel with a title, and keeps the
 * control's MinimumSize matched to the panel state. Setting SavePath measures the text, attaches a
 * super tooltip sized to that text, clears both cached minimum sizes and recomputes the size.
 * Toggling the panel raises ExpandedChanged, which either reapplies the cached size for the new
 * state or computes it via GetMinimumSize. The measured text size in stringSize is shared state
 * read by both the tooltip width and the expanded height.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace SRMUserControls
{
    /// <summary>
    /// Klasse, in die der Speicherpfad eines Messdatensatzes angezeigt wird
    /// </summary>
    public partial class SavePathPanelView : UserControl
    {
        #region Construction

        /// <summary>
        ///  Konstruktor erstellt SavePathPanelView
        /// </summary>
        public SavePathPanelView()
        {
            InitializeComponent();
        }
        #endregion Construction

        #region Public Methods
        /// <summary>
        /// Ermittle die minimale Größe des Panel mit oder ohne SavePath-Erweiterung
        /// </summary>
        public Size GetMinimumSize()
        {
            // Width sums only absolute column widths; percent columns add nothing, so the path
            // text itself does not widen the minimum.
            float width = 2; // initial Paddings
            float height = 2; // done mit 3 Pixeln bei 100%, bei 150% mit 2 scheinbar hinreichend
            // When collapsed, only the padding and the title height count: with TitleHeight 20 the
            // result is 2 wide and 22 high.
            if (_savePathPanel.Expanded)
            {
                foreach (ColumnStyle item in _tableLayoutPanel.ColumnStyles)
                {
                    if (item.SizeType == SizeType.Absolute)
                    {
                        width += item.Width;
                    }
                }
                foreach (RowStyle item in _tableLayoutPanel.RowStyles)
                {
                    if (item.SizeType == SizeType.Absolute)
                    {
                        height += item.Height;
                    }
                }
                // With the designer styles, absolute columns 1 and 20 and rows 1 and 1 give width
                // 23 and height 4 before this line; a 15-pixel text height adds 20 and the title
                // 20 more, giving 23 by 44. stringSize stays zero until SavePath is first set.
                height += stringSize.Height + 5; // 5 sind padding unten
            }
            height += _savePathPanel.TitleHeight;

            // Convert.ToInt32 rounds the fractional sums to the nearest integer, with ties going
            // to the even value.
            return new Size(Convert.ToInt32(width), Convert.ToInt32(height));
        }
        #endregion Public Methods
        #region Events

        private void _savePathPanel_ExpandedChanged(object sender, ExpandedChangeEventArgs e)
        {
            // Applies the cached minimum size for the state the panel has just switched to, or
            // computes it if the cache is stale.
            SetMinimumSize();
        }

        #endregion Events
        #region Private Methods

        /// <summary>
        /// Ermittle die Stringgröße von textToMeasure mit der entsprechenden Schriftart font
        /// </summary>
        private SizeF GetStringSize(string textToMeasure, Font font)
        {
            // The Graphics object is disposed right after measuring so it is not held.
            Graphics g = this.CreateGraphics();
            SizeF textSize = g.MeasureString(textToMeasure, font);
            g.Dispose();
            return textSize;
        }
        /// <summary>
        /// Erstelle SuperTooltipInfo-Struktur zu anzuzeigendem Text
        /// </summary>
        private SuperTooltipInfo GetToolTipinfo(string bodyText)
        {
            SuperTooltipInfo superToolTipInfo = new SuperTooltipInfo();
            superToolTipInfo.BodyText = bodyText;
            superToolTipInfo.HeaderVisible = false;
            superToolTipInfo.FooterVisible = false;
            Font font = _savePath.Font;
            // Without a font the tooltip keeps its default size.
            if (font == null)
            {
                return superToolTipInfo;
            }
            // The tooltip width follows the measured path text, while its height keeps the default
            // CustomSize height.
            int width = Convert.ToInt32(stringSize.Width);
            int height = superToolTipInfo.CustomSize.Height;
            superToolTipInfo.CustomSize = new System.Drawing.Size(width, height);
            return superToolTipInfo;
        }

        #endregion Private Methods
        #region Public Properties
        /// <summary>
        /// Setzt den anzuzeigenden Text der Datenspur
        /// </summary>
        /// <value>The save path.</value>
        public string SavePath
        {
            get
            {
                return _savePath.Text;
            }
            set
            {
                // Null or empty input shows a localized placeholder, which the getter then returns
                // instead of the input.
                if (string.IsNullOrEmpty(value))
                {
                    _savePath.Text = LanguagePicker.Instance.GetValueForID("ID_SavePathNoFileName");
                }
                else
                {
                    _savePath.Text = value;
                }
                // Measured first because GetToolTipinfo and GetMinimumSize both read stringSize.
                stringSize = GetStringSize(_savePath.Text, _savePath.Font);
                // Both caches are cleared, so the next SetMinimumSize in either state recomputes
                // with the new text.
                _isMSizeExpandedUpToDate = false;
                _isMSizeNotExpandedUpToDate = false;
                superTooltip1.SetSuperTooltip(this._savePath, GetToolTipinfo(_savePath.Text));
                SetMinimumSize();
            }
        }
        /// <summary>
        /// Minimale Größe neu setzen 
        /// </summary>
        private void SetMinimumSize()
        {
            // Each panel state has its own cached size and validity flag; a cached size is reused
            // until SavePath clears the flags.
            if (_savePathPanel.Expanded)
            {
                if (_isMSizeExpandedUpToDate)
                {
                    this.MinimumSize = _MinimumSizeExpanded;
                }
                else
                {
                    _MinimumSizeExpanded = GetMinimumSize();
                    _isMSizeExpandedUpToDate = true;
                    this.MinimumSize = _MinimumSizeExpanded;
                }
            }
            else
            {
                if (_isMSizeNotExpandedUpToDate)
                {
                    this.MinimumSize = _MinimumSizeNotExpanded;
                }
                else
                {
                    _MinimumSizeNotExpanded = GetMinimumSize();
                    _isMSizeNotExpandedUpToDate = true;
                    this.MinimumSize = _MinimumSizeNotExpanded;
                }
            }

        }
        /// <summary>
        /// Anzeige des Titels
        /// </summary>
        /// <value>The titel.</value>
        public string Titel
        {
            get
            {
                return _savePathPanel.TitleText;
            }
            set
            {
                _savePathPanel.TitleText = value;
            }
        }
        #endregion Public Properties
    }
}
