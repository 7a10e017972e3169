using System;
using System.Drawing;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

namespace Jalvanor.SRM3006.Database
{
    /// <summary>
    /// Shows the screenshot of the current dataset, scaled to the view with its proportions kept.
    /// </summary>
    [SmartPart]
    public partial class ScreenshotView : System.Windows.Forms.UserControl, IScreenshotView
    {
        #region Members

        private ScreenshotViewPresenter _presenter;

        #endregion

        #region Construction and Destruction

        /// <summary>
        /// CreateNew has ObjectBuilder inject a new presenter. The setter links it back to this
        /// view, and OnLoad needs it to be set.
        /// </summary>
        [CreateNew]
        public ScreenshotViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        public ScreenshotView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            _presenter.OnViewReady();

            base.OnLoad(e);
        }

        #endregion

        #region IScreenshotView Members

        public void SetScreenshot(Image aScreenshot)
        {
            _pictureBoxScreenshot.Image = aScreenshot;
        }

        /// <summary>
        /// Asks the presenter for the screenshot of the current dataset.
        /// </summary>
        public void SetScreenshot()
        {
            _presenter.SetScreenshot();
        }

        #endregion
    }
}
