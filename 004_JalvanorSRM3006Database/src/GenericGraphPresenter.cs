/*
 * Keeps a graph view in step with the shared object model service and writes user actions on the
 * chart back into that model. OnViewReady creates the model writer and the graph data, and may
 * draw the first dataset. After that, model notifications on the UI thread decide whether to clear
 * the chart, redraw it fully, or refresh only the ranges, traces or markers. The _graphEnable flag
 * carries the redraw state between these handlers. Zoom, marker and integration callbacks from the
 * view first adjust coordinates through the graph data's X scale, then pass them to
 * GenericGraphDataWriter.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Services.Interfaces;
using Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph.DataAccess;
using Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph.Interfaces;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Microsoft.Practices.CompositeUI.EventBroker;

namespace Jalvanor.SRM3006.Database
{
    using ObjectModel.ModelAdornments;

    /// <summary>
    /// Presenter for the graph view. It draws the loaded dataset only while the data display mode
    /// is Graphical and the dataset is not a DatasetScreenshot frame. It turns mouse zoom, marker drags and
    /// integration limit edits into writes on the object model.
    /// </summary>
    public class GenericGraphPresenter : Presenter<IGenericGraph>
    {
        #region Private members

        /// <summary>
        /// Sole path for zoom ranges, marker positions and integration limits into the object
        /// model; it is built in OnViewReady, so the callbacks need that method to have run first.
        /// </summary>
        private GenericGraphDataWriter _modelDataWriter;
        /// <summary>
        /// Whether the chart is treated as showing the current dataset. A frame change clears it, a
        /// dataset change sets it from the display mode, and any view-option change that arrives
        /// while it is false sets it again.
        /// </summary>
        private bool _graphEnable;
        private IObjectModelService _objectModelInstance;
        /// <summary>
        /// Supplies the X and Y scales, the trace mode and marker lookups that ShowNewDataset,
        /// UpdateDisplayRange and the mouse callbacks read.
        /// </summary>
        private GenericGraphData _genericGraphData;
        private IMarkerTextFieldData _markerTextFielsData;
        #endregion Private members

        /*----------------------------------------------------------------------*
         * public Methods
         *----------------------------------------------------------------------*/
        #region public Methods
        #region public Command Methods
        /// <summary>
        /// The method is called immidiatly after construction
        /// The Application will be created completely the View is initialized
        /// </summary>
        public override void OnViewReady()
        {
            // Any exception in setup is caught, so setup stops at the failing step and later
            // fields stay null.
            try
            {
                base.OnViewReady();
              _graphEnable = false;
                _objectModelInstance = WorkItem.Services.Get<IObjectModelService>();
                _modelDataWriter = new GenericGraphDataWriter(_objectModelInstance);
                _genericGraphData = new GenericGraphData(_objectModelInstance);

                View.LocalizeThis();

                // If no dataset is loaded yet, nothing is drawn and _graphEnable stays false until
                // a DatasetChanged or DatasetViewOptionsChanged notification arrives.
                if (_objectModelInstance.ObjectModelState == ModelState.datasetLoaded)
                {
                    _graphEnable = _objectModelInstance.ViewOptions.DataDisplayMode == DisplayMode.Graphical;
                    if (_graphEnable)
                    {
                        _markerTextFielsData = new MarkerTextFieldData(_objectModelInstance);
                        ShowNewDataset();
                    }
                }
            }
            catch (Exception aEx)
            {
                string msg = aEx.Message;
            }
        }

        public void OnCloseView()
        {
            base.CloseView();
        }

        /// <summary>
        /// The event broker calls this on the UI thread, so View calls here run on the thread that
        /// owns the view.
        /// </summary>
        [EventSubscription("ObjectModelNotification", ThreadOption.UserInterface)]
        public void ShowDeviceMemoryDataset(object sender, EventArgsObjectModel e)
        {
            try
            {
                // Notifications are ignored unless graphical mode is active and a non-screenshot frame
                // exists. Text mode and screenshot frames never touch the chart.
                if (_objectModelInstance.ViewOptions.DataDisplayMode == DisplayMode.Graphical
                  && _objectModelInstance.MeasurementFrame != null
                  && _objectModelInstance.MeasurementFrame.MeasurementFrameDataType != MeasurementFrameDataType.DatasetScreenshot)  
                {
                    switch (e.Notification)
                    {
                        // Switching frames clears the traces and marks the chart disabled, so the
                        // next view-option change or DatasetChanged redraws it in full.
                        case Notifications.MeasurementSetFrameChanged:
                            _graphEnable = false;
                            View.ClearTraces();
                            break;
                        case Notifications.DatasetChanged:
                            {
                                _graphEnable = _objectModelInstance.ViewOptions.DataDisplayMode == DisplayMode.Graphical;
                                // A new marker text object is built here, but ShowNewDataset hands
                                // the view its own freshly built one.
                                if (_graphEnable && _objectModelInstance.ObjectModelState == ModelState.datasetLoaded)
                                {
                                    _markerTextFielsData = new MarkerTextFieldData(_objectModelInstance);
                                    ShowNewDataset();
                                }
                                break;
                            }
                        case Notifications.DatasetViewOptionsChanged:
                            if (_objectModelInstance.ObjectModelState == ModelState.datasetLoaded
                                && _objectModelInstance.ViewOptions.DataDisplayMode == DisplayMode.Graphical)
                            {
                                if (_graphEnable)
                                {
                                    // Zoom goes through UpdateDisplayRange so bar traces are
                                    // refreshed too, while a unit change only updates the range.
                                    if (e.Comment.Equals("ViewOptions.Zoom"))
                                    {
                                        UpdateDisplayRange();
                                    }
                                    if (e.Comment.Equals("ViewOptions.Unit"))
                                    {
                                        View.UpdateDisplayRange();
                                    }
                                    if (e.Comment.StartsWith("ViewOptions.Trace"))
                                    {
                                        View.UpdateTraceAttributes();
                                    }
                                    if (e.Comment.Equals("ViewOptions.DataDisplayMode"))
                                    {
                                        ShowNewDataset();
                                    }
                                }
                                else
                                {
                                    // Any view-option change that arrives while the chart is
                                    // disabled re-enables it and redraws in full, whatever
                                    // e.Comment holds.
                                    _graphEnable = true;
                                    ShowNewDataset();
                                }
                            }
                            else if ((_objectModelInstance.ViewOptions.DataDisplayMode == DisplayMode.Graphical)
                                  && (e.Comment.Equals("ViewOptions.DataDisplayMode")
                                  )
                                )
                            {
                                ShowNewDataset();
                            }
                            break;
                        // Evaluation changes are routed by the prefix of e.Comment. The checks are
                        // separate ifs, so one comment can match more than one branch.
                        case Notifications.DatasetEvaluationChanged:
                            if (_objectModelInstance.ObjectModelState == ModelState.datasetLoaded && _graphEnable)
                            {
                                if (e.Comment.StartsWith("EvaluationSet.Marker"))
                                {
                                    SetMarkers();
                                }
                                if (e.Comment.StartsWith("Integration"))
                                {
                                    UpdateDisplayRange();
                                }
                                if (e.Comment.StartsWith("AdditionalResultSet"))
                                {
                                    UpdateDisplayRange();
                                }
                                // A postprocessing change can affect both the markers and the
                                // plotted range, so both are refreshed in this order.
                                if (e.Comment.StartsWith("PostprocessingDescriptor"))
                                {
                                    SetMarkers();
                                    UpdateDisplayRange();
                                }
                            }
                            break;
                    }

                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Redraws after relocalizing without checking _graphEnable or the display mode. Only the
        /// guards inside ShowNewDataset apply, and any exception, for example from a null
        /// MeasurementFrame, is swallowed here.
        /// </summary>
        [EventSubscription("OnLanguageChanged", ThreadOption.UserInterface)]
        public void OnLanguageChanged(object sender, EventArgs<string> e)
        {
            try
            {
                View.LocalizeThis();
                ShowNewDataset();
            }
            catch (Exception)
            {
            }
        }

        private void SetMarkers()
        {
            View.UpdateMarkerSet();
        }

        /// <summary>
        /// The X and Y scales are recomputed before View.ShowDataset reads them. Marker text and
        /// evaluation result data are built fresh for each draw.
        /// </summary>
        private void ShowNewDataset()
        {
            // This guards all three callers: screenshot frames and unloaded models are never drawn.
            // MeasurementFrame must not be null here.
            if ((_objectModelInstance.MeasurementFrame.MeasurementFrameDataType != MeasurementFrameDataType.DatasetScreenshot)
              && _objectModelInstance.ObjectModelState == ModelState.datasetLoaded)
            {
                _genericGraphData.UpdateXscale();
                _genericGraphData.UpdateYscale();
                View.ShowDataset(_genericGraphData, new MarkerTextFieldData(_objectModelInstance),
                  new EvaluationResultData(_objectModelInstance));
            }
        }

        private void SetTraceAttributes()
        {
            View.UpdateTraceAttributes();
        }

        /// <summary>
        /// In bar mode the trace attributes depend on the displayed range, so they are refreshed
        /// after the range changes.
        /// </summary>
        private void UpdateDisplayRange()
        {
            View.UpdateDisplayRange();
            if (_genericGraphData.TraceMode == TraceMode.Bar)
            {
                View.UpdateTraceAttributes();
            }
        }

        /// <summary>
        /// The X bounds are passed through Xscale.NextXvalue and LastXvalue. In bar mode they are
        /// then rounded to whole values, for example 2.4 to 2 and 7.6 to 8. Math.Round uses
        /// banker's rounding by default, so 2.5 gives 2. The Y bounds are only narrowed to float.
        /// </summary>
        public void OnMouseZoomed(double xValueMin, double xValueMax, double yValueMin, double yValueMax)
        {
            var adaptedXValueMin = _genericGraphData.Xscale.NextXvalue(xValueMin);
            var adaptedXValueMax = _genericGraphData.Xscale.LastXvalue(xValueMax);
            if (_genericGraphData.TraceMode == TraceMode.Bar)
            {
                adaptedXValueMin = Math.Round(adaptedXValueMin);
                adaptedXValueMax = Math.Round(adaptedXValueMax);
            }
            _modelDataWriter.UpdateDisplayRange(adaptedXValueMin, adaptedXValueMax, (float)yValueMin, (float)yValueMax);
        }

        public void OnMouseZoomUndone()
        {
            // Only resets the model's zoom; this method itself makes no View call.
            _objectModelInstance.ViewOptions.GraphicalZoom.Reset();
        }

        /// <summary>
        /// "A" or "B" moves that single marker. Any other name moves the marker set, with both
        /// markers placed at the same X. The Y value is looked up again only when the X correction
        /// changed X; otherwise the dragged Y is written.
        /// </summary>
        public void OnMarkerMoved(string aName, double aX, double aY, double aOtherY)
        {
            double adaptedX;
            float adaptedY = (float)aY;
            float adaptedOtherY = (float)aOtherY;

            switch (aName)
            {
                case "A":
                    adaptedX = _genericGraphData.MarkerCorrectedX("A", aX);
                    if (adaptedX != aX)
                    {
                        adaptedY = _genericGraphData.MarkerValue("A", adaptedX);
                    }
                    _modelDataWriter.UpdateMarker("A", adaptedX, adaptedY);
                    break;
                case "B":
                    adaptedX = _genericGraphData.MarkerCorrectedX("B", aX);
                    if (adaptedX != aX)
                    {
                        adaptedY = _genericGraphData.MarkerValue("B", adaptedX);
                    }
                    _modelDataWriter.UpdateMarker("B", adaptedX, adaptedY);
                    break;
                default:
                    // Both markers share the X that was corrected for marker A. When that X
                    // changed, the Y values of A and B are each looked up at it.
                    adaptedX = _genericGraphData.MarkerCorrectedX("A", aX);
                    if (adaptedX != aX)
                    {
                        adaptedY = _genericGraphData.MarkerValue("A", adaptedX);
                        adaptedOtherY = _genericGraphData.MarkerValue("B", adaptedX);
                    }
                    _modelDataWriter.UpdateMarkerSet(adaptedX, adaptedY, adaptedX, adaptedOtherY);
                    break;
            }
            // Spectrum data redraws the marker set when X was corrected, so the drawn marker jumps
            // to the stored position. The test compares doubles exactly, so any correction at all
            // triggers it.
            if (adaptedX != aX && _objectModelInstance.Dataset.DatasetHeader.MeasurementType == MeasurementType.Spectrum)
            {
                View.UpdateMarkerSet();
            }
        }

        public void OnIntegrationSettingsChanged(double aLowerLimit, double aUpperLimit)
        {
            // The view gives the limits in its own X coordinates, and Xscale.XworldValue converts
            // each one before it is written to the model.
            _modelDataWriter.UpdateIntegrationsLimits(
                _genericGraphData.Xscale.XworldValue(aLowerLimit),
                _genericGraphData.Xscale.XworldValue(aUpperLimit));
        }

        #endregion public Command Methods

        #endregion public Methods
    }
}
