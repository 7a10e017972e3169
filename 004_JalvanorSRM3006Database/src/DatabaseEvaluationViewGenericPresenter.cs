/*
 * Presents the database evaluation panel. It shows, hides and relocalizes the view in response to
 * object-model, clear and language events, and writes the view's marker, integration,
 * additional-result, post-processing and peak-table edits into the object model. OnViewReady
 * fetches the object-model service and builds the marker reader, marker writer and integration
 * helper that the later methods dereference, so view requests depend on OnViewReady having run
 * first. The _enabledDatabaseEvaluationChanged flag is shared between the notification handler and
 * MarkerOnOff: it is cleared while this presenter localizes the view or moves a marker, so a
 * DatasetEvaluationChanged notification handled in that window does not relocalize the view.
 * Several accessors build a fresh helper over the same service on each call instead of returning
 * the cached fields.
 */
using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.EventBroker;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.Infrastructure.Library;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Evaluation;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Evaluation;
using Jalvanor.SRM3006.ObjectModel.Services.Interfaces;
using Jalvanor.SRM3006.Windows.Forms.Interchange;
using Jalvanor.SRM3006.Windows.Forms.UserControls.Controls.AlertBar.Interfaces;
using Jalvanor.SRM3006.Database.Views.Interfaces;
using Jalvanor.SRM3006.Database.Views.DatabaseEvaluationViews;
using Jalvanor.SRM3006.Database.Views.DatabaseEvaluationViews.Interfaces;
using Jalvanor.SRM3006.Database.Views.DatabaseEvaluationViews.EvaluationAccess;
using Jalvanor.SRM3006.Database.Views.DatabaseEvaluationViews.EvaluationControls;
using Jalvanor.SRM3006.Database.Views.DatabaseDataOptionViews.OptionAccess;

namespace Jalvanor.SRM3006.Database
{
    /// <summary>
    /// Presenter for IDatabaseEvaluationViewGeneric. The public members in the Viewkontrol region
    /// read and change evaluation settings through the object-model service cached in OnViewReady.
    /// </summary>
    public class DatabaseEvaluationViewGenericPresenter : Presenter<IDatabaseEvaluationViewGeneric>
    {
       /// <summary>
       /// Set in OnViewReady. Every helper field below wraps this same instance, so it must be
       /// assigned before any of them is built or any view request arrives.
       /// </summary>
       private IObjectModelService _objectModelInstance = null;
       /// <summary>
       /// Used by MarkerOnOff to read the Y value a trace has at a given X and to test whether a
       /// stored X still lies in range.
       /// </summary>
       private IEvaluationMarkerData _markerData = null;
       /// <summary>
       /// Shared by the notification handler, which clears its peak list, and by the marker
       /// methods, which write marker positions and peak moves through it.
       /// </summary>
       private IEvaluationMarkerDataWriter _markerDataWriter = null;
       /// <summary>
       /// Target of SetIntegration's writes. The IntegrationData property hands out a separate
       /// instance on each read instead of this one.
       /// </summary>
       private EvaluationIntegrationData _integrationData = null;
       /// <summary>
       /// Starts false, so DatasetEvaluationChanged causes no relocalization until a DatasetChanged
       /// for a listed type, a DatasetViewOptionsChanged or a MarkerOnOff call has set it to true.
       /// </summary>
       private bool _enabledDatabaseEvaluationChanged = false;

        /// <summary>
        /// Method is called after the view has been created
        /// </summary>
        /// <remarks>
        /// - The model can be accessed from this method
        /// </remarks> 
        public override void OnViewReady()
        {
            base.OnViewReady();
            // The panel stays hidden until an ObjectModelNotification reports a loaded, non-DatasetViewFrameData
            // dataset of a supported measurement type.
            base.View.Available = false;
            // Must come before the three helper constructions, which all take this service
            // instance.
            this._objectModelInstance = base.WorkItem.Services.Get<IObjectModelService>();
            this._markerData = new EvaluationMarkerData(this._objectModelInstance);
            this._markerDataWriter = new EvaluationMarkerDataWriter(this._objectModelInstance);
            this._integrationData = new EvaluationIntegrationData(this._objectModelInstance);
        }


        /// <summary>
        /// Call CloseView to remove viewcomponents and presenter 
        /// </summary>
        public void OnCloseView()
        {
            CloseView();
        }





        #region EVENT SINKS

        /// <summary>
        /// Clear the Database Center view
        /// </summary>
        [EventSubscription("ClearDatabaseCenterView", ThreadOption.UserInterface)]
        public void OnClearDatabaseCenterView(object sender, System.EventArgs e)
        {
            // Only hides the panel. The helpers and the flag are left untouched, so a later
            // DatasetChanged for a listed type can show it again.
            base.View.Available = false;
        }


        /// <summary>
        /// EventSink: update the Database Center view according to the ObjectModel notifications.
        /// </summary>
        [EventSubscription("ObjectModelNotification", ThreadOption.UserInterface)]
        public void UpdateEvaluationView(object sender, EventArgsObjectModel e)
        {
            // Any exception thrown here ends the handler without rethrowing. View state set before
            // the throw, such as Available, stays as it was.
            try
            {

                // Fetched again from the services rather than taken from the cached field. The
                // condition below reads this local, while the DatasetEvaluationChanged case reads
                // the field.
                IObjectModelService objectModelInstance = base.WorkItem.Services.Get<IObjectModelService>();

                // Both parts must be non-null before MeasurementFrame is dereferenced below.
                // Because && short-circuits, a missing base or frame falls to the else branch
                // instead of throwing.
                bool isStdDatabaseAvailable =
                    (objectModelInstance.DatabaseBase != null) && (objectModelInstance.MeasurementFrame != null);

                // The panel is shown only for a loaded, non-DatasetViewFrameData dataset; any other state hides
                // it in the else branch.
                if ((objectModelInstance.ObjectModelState == ModelState.datasetLoaded) &&
                    (isStdDatabaseAvailable) &&
                    (objectModelInstance.MeasurementFrame.MeasurementFrameDataType
                        != MeasurementFrameDataType.DatasetViewFrameData))
                {
                    // Reached only while the model reports datasetLoaded and the frame is not
                    // DatasetViewFrameData.
                    switch (e.Notification)
                    {
                        case Notifications.MeasurementSetFrameChanged:
                            if (objectModelInstance.ObjectModelState == ModelState.datasetObsolete)
                            {
                                base.View.Available = false;
                            }
                            break;


                        // A new dataset always discards the peak list, whichever way the
                        // visibility switch below decides.
                        case Notifications.DatasetChanged:
                            this._markerDataWriter.ClearPeakList();
                            // Visibility depends on the overview frame's type. Example: a Spectrum
                            // dataset shows the panel and relocalizes it, while any type not
                            // listed hides it and leaves the flag unchanged.
                            switch (base.WorkItem.Services.Get<IObjectModelService>().
                                        DisplayViewFrameInfoOverview.Type)
                            {

                                case MeasurementType.Safety:
                                case MeasurementType.Spectrum:
                                case MeasurementType.LevelRecorder:
                                case MeasurementType.Lte:
                                case MeasurementType.Umts:
                                case MeasurementType.SafetyCon:
                                case MeasurementType.N5G:
                                case MeasurementType.Scope:
                                    base.View.Available = true;

                                    // The flag is set back to true after localizing. For the first
                                    // dataset, this is also what enables DatasetEvaluationChanged
                                    // handling.
                                    this._enabledDatabaseEvaluationChanged = false;
                                    base.View.LocalizeThis();
                                    this._enabledDatabaseEvaluationChanged = true;
                                    break;

                                default:
                                    base.View.Available = false;
                                    break;
                            }
                            break;

                        case Notifications.DatasetViewOptionsChanged:
                            // Only zoom changes, matched by the comment prefix, clear the peak
                            // list. A null Comment throws here, and the rest of this case is
                            // skipped.
                            if (e.Comment.StartsWith("ViewOptions.Zoom"))
                            {
                                this._markerDataWriter.ClearPeakList();
                            }
                            // Every view-option change relocalizes, zoom or not, with the flag
                            // cleared for the duration.
                            this._enabledDatabaseEvaluationChanged = false;
                            base.View.LocalizeThis();
                            this._enabledDatabaseEvaluationChanged = true;

                            break;

                        case Notifications.DatasetEvaluationChanged:
                            // Checks the cached service's state and relocalizes only when the flag
                            // is set, which means not while this presenter is itself localizing or
                            // inside MarkerOnOff.
                            if ((this._objectModelInstance.ObjectModelState == ModelState.datasetLoaded) &&
                                (this._enabledDatabaseEvaluationChanged))
                            {
                                base.View.LocalizeThis();
                            }

                            break;

                        // After this the panel stays hidden until a DatasetChanged for a listed
                        // type makes it available again.
                        case Notifications.MeasurementSetMarkedInPanel:
                            base.View.Available = false;
                            break;

                        default:
                            break;
                    }
                }
                else
                {
                    // Covers any state other than datasetLoaded, a missing base or frame, and a
                    // DatasetViewFrameData frame.
                    base.View.Available = false;
                }
            }
            catch (System.Exception ex)
            {
            }
        }


        /// <summary>
        /// EventSink: updates the Evaluation view according to the new application's culture.
        /// </summary>
        [EventSubscription("OnLanguageChanged", ThreadOption.UserInterface)]
        public void OnLanguageChanged(object sender, EventArgs<string> e)
        {
            try
            {
                // Any exception from localizing is caught and dropped, so a language change does
                // not propagate an error out of this handler.
                base.View.LocalizeThis();
            }
            catch (System.Exception ex)
            {
            }
        }

        #endregion


        #region PROTECTED METHODS

        /// <summary>
        /// Show View in SmartPart
        /// </summary>
        protected virtual TView ShowViewInWorkspace<TView>(string viewId, string workspaceName)
        {
            // Reuses the smart part registered under viewId when one exists. Otherwise it creates
            // and registers one, so repeated calls with the same id show one instance.
            TView result = WorkItem.SmartParts.Get<TView>(viewId);

            if (result == null)
            {
                result = WorkItem.SmartParts.AddNew<TView>(viewId);
            }
            // The found or new part is shown in the named workspace either way, and then returned.
            WorkItem.Workspaces[workspaceName].Show(result);
            return result;
        }
        #endregion


        # region Viewkontrol interface

        /// <summary>
        /// A new helper over the cached service is built on every read.
        /// </summary>
        public IEvaluationAdditionalResultsData AdditionalResultsData
        {
            get
            {
                return new EvaluationAdditionalResultsData(this._objectModelInstance);
            }
        }

        /// <summary>
        /// The measurement type decides which additional result is stored. The trace is stored only
        /// for the spectrum, level recorder, safety and UMTS types; for any other type the result is
        /// Off and aTrace is not used.
        /// </summary>
        public void OnAdditionalResultsSettingsChanged(bool aIsOn, TraceTypes aTrace)
        {
            IAdditionalResultSetModel additionalResultSetModel;

            // Switches on DisplayViewFrameInfo.Type, not on the overview frame used in
            // UpdateEvaluationView. Example: Umts with aIsOn true gives UmtsRatio switched on for
            // aTrace. Scope falls to the default, which still passes aIsOn along with Off.
            switch (this._objectModelInstance.DisplayViewFrameInfo.Type)
            {
                case MeasurementType.Spectrum:
                case MeasurementType.LevelRecorder:
                    additionalResultSetModel = new Jalvanor.SRM3006.ObjectModel.ModelAdornments.Evaluation.AdditionalResultSetModel(AdditionalResult.DutyCycle, aIsOn);
                    additionalResultSetModel.TraceType = aTrace;
                    break;
                case MeasurementType.Safety:
                    additionalResultSetModel = new Jalvanor.SRM3006.ObjectModel.ModelAdornments.Evaluation.AdditionalResultSetModel(AdditionalResult.Distribution, aIsOn);
                    additionalResultSetModel.TraceType = aTrace;
                    break;
                case MeasurementType.Umts:
                    additionalResultSetModel = new Jalvanor.SRM3006.ObjectModel.ModelAdornments.Evaluation.AdditionalResultSetModel(AdditionalResult.UmtsRatio, aIsOn);
                    additionalResultSetModel.TraceType = aTrace;
                    break;
                default:
                    additionalResultSetModel = new Jalvanor.SRM3006.ObjectModel.ModelAdornments.Evaluation.AdditionalResultSetModel(AdditionalResult.Off, aIsOn);
                    break;

            }
            // The chosen model is applied with a single SetValues call on the evaluation set's
            // additional-result set.
            this._objectModelInstance.EvaluationSet.AdditionalResultSet.SetValues(additionalResultSetModel);
        }


        /// <summary>
        /// Built fresh on every read. SetIntegration writes through the instance cached in
        /// OnViewReady instead.
        /// </summary>
        public IEvaluationIntegrationData IntegrationData
        {
            get
            {
                return new EvaluationIntegrationData(this._objectModelInstance);
            }
        }

        public void SetIntegration(IntegrationExtendedModel aCurrentSettings)
        {
            // IsOn is written unconditionally, before any bound is compared.
            this._integrationData.IsOn = aCurrentSettings.IsOn;

            // At most one bound is written per call: the first that differs, in the order FintMin,
            // FintMax, FintCent, FintSpan. Example: if FintMin and FintSpan both changed, only
            // FintMin is set now.
            if (this._integrationData.FintMin != aCurrentSettings.FintMin)
            {
                this._integrationData.FintMin = aCurrentSettings.FintMin;
            }
            else if (this._integrationData.FintMax != aCurrentSettings.FintMax)
            {
                this._integrationData.FintMax = aCurrentSettings.FintMax;
            }
            else if (this._integrationData.FintCent != aCurrentSettings.FintCent)
            {
                this._integrationData.FintCent = aCurrentSettings.FintCent;
            }
            else if (this._integrationData.FintSpan != aCurrentSettings.FintSpan)
            {
                this._integrationData.FintSpan = aCurrentSettings.FintSpan;
            }

            // Runs independently of the chain above, so a trace change is applied alongside
            // whichever bound was written.
            if (this._integrationData.TraceType != aCurrentSettings.TraceType)
            {
                this._integrationData.TraceType = aCurrentSettings.TraceType;
            }
        }


        public CompareWithData GetCompareWithViewInfo()
        {
            // Returns a new default instance. Nothing is read from the model.
            return new CompareWithData();
        }

        public PostProcessingData GetPostProcessingData()
        {
            // A new PostprocessingDescriptor is built from the evaluation set's descriptor on each
            // call and wrapped for the view.
            PostprocessingDescriptor post = new PostprocessingDescriptor(this._objectModelInstance.EvaluationSet.PostprocessingDescriptor);
            return new PostProcessingData(post);
        }


        public void SetPostProcessingData(bool aIsOn, float aFactor)
        {
            // Goes through GetPostProcessingData, so the on flag and factor are applied via
            // SetValues to freshly built data.
            this.GetPostProcessingData().SetValues(aIsOn, aFactor);
        }

        public IEvaluationMarkerData MarkerData
        {
            get
            {
                // A new marker reader is built on each read. The cached _markerData is not
                // returned.
                return new EvaluationMarkerData(this._objectModelInstance);
            }
        }

        /// <summary>
        /// Sets the marker on or off according to aMarker's status.
        /// </summary>
        /// <param name="aMarker">
        /// The marker which is activated or deactivated onto the specified trace.
        /// If marker A is switched on, the marker will be set onto the next highest peak 
        /// in the current trace as described in a separate documentation. If marker B is switched on,
        /// the marker will be set onto the next highest rise or fall in the current trace.
        /// </param>
        public void MarkerOnOff(ITraceMarkerModel aMarker)
        {
            // Only Spectrum, LevelRecorder, Safety and SafetyCon move markers. For any other type
            // nothing is written, and the flag is still set to true at the end.
            if ((this._objectModelInstance.DisplayViewFrameInfo.Type == MeasurementType.Spectrum) ||
                (this._objectModelInstance.DisplayViewFrameInfo.Type == MeasurementType.LevelRecorder) ||
                (this._objectModelInstance.DisplayViewFrameInfo.Type == MeasurementType.Safety) ||
                (this._objectModelInstance.DisplayViewFrameInfo.Type == MeasurementType.SafetyCon))
            {
                this._enabledDatabaseEvaluationChanged = false;

                ITraceMarker markerA = null;
                ITraceMarker markerB = null;

                // markerA becomes the marker named by aMarker and markerB the other one. Any name
                // other than "A" or "B" returns at once, which skips the final flag reset and
                // leaves the flag false.
                switch (aMarker.Name) // if name exists in a switch statement
                {
                    case "A":
                        markerA = this._objectModelInstance.EvaluationSet.MarkerSet.A;
                        markerB = this._objectModelInstance.EvaluationSet.MarkerSet.B;
                        break;
                    case "B":
                        markerA = this._objectModelInstance.EvaluationSet.MarkerSet.B;
                        markerB = this._objectModelInstance.EvaluationSet.MarkerSet.A;
                        break;
                    default:
                        return;
                }

                float yvalue;
                // When both markers are on but on different traces, the switched marker takes the
                // other marker's X and reads its Y from its own trace. Example: with B on at X =
                // 100, switching A on places A at X = 100 with aMarker's trace value at 100.
                if (aMarker.IsOn && markerB.IsOn && (aMarker.Trace != markerB.Trace))
                {
                    double xvalue = markerB.X;
                    yvalue = this._markerData.GetYvalueAtXvalue(aMarker.Trace, xvalue);
                    // The name is taken from markerA, so the switched marker keeps its identity
                    // while taking the other marker's X.
                    this._markerDataWriter.MarkerOnOff(new TraceMarker(
                                                                       new TraceMarkerModel(
                                                                      new MarkerModel(markerA.Name, xvalue, yvalue, aMarker.IsOn),
                                                                      aMarker.Trace)));
                }
                else if (aMarker.IsOn)
                {
                    // This path covers the other marker being off or on the same trace. The stored
                    // X is kept if it is still in range, and Y is re-read from aMarker's trace.
                    if (this._markerData.IsInRange(markerA.X))
                    {
                        float y = this._markerData.GetYvalueAtXvalue(aMarker.Trace, markerA.X);
                        this._markerDataWriter.MarkerOnOff(new TraceMarker(
                                                                           new TraceMarkerModel(
                                                                          new MarkerModel(markerA.Name, markerA.X, y,
                                                                                          aMarker.IsOn), aMarker.Trace)));
                    }
                    else
                    {
                        // When the stored X is out of range, the marker goes to the highest peak
                        // of its trace. On the Std trace it goes to the middle of the graph
                        // instead.
                        if (markerA.Trace != TraceTypes.Std)
                        {
                            this._markerDataWriter.SetToHighestPeak(markerA, markerA.Trace, markerB);
                        }
                        else
                        {
                            this._markerDataWriter.SetToMiddOfGraph(markerA);
                        }
                    }
                }
                else
                {
                    // Switching off keeps the stored X and Y and writes only the new on state and
                    // aMarker's trace.
                    this._markerDataWriter.MarkerOnOff(new TraceMarker(
                                                                       new TraceMarkerModel(
                                                                       new MarkerModel(markerA.Name, markerA.X, markerA.Y,
                                                                                       aMarker.IsOn), aMarker.Trace)));
                }
            }
            // Restored on every path except the early return for an unknown marker name.
            this._enabledDatabaseEvaluationChanged = true;

        }


        /// <summary>
        /// Sets the marker to the next peak or rise\fall depending on chosen peak function.
        /// </summary>
        /// <param name="aPeakFunction">All the functions possible available for moving the markers.</param>
        /// <param name="aTraceType">The current selected trace.</param>
        public void SetMarkerToPeak(PeakFunction aPeakFunction, TraceTypes aTraceType)
        {
            // Peak moves apply only in Graphical display mode. In any other mode the call changes
            // nothing.
            if (this._objectModelInstance.ViewOptions.DataDisplayMode == DisplayMode.Graphical)
            {
                IMarkerSet markerSet = this._objectModelInstance.EvaluationSet.MarkerSet;

                // Each A_ function moves marker A with B passed as the other marker, and each B_
                // function does the reverse. The search always runs on aTraceType, not on the
                // marker's own trace.
                switch (aPeakFunction)
                {
                    case PeakFunction.A_HIGHEST:
                        ITraceMarker temp = markerSet.A;
                        this._markerDataWriter.SetToHighestPeak(markerSet.A, aTraceType, markerSet.B);
                        ITraceMarker temp2 = markerSet.B;
                        break;
                    case PeakFunction.A_NEXTHIGHER:
                        temp = markerSet.A;
                        this._markerDataWriter.SetToNextHigherPeak(markerSet.A, aTraceType, markerSet.B);
                        temp2 = markerSet.B;
                        break;
                    case PeakFunction.A_NEXTLEFT:
                        temp = markerSet.A;
                        this._markerDataWriter.SetToNextLeftPeak(markerSet.A, aTraceType, markerSet.B);
                        temp2 = markerSet.B;
                        break;
                    case PeakFunction.A_NEXTLOWER:
                        temp = markerSet.A;
                        this._markerDataWriter.SetToNextLowerPeak(markerSet.A, aTraceType, markerSet.B);
                        temp2 = markerSet.B;
                        break;
                    case PeakFunction.A_NEXTRIGHT:
                        temp = markerSet.A;
                        this._markerDataWriter.SetToNextRightPeak(markerSet.A, aTraceType, markerSet.B);
                        temp2 = markerSet.B;
                        break;
                    case PeakFunction.B_HIGHEST:
                        temp = markerSet.B;
                        this._markerDataWriter.SetToHighestPeak(markerSet.B, aTraceType, markerSet.A);
                        temp2 = markerSet.A;
                        break;
                    case PeakFunction.B_NEXTHIGHER:
                        temp = markerSet.B;
                        this._markerDataWriter.SetToNextHigherPeak(markerSet.B, aTraceType, markerSet.A);
                        temp2 = markerSet.A;
                        break;
                    case PeakFunction.B_NEXTLEFT:
                        temp = markerSet.B;
                        this._markerDataWriter.SetToNextLeftPeak(markerSet.B, aTraceType, markerSet.A);
                        temp2 = markerSet.A;
                        break;
                    case PeakFunction.B_NEXTLOWER:
                        temp = markerSet.B;
                        this._markerDataWriter.SetToNextLowerPeak(markerSet.B, aTraceType, markerSet.A);
                        temp2 = markerSet.A;
                        break;
                    case PeakFunction.B_NEXTRIGHT:
                        temp = markerSet.B;
                        this._markerDataWriter.SetToNextRightPeak(markerSet.B, aTraceType, markerSet.A);
                        temp2 = markerSet.A;
                        break;
                    // Any other function returns without moving either marker.
                    default:
                        return;
                }
            }
        }

        /// <summary>
        /// Contains the peak values of all the measured values with the x position.
        /// Plus, calculates and puts the statistic values into the list.
        /// </summary>
        /// <returns>
        /// A list which contains data of all the peaks from a specific measurement type (currently only supported for GSM).
        /// </returns>
        public PeakTableData GetPeakTableData()
        {
            // This comparison is against the enum's zero value. The table is returned only for a
            // loaded, non-DatasetViewFrameData frequency scan (spectrum, whose table is the peak table)
            // shown in tabular mode; in every other case the result is null and callers must check for it.
            if ((this._objectModelInstance.ObjectModelState != 0) &&
                (this._objectModelInstance.ObjectModelState != ModelState.databaseBaseObsolete) &&
                (this._objectModelInstance.MeasurementFrame.MeasurementFrameDataType != MeasurementFrameDataType.DatasetViewFrameData))
            {
                // Example: a loaded Spectrum dataset in Tabular mode returns a table, while the
                // same dataset in Graphical mode returns null.
                if ((this._objectModelInstance.DisplayViewFrameInfo.Type == MeasurementType.Spectrum)
                    && (this._objectModelInstance.ViewOptions.DataDisplayMode == DisplayMode.Tabular))
                {
                    return new PeakTableData(this._objectModelInstance);
                }
            }
            return null;
        }

        public void Changed(IPeakTableDescriptorModel aPeakTableDescriptor)
        {
            // Writes through a new PeakTableData over the service. Unlike GetPeakTableData, this
            // checks neither the model state nor the display mode.
            IPeakTableData peakTableData = new PeakTableData(this._objectModelInstance);
            peakTableData.SetPeakTableData(aPeakTableDescriptor);
        }


        # endregion



    }
}
