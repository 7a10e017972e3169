using System;
using Microsoft.Practices.CompositeUI.SmartParts;
using System.Windows.Forms;
using Jalvanor.SRM3006.Database.Views.Interfaces;
using Microsoft.Practices.ObjectBuilder;
using DevComponents.DotNetBar.Controls;
using Jalvanor.SRM3006.Database.Views.DatabaseInfoView.Model;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.Database
{
    /// <summary>
    /// showing the info attributes of a database
    /// </summary>
    [SmartPart]
    public partial class DatabaseInfoView : UserControl, IDatabaseInfoView, IManagedFocus
    {
        #region private fields

        /// <summary>
        /// Created by the object builder through the Presenter setter. OnLoad and SetValues assume
        /// it is set before the view is loaded.
        /// </summary>
        private DatabaseInfoViewPresenter _presenter;
        private int _minSizeWidth;
        private bool _available;

        #endregion

        #region constructor

        /// <summary>
        /// init the class
        /// </summary>
        public DatabaseInfoView()
        {
            // Initialization.
            InitializeComponent();
            //localize all ui-strings, all controlled by localizing each sub-control
            _labelViewEmpty.Text = LanguagePicker.Instance.GetValueForID("ID_NoDataSetsAvailable");

            // Initialize fields
            _panelExBackGround.Visible = false;
            // Starts false and hidden so that the first Available = true passes the change check
            // and fills the panel.
            _available = false;
            // Matches the minimum width of the image control, so the panel scrolls horizontally
            // instead of squeezing it.
            _minSizeWidth = 250;
            //init the autoscrollminSize
            SetAutoScrollMinSize();
        }

        #endregion

        #region protected methods

        /// <summary>
        /// Overridden to do actions when the window is presented.
        /// </summary>
        /// <param name="e">The event arguments.</param>
        protected override void OnLoad(EventArgs e)
        {
            // Notify presenter.
            _presenter.OnViewReady();
            // Let base do work.
            base.OnLoad(e);
        }

        #endregion

        #region IDatabaseInfoView members

        /// <summary>
        /// Determines, if the control is available: a dataset is available and the evaluation is active
        /// </summary>
        public bool Available
        {
            get
            {
                return _available;
            }
            set
            {
                // Setting the same value again does nothing, so the sub-controls are not localized
                // and refilled on every call.
                if (value != _available)
                {
                    _available = value;
                    if (_available)
                    {
                        _panelExBackGround.Visible = true;
                        // Localizes before filling, so the controls show their data with the
                        // current language strings.
                        LocalizeThis();
                        SetValues();
                    }
                    else
                    {
                        // Only the background panel is hidden. The "no data" label docked behind
                        // it then shows.
                        _panelExBackGround.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// standard size methode
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Clients_SizeChanged(object sender, EventArgs e)
        {
            // Each sub-control reports its own height change here, so the scroll area always
            // covers all three.
            SetAutoScrollMinSize();
        }

        /// <summary>
        /// set the scrollarea depending on the sizes of the clients
        /// </summary>
        private void SetAutoScrollMinSize()
        {
            // Extra height below the stacked controls for borders and a gap. For example, 20 + 152
            // + 342 + 524 = 1038 pixels at the designer heights.
            int xBorderAndBottomGap = 20;
            //complete height
            int yHeight = xBorderAndBottomGap + _infoNote.ControlHeight + _infoLocation.ControlHeight + _infoImages.ControlHeight;
            _panelExBackGround.AutoScrollMinSize = new System.Drawing.Size(_minSizeWidth, yHeight);
        }

        /// <summary>
        /// localize all ui-strings of the view and its sub-controls
        /// </summary>
        public void LocalizeThis()
        {
            // Set again here because the language may have changed since the constructor ran.
            _labelViewEmpty.Text = LanguagePicker.Instance.GetValueForID("ID_NoDataSetsAvailable");
            _infoNote.LocalizeThis();
            _infoLocation.LocalizeThis();
            _infoImages.LocalizeThis();
        }

        /// <summary>
        /// write the actual data 
        /// </summary>
        public void SetValues()
        {
            // Order matches the table rows: note, location, images.
            _infoNote.Show(_presenter.InfoNoteData);
            _infoLocation.Show(_presenter.InfoLocationData);
            _infoImages.Show(_presenter.InfoImageData);
        }

        #endregion

        #region private event handlers

        /// <summary>
        /// the browser button is clicked --> show the map
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _infoLocation_OnShowInBrowser(object sender, EventArgs e)
        {
            // The location control raises this event with its map combo box as sender, so this
            // cast depends on that.
            ComboBoxEx necessaryMapInfo = (ComboBoxEx)sender;
            // Uses the text's position in the list. Text that is not one of the items gives -1,
            // and then no map opens.
            int index = necessaryMapInfo.Items.IndexOf(necessaryMapInfo.Text);
            if (index >= 0)
            {
                _presenter.ShowMap(index);
            }
        }

        /// <summary>
        /// the save button is pushed: forward this to the presenter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _infoNote_OnSave(object sender, EventArgs e)
        {
            _presenter.SetInfoNote(_infoNote.NoteText);
        }

        /// <summary>
        /// clear the note
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _infoNote_OnClear(object sender, EventArgs e)
        {
            _presenter.SetInfoNote(_infoNote.NoteText);
        }

        /// <summary>
        /// one of the the locationinfos (name, description) is changed: forward this to the presenter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _infoLocation_OnLocationInfoChanged(object sender, EventArgs e)
        {
            _presenter.SetInfoLocation(_infoLocation.LocationName, _infoLocation.LocationDescription);
        }

        /// <summary>
        /// get the actual position via gps: forward this to the presenter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _infoLocation_OnLearn(object sender, EventArgs e)
        {
            // Name and description go along with the request, so a position fix keeps what the
            // user has typed.
            _presenter.LearnLocation(_infoLocation.LocationName, _infoLocation.LocationDescription);
        }

        /// <summary>
        /// set the focus to this view
        /// </summary>
        /// <param name="aFocus"></param>
        public void SetFocus(bool aFocus)
        {
            // The focus flag is ignored. The view is always selected.
            Select();
        }

        #endregion 

        #region properties

        /// <summary>
        /// the presenter property
        /// </summary>
        [CreateNew]
        public DatabaseInfoViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                // Links back so the presenter can call Available and SetValues on this view.
                _presenter.View = this;
            }
        }

        #endregion

    }
}
