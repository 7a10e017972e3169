/*
 * Shows a database note in a collapsible panel with a multiline text box, a Clear button
 * (buttonX1) and a Save button (buttonX2). Show loads the text from an IDatabaseInfoNoteData and
 * resets the button states, and typing then enables both buttons. Clear and Save only raise
 * OnClear and OnSave, so storing the note is left to subscribers, which read NoteText. Expanding
 * or collapsing the panel records its height and raises OnControlHeightChanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Jalvanor.SRM3006.Database.Views.DatabaseInfoView.Interfaces;
using SRMUserControls;
using Jalvanor.SRM3006.Infrastructure.Interface.Constants;

namespace Jalvanor.SRM3006.Database.Views.DatabaseInfoView.Controls
{
    /// <summary>
    /// Control that shows and edits the note of the database currently loaded.
    /// </summary>
    public partial class DatabaseInfoNoteControl : UserControl
    {
        #region Private Fields

        /// <summary>
        /// Set only by Show. LocalizeThis casts it to GlobalizedObject, so Show must run first or
        /// GetProperties is called on null.
        /// </summary>
        private IDatabaseInfoNoteData _databaseInfoNoteData;
        private int _controlHeight;
        /// <summary>
        /// Height taken for the collapsed panel in the constructor, and added to the table height
        /// when expanded.
        /// </summary>
        private const int defaultSize = 20;
        /// <summary>
        /// Becomes true once the text box text changes after Show.
        /// </summary>
        private bool noteChanged;

        #endregion

        #region Public Events

        /// <summary>
        /// Event to indicate data change.
        /// </summary>
        public event EventHandler OnSave;

        /// <summary>
        /// Event to indicate the data is cleared.
        /// </summary>
        public event EventHandler OnClear;

        /// <summary>
        /// Event raised when the panel is collapsed or expanded.
        /// </summary>
        public event EventHandler OnControlHeightChanged;

        #endregion

        #region Constructor

        /// <summary>
        /// Default Constructor
        /// </summary>
        public DatabaseInfoNoteControl()
        {
            InitializeComponent();
            this.BackColor = Globals.ControlBackgroundColor;
            _expandablePanelTableLayoutPanel.BackColor = Globals.ControlBackgroundColor;

            if(_expandablePanel.Expanded) 
            { 
                // With the designer layout the table is 170 high, so an expanded panel starts at
                // 190.
                ControlHeight = _expandablePanelTableLayoutPanel.Size.Height + defaultSize;
            }
            else 
            { 
                ControlHeight = defaultSize; 
            }
        }

        /// <summary>
        /// Public property for getting and setting the height of the control.
        /// </summary>
        public int ControlHeight
        {
            // A plain stored value that nothing here recomputes from the panel's current size.
            get { return _controlHeight; }
            set { _controlHeight = value; }
        }

        public string NoteText
        {
            get { return textBoxX1.Text; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Labels, buttons and dialogs are localized at runtime.
        /// </summary>
        public void LocalizeThis()
        {
            PropertyDescriptorCollection props = ((GlobalizedObject)(object)_databaseInfoNoteData).GetProperties();

            this._expandablePanel.TitleText = this._expandablePanel.TitleText =
                         ((GlobalizedPropertyDescriptor)props["InfoPanelStrings"]).DisplayName;

            this.labelX1.Text = ((GlobalizedPropertyDescriptor)props["NoteText"]).DisplayName;

            this.buttonX1.Text = ((GlobalizedPropertyDescriptor)props["InfoPanelStrings"]).DisplayDependentName("Clear");
            this.buttonX2.Text = ((GlobalizedPropertyDescriptor)props["InfoPanelStrings"]).DisplayDependentName("Save");
        }

        /// <summary>
        /// Show the Note object in the control.
        /// </summary>
        /// <param name="aDatabaseInfoNoteData"></param>
        public void Show(IDatabaseInfoNoteData aDatabaseInfoNoteData)
        {
            _databaseInfoNoteData = aDatabaseInfoNoteData;
            textBoxX1.Text = _databaseInfoNoteData.NoteText;
            // Setting Text above fires textBoxX1_TextChanged when the text differs, which sets
            // noteChanged and enables both buttons. These lines undo that, so a freshly shown note
            // starts unchanged, with Clear enabled only if there is text.
            noteChanged = false;
            buttonX1.Enabled = textBoxX1.Text.Length > 0;
            buttonX2.Enabled = false;
        }

        #endregion

        #region Private Event Handlers

        private void _expandablePanel_ExpandedChanged(object sender, DevComponents.DotNetBar.ExpandedChangeEventArgs e)
        {
            if(OnControlHeightChanged != null)
            {
                // The height is refreshed only when something has subscribed to
                // OnControlHeightChanged.
                ControlHeight = _expandablePanel.Size.Height;
                OnControlHeightChanged(sender, e);
            }
        }
        
        private void textBoxX1_TextChanged(object sender, EventArgs e)
        {
            noteChanged = true;
            buttonX1.Enabled = true;
            buttonX2.Enabled = true;
        }

        private void buttonX1_Click(object sender, EventArgs e)
        {
            // Clear() on non-empty text fires TextChanged and sets noteChanged. For example, after
            // showing "abc", clicking Clear leaves Save enabled so the empty note can be saved.
            textBoxX1.Clear();
            if(OnClear != null)
            {
                OnClear(sender, e);
            }
            buttonX1.Enabled = false;
            buttonX2.Enabled = noteChanged;
        }

        private void buttonX2_Click(object sender, EventArgs e)
        {
            // Save is disabled before the event is raised. The event carries no text, so handlers
            // read NoteText.
            buttonX2.Enabled = false;
            if(OnSave != null)
            {
                OnSave(sender, e);
            }
        }
        #endregion
    }
}
