/*
 * Presenter for the generic view-options panel of the database view. It listens for object-model
 * notifications and shows or hides the panel by notification, measurement frame data type and
 * measurement type. It passes the panel's unit, zoom, reset and style edits on to the
 * IObjectModelService. It keeps no fields: each member fetches the service from WorkItem.Services
 * when it runs. Data objects for the view are built fresh on every request, and a style change the
 * model refuses is reported back to the view as the "ChangeRejected" update.
 */
using System;
using Jalvanor.SRM3006.Database.Views.DatabaseDataOptionViews.Interfaces;
using Jalvanor.SRM3006.Database.Views.Interfaces;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Microsoft.Practices.CompositeUI.EventBroker;
using Jalvanor.SRM3006.ObjectModel.Services.Interfaces;
using Jalvanor.SRM3006.Database.Services;
using Jalvanor.SRM3006.ObjectModel.ModelAccess;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model;
using Jalvanor.SRM3006.Database.Views.DatabaseDataOptionViews;
using Jalvanor.SRM3006.Database.Views.DatabaseDataOptionViews.OptionAccess;
using Jalvanor.SRM3006.Database.Views.DatabaseDataOptionViews.CustomControls;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.DataObjects;


namespace Jalvanor.SRM3006.Database
{
    /// <summary>
    /// Holds no state of its own, so every handler and setter works on whatever IObjectModelService
    /// the WorkItem holds at the moment of the call.
    /// </summary>
    public class DatabaseViewOptionsGenericPresenter : Presenter<IDatabaseViewOptionsGeneric>
    {

        #region Public Override Methods

        /// <summary>
        ///  OnViewReady, this method is called AFTER the View is attached to its Presenter.
        /// Here, the presenter may perform initialization work on the View. 
        /// </summary>
        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        #endregion


        #region Event Handling

        /// <summary>
        /// OnCloseView View calls this OnCloseView method to close this view.
        ///</summary>
        public void OnCloseView()
        {
            CloseView();
        }

        /// <summary>
        /// View calls this OnClearDatabaseCenterView method to close this view and
        /// show others, i.e. choosing a special view option.
        /// </summary>
        [EventSubscription("ClearDatabaseCenterView", ThreadOption.UserInterface)]
        public void OnClearDatabaseCenterView(object sender, EventArgs e)
        {
            View.Available = false;
        }

        /// <summary>
        /// Shows the view options by evaluating the display view frame info overview.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Jalvanor.SRM3006.ObjectModel.Services.Interfaces.EventArgsObjectModel"/> instance containing the event data.</param>
        [EventSubscription("ObjectModelNotification", ThreadOption.UserInterface)]
        public void ShowViewOptions(object sender, EventArgsObjectModel e)
        {
            // Any exception thrown while handling a notification, for example from a missing frame
            // or overview, is swallowed, and the view keeps its previous availability and content.
            try
            {
                IObjectModelService theObjectModelInstance = WorkItem.Services.Get<IObjectModelService>();

                switch (e.Notification)
                {
                    case Notifications.MeasurementSetFrameChanged:
                        // A frame change only hides the panel when the model marks the dataset
                        // obsolete; in any other state the panel is left as it is.
                        if (theObjectModelInstance.ObjectModelState == ModelState.datasetObsolete)
                        {
                            View.Available = false; // clean the view
                        }
                        break;

                    case Notifications.DatasetChanged:
                        // DatasetViewFrameData frames have no option view; the view is shown only for the listed
                        // measurement types.
                        if (theObjectModelInstance.MeasurementFrame.MeasurementFrameDataType != ObjectModel.Model.Interfaces.MeasurementFrameDataType.DatasetViewFrameData)
                        {
                            // Fetches the service a second time; this is the same registered
                            // service as theObjectModelInstance, so the type is read from the same
                            // model.
                            switch (WorkItem.Services.Get<IObjectModelService>().DisplayViewFrameInfoOverview.Type)
                            {
                                case MeasurementType.Spectrum:
                                case MeasurementType.Safety:
                                case MeasurementType.SafetyCon:
                                case MeasurementType.Scope:
                                case MeasurementType.LevelRecorder:
                                case MeasurementType.Umts:
                                case MeasurementType.Lte:
                                case MeasurementType.LteTDD:
                                case MeasurementType.N5G:
                                    // Availability is set before LocalizeThis so the panel's texts
                                    // are refreshed while it is shown; any type not listed below
                                    // hides the panel.
                                    View.Available = true;
									View.LocalizeThis();
                                    break;

                                default:
                                    View.Available = false;
                                    break;
                            }
                        }
                        else
                        {
                            View.Available = false;
                        }
                        break;

                    case Notifications.DatasetViewOptionsChanged:
                        if (theObjectModelInstance.MeasurementFrame.MeasurementFrameDataType != ObjectModel.Model.Interfaces.MeasurementFrameDataType.DatasetViewFrameData)
                        {
                            // The notification's Comment string is passed straight to the view,
                            // which uses it to decide what to refresh after an outside change.
                            View.Update(e.Comment); // adjust if something is changed externally
                        }
                        else
                        {
                            View.Available = false;
                        }
                        break;

                    case Notifications.DatasetEvaluationChanged:
                        if (theObjectModelInstance.MeasurementFrame.MeasurementFrameDataType != ObjectModel.Model.Interfaces.MeasurementFrameDataType.DatasetViewFrameData)
                        {
                            View.Update(e.Comment); // adjust if something is changed externally
                        }
                        else
                        {
                            View.Available = false;
                        }
                        break;
					
					// Marking a measurement set in the panel always hides the options, whatever
					// the frame data type.
					case Notifications.MeasurementSetMarkedInPanel:
                        View.Available = false; // clean the view
                        break;
					
					default:
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Measurements units

        internal void SetDisplayUnit(string aDisplayUnit)
        {
            IObjectModelService theObjectModelInstance = WorkItem.Services.Get<IObjectModelService>();
			
			// !!! special case for backward compatibility 
			if (aDisplayUnit.Equals("mW/cm²")) aDisplayUnit = "W/cm²";
			
            // The field's native world unit is passed to ToSRMUnit, so the chosen display string
            // is turned into a unit relative to the quantity being measured.
            string theFieldNativeUnitAsString = theObjectModelInstance.SubMeasurement.SetupCommon.WorldUnit.ToString();
            // The allowed units are computed from the current display unit before anything
            // changes. A string that matches none of them leaves DisplayUnitLevel unchanged.
            // Example: "mW/cm²" has already become "W/cm²" above, and it takes effect only if
            // "W/cm²" is in this list.
            SRMUnit[] units = JalvanorConverter.AllowedUnits(theObjectModelInstance.ViewOptions.DisplayUnitLevel);
            foreach (SRMUnit unit in units)
            {
                if (aDisplayUnit.Equals(JalvanorConverter.ToString(unit)))
                {
                    theObjectModelInstance.ViewOptions.DisplayUnitLevel = 
                        JalvanorConverter.ToSRMUnit(
                        aDisplayUnit, 
                        theFieldNativeUnitAsString);
                }
            }

            return;
        }

        #endregion

        #region Reset settings

        internal void ResetSettings()
        {
            // Resets in a fixed order: zoom first, then the display unit back to the result unit,
            // then the trace attributes.
            IObjectModelService instanceOfObjectModelService = WorkItem.Services.Get<IObjectModelService>();

            // Reset zoom
            instanceOfObjectModelService.ViewOptions.GraphicalZoom.Reset();

            // Reset unit
            instanceOfObjectModelService.ViewOptions.DisplayUnitLevel = instanceOfObjectModelService.ViewOptions.ResultUnitLevel;

            // Reset display options
            IDatasetComplete theComplete = ((IObjectModelServiceDatasetAccess)instanceOfObjectModelService).DatasetCompleteActive;
            // Only LTE, LTE TDD and 5G datasets carry their own signal selection; the casts below
            // rely on the dataset implementing the matching sub-measurement interface for its
            // header type.
            ISignalsSelected theSignalsSelected;
            if (theComplete.Dataset.DatasetHeader.MeasurementType == MeasurementType.Lte)
            {
                theSignalsSelected = ((ISubMeasurementLte)theComplete.Dataset).SignalsSelected;
            }
            else if (theComplete.Dataset.DatasetHeader.MeasurementType == MeasurementType.LteTDD)
            {
                theSignalsSelected = ((ISubMeasurementLteTDD)theComplete.Dataset).SignalsSelected;
            }
            else if (theComplete.Dataset.DatasetHeader.MeasurementType == MeasurementType.N5G)
            {
                theSignalsSelected = ((ISubMeasurementN5G)theComplete.Dataset).SignalsSelected;
            }
            else
            {
                // Every other measurement type gets a fresh, empty-constructed selection, so
                // defaults are applied without dataset-specific signals.
                theSignalsSelected = new SignalsSelected();
            }

            // Trace attributes are reset using the signal selection chosen above.
            instanceOfObjectModelService.ViewOptions.TraceAttributesToDefaults(theSignalsSelected);

            return;
        }

        #endregion

        /// <summary>
        /// Steps the shared graphical zoom out through the view options; the view learns of the
        /// change only through later model notifications, not from this call.
        /// </summary>
        internal void ZoomOut()
        {
            IObjectModelService theObjectModelInstance = WorkItem.Services.Get<IObjectModelService>();

            theObjectModelInstance.ViewOptions.GraphicalZoom.ZoomOut();

            return;
        }

        internal void ZoomReset()
        {
            IObjectModelService theObjectModelInstance = WorkItem.Services.Get<IObjectModelService>();

            theObjectModelInstance.ViewOptions.GraphicalZoom.Reset();

            return;
        }

        internal void SetZoomRange(IDisplayRange aDisplayRange)
        {
            // A new GraphicalZoomData wrapper is built around the current service on each call; it
            // applies the given range to the model's zoom.
            GraphicalZoomData graphicalZoomData = new GraphicalZoomData(WorkItem.Services.Get<IObjectModelService>());
            graphicalZoomData.SetGraphicalZoom(aDisplayRange);

            return;
        }

		#region Event Handling

        /// <summary>
        /// Re-localizes the panel when the language changes; any exception during localization is
        /// swallowed.
        /// </summary>
        [EventSubscription("OnLanguageChanged", ThreadOption.UserInterface)]
        public void OnLanguageChanged(object sender, EventArgs<string> e)
        {
			try
			{
				View.LocalizeThis();
			}
			catch (Exception)
			{
			}
        }

		#endregion

        /// <summary>
        /// Returns a new UnitInfoData bound to the current service on every call; callers should
        /// not expect the same instance back.
        /// </summary>
        internal IUnitInfoData GetUnitInfoData()
        {
            return new UnitInfoData(WorkItem.Services.Get<IObjectModelService>());
        }

        internal IResetSettingsData GetResetSettingsData()
        {
            // Unlike the other helpers, this data object is built without the object model
            // service.
            return new ResetSettingsData();
        }

        internal IGraphicalZoomData GraphicalZoomData
        {
            // Each read creates a new wrapper, so zoom state lives in the model, not in this
            // object.
            get { return new GraphicalZoomData(WorkItem.Services.Get<IObjectModelService>()); }
        }

        internal void SetAttributes(ITraceAttributesModel aTraceAttributes)
        {
            IObjectModelService theObjectModelInstance = WorkItem.Services.Get<IObjectModelService>();
            StyleData styleData = new StyleData(theObjectModelInstance);
            // SetAttributes returns false when the model refuses the change; the view then gets
            // "ChangeRejected" through the same Update channel that notification comments use.
            if (styleData.SetAttributes(aTraceAttributes) == false)
            {
                View.Update("ChangeRejected");
            }

            return;
        }

        internal void SetSignals(ITraceAttributesModel aTraceAttributes)
        {
            IObjectModelService theObjectModelInstance = WorkItem.Services.Get<IObjectModelService>();
            StyleData styleData = new StyleData(theObjectModelInstance);
            // Same rejection path as SetAttributes, but for signal-specific trace attributes.
            if (styleData.SetSignalAttributes(aTraceAttributes) == false)
            {
                View.Update("ChangeRejected");
            }

            return;
        }

        internal IStyleData StyleData
        {
            get
            {
                // A new StyleData around the current service on every read, matching how
                // SetAttributes and SetSignals build theirs.
                return new StyleData(WorkItem.Services.Get<IObjectModelService>());
            }
        }

        private IObjectModelService MyModel
        {
            // Resolves the service from the WorkItem on each access, like the other members.
            get { return WorkItem.Services.Get<IObjectModelService>(); }
        }
    }
}
