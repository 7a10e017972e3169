/*
 * Fills a general-information panel with details of the object model's current sub-measurement,
 * picking the view method by the runtime type of the model's string data. The panel is redrawn on
 * dataset changes, on format-setting changes and on some frame changes. It is cleared on clear
 * requests, on parent-item selection and when a measurement set is marked in the panel. The last
 * shown sub-measurement is kept in a field that decides whether clipboard data is available, and
 * every clear resets it.
 */
namespace Jalvanor.SRM3006.Database.Views.GeneralInfoView
{
    using System;
    using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
    using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
    using Jalvanor.SRM3006.ObjectModel.Services.Interfaces;
    using Jalvanor.SRM3006.Infrastructure.Interface;

    using Microsoft.Practices.CompositeUI.EventBroker;
    using Jalvanor.SRM3006.Database.Views.Interfaces;
    using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
    using Jalvanor.SRM3006.ObjectModel.Model;

    public class GeneralInfoViewPresenter : Presenter<IGeneralInfoView>
    {
        #region private fields

        /// <summary>
        /// The sub-measurement last passed to the view; null means the panel is empty.
        /// </summary>
        private ISubMeasurement _currentMeasurement;

		#endregion

		#region public methods

		#region ADD - view event handlers

        public override void OnViewReady()
        {
            base.OnViewReady();

            // Redraws the panel whenever format settings change, so the displayed strings follow
            // the new formatting.
            SRMUserSettings.Instance.FormatSettingsChanged += new EventHandler(Instance_FormatSettingsChanged);
        }

        void Instance_FormatSettingsChanged(object sender, EventArgs e)
        {
            ShowGeneralInfo();
        }

        public void OnCloseView()
        {
            CloseView();
        }

		#endregion

		#region MODIFY - view event handlers

        /// <summary>
        /// Two handlers in this class subscribe to ObjectModelNotification, both on the UI thread:
        /// this one handles dataset and frame changes, and the overload further down handles
        /// marking in the panel.
        /// </summary>
        [EventSubscription("ObjectModelNotification", ThreadOption.UserInterface)]
        public void ShowGeneralInfo(object sender, EventArgsObjectModel e)
        {
            switch (e.Notification)
            {
                case Notifications.DatasetChanged:
                    ShowGeneralInfo();
                    break;

                case Notifications.MeasurementSetFrameChanged:
                    var objectModelService = WorkItem.Services.Get<IObjectModelService>();
                    // On a frame change, an obsolete dataset clears the panel. A live dataset is
                    // redrawn only when no measurement frame is set; otherwise the panel keeps its
                    // content.
                    if (objectModelService.ObjectModelState == ModelState.datasetObsolete)
                    {
                        ShowEmptyGeneralInfo();
                    }
                    else if (objectModelService.MeasurementFrame == null)
                    {
                        ShowGeneralInfo();
                    }
                    break;
                default:
                    break;
            }
        }

        internal void ShowGeneralInfo()
        {
            var objectModelService = WorkItem.Services.Get<IObjectModelService>();

            ISubMeasurement subMeasurement = objectModelService.SubMeasurement;
            // With no sub-measurement from the service and nothing shown yet, the panel is cleared
            // and drawing stops here.
            if( subMeasurement == null && _currentMeasurement == subMeasurement) 
            {
                ShowEmptyGeneralInfo();
                return;
            }

            // The field is updated before drawing. A null sub-measurement clears the panel, which
            // also leaves the field null.
            _currentMeasurement = subMeasurement;
            if (_currentMeasurement == null)
            {
                ShowEmptyGeneralInfo();
                return;
            }

            // The type checks run in this order and the first match returns. The order matters
            // only if one listed type derives from another, for example LteTDDGeneralInfo being
            // tested before LteGeneralInfo. If no type matches, nothing is drawn, but the field
            // still holds the sub-measurement, so clipboard availability reports true.
            CModelDataAsStringsBase asStrings = objectModelService.ModelDataAsStrings;

            if (asStrings is SpectrumGeneralInfo)
            {
                View.ShowSpectrumGeneralInfo(asStrings as SpectrumGeneralInfo);
                return;
            }

            if (asStrings is SafetyEvaluationGeneralInfo)
            {
                View.ShowSafetyEvaluationGeneralInfo(asStrings as SafetyEvaluationGeneralInfo);
                return;
            }

            if (asStrings is UmtsGeneralInfo)
            {
                View.ShowUmtsGeneralInfo(asStrings as UmtsGeneralInfo);
                return;
            }

            if (asStrings is LevelGeneralInfo)
            {
                View.ShowLevelGeneralInfo(asStrings as LevelGeneralInfo);
                return;
            }


            if (asStrings is ScopeGeneralInfo)
            {
                View.ShowScopeGeneralInfo(asStrings as ScopeGeneralInfo );
                return;
            }

            if (asStrings is SafetyEvaluationCondensedGeneralInfo)
            {
                View.ShowSafetyEvaluationCondensedGeneralInfo(asStrings as SafetyEvaluationCondensedGeneralInfo);
                return;
            }

            if (asStrings is LteTDDGeneralInfo)
            {
                View.ShowLteTDDGeneralInfo(asStrings as LteTDDGeneralInfo);
                return;
            }

            if (asStrings is LteGeneralInfo)
            {
                View.ShowLteGeneralInfo(asStrings as LteGeneralInfo);
                return;
            }

            if (asStrings is N5GGeneralInfo)
            {
                View.ShowN5GGeneralInfo(asStrings as N5GGeneralInfo);
                return;
            }
        }

        [EventSubscription("OnLanguageChanged", ThreadOption.UserInterface)]
        public void OnLanguageSettingsChanged(object sender, Infrastructure.Interface.EventArgs<string> e)
        {
            // Any exception raised while relocalizing the view is caught and discarded here.
            try
            {
                View.LocalizeView();
            }
            catch (Exception)
            {
            }
        }

		#endregion

		#region Eventbroker Subscribe

        [EventSubscription("ClearDatabaseCenterView", ThreadOption.UserInterface)]
        public void ClearView(object sender, EventArgs e)
        {
            ShowEmptyGeneralInfo();
        }

        [EventSubscription("NotifyAboutParentItemSelection", ThreadOption.UserInterface)]
        public void NotifyAboutParentItemSelection(object sender, Infrastructure.Interface.EventArgs<IMeasurementNewAlritra> e)
        {
            try
            {
                ShowEmptyGeneralInfo();
            }
            catch (Exception)
            {
            }

        }

        [EventSubscription("ObjectModelNotification", ThreadOption.UserInterface)]
        public void NotifyAboutParentItemSelection(object sender, EventArgsObjectModel e)
        {
            if (e.Notification == Notifications.MeasurementSetMarkedInPanel)
            {
                try
                {
                    ShowEmptyGeneralInfo();
                }
                catch (Exception)
                {
                }
            }
        }



		#endregion

        #endregion

        private void ShowEmptyGeneralInfo()
        {
            // Clearing the view and the field together keeps clipboard availability in step with
            // what the panel shows.
            View.Clear();
            _currentMeasurement = null;
        }

        /// <summary>
        /// The panel offers its rows for copying while it shows a measurement.
        /// </summary>
        internal bool IsCliboardDataAvailable()
        {
            return _currentMeasurement != null;
        }

        internal void VisibilityChanged(bool aVisible)
        {
            if (aVisible)
            {
                var objectModelService = WorkItem.Services.Get<IObjectModelService>();
                // Casting both sides to object forces a reference comparison, so focus is set only
                // when this exact view instance was the last active one.
                if ((object)objectModelService.LastActiveView == (object)View)
                {
                    View.SetFocus(true);
                }
            }
        }
    }
}
