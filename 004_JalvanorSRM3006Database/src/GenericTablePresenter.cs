/*
 * Shows the object model's active dataset as a table in a view, and refreshes or clears it as
 * object-model notifications and language changes arrive on the UI thread. The presenter keeps the
 * object model service and a table-data object built from the service's complete active dataset.
 * The `_tableEnable` flag records whether the table is currently meant to be shown, and it decides
 * whether a view-option change rebuilds the data or updates it in place. ShowNewDataset is where
 * the measurement type decides between building a table, clearing it, or leaving the view alone.
 */
using System;

using Microsoft.Practices.CompositeUI.EventBroker;
using Jalvanor.Infrastructure.Interface;
using Jalvanor.SRM3006.Database.Views.RegistersView.GenericTable.DataAccess;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Services.Interfaces;

namespace Jalvanor.SRM3006.Database
{
    public class GenericTablePresenter : Presenter<IGenericTable>
    {
        private IObjectModelService _objectModelInstance;
        private Jalvanor.SRM3006.Database.Views.RegistersView.GenericTable.Interfaces.IGenericTableData _genericTableData;
        /// <summary>
        /// True only after a dataset has been shown in tabular mode; a measurement frame change
        /// resets it to false.
        /// </summary>
        private bool _tableEnable;

        public override void OnViewReady()
        {
            base.OnViewReady();
            _objectModelInstance = WorkItem.Services.Get<IObjectModelService>();
            // The service must also implement IObjectModelServiceDatasetAccess, otherwise this
            // cast throws, and this method has no catch.
            _genericTableData = new GenericTableData(((IObjectModelServiceDatasetAccess)_objectModelInstance).DatasetCompleteActive);
            _tableEnable = false;
            // Both conditions must hold to show data at once; otherwise the table stays disabled
            // until a notification enables it.
            if (_objectModelInstance.ObjectModelState == ModelState.datasetLoaded)
                if (_objectModelInstance.ModelDataAsStrings != null)
                {
                    _tableEnable = true;
                    ShowNewDataset();
                }
        }

        public void OnCloseView()
        {
            CloseView();
        }

        /// <summary>
        /// Acts only when the measurement frame holds a measurement-and-spectrum dataset. Any
        /// exception is swallowed, so a failed refresh leaves the view as it was.
        /// </summary>
        [EventSubscription("ObjectModelNotification", ThreadOption.UserInterface)]
        public void ShowDeviceMemoryDataset(object sender, EventArgsObjectModel e)
        {
            try
            {
                // Fetched again on every notification rather than relying on the instance cached
                // in OnViewReady.
                _objectModelInstance = WorkItem.Services.Get<IObjectModelService>();
                if (_objectModelInstance.MeasurementFrame == null)
                    return;
                if (_objectModelInstance.MeasurementFrame.MeasurementFrameDataType ==
                    Jalvanor.SRM3006.ObjectModel.Model.Interfaces.MeasurementFrameDataType.DatasetMeasurementAndSpectrum)
                {
                    switch (e.Notification)
                    {
                        case Jalvanor.SRM3006.ObjectModel.Services.Interfaces.Notifications.MeasurementSetFrameChanged:
                            // After a frame change, the next DatasetChanged turns the table back
                            // on only if the display mode is tabular.
                            _tableEnable = false;
                            View.ClearTable();
                            break;

                        case Jalvanor.SRM3006.ObjectModel.Services.Interfaces.Notifications.DatasetChanged:
                            _tableEnable = _objectModelInstance.ViewOptions.DataDisplayMode == DisplayMode.Tabular;
                            if (_tableEnable)
                                ShowNewDataset();
                            break;

                        case Jalvanor.SRM3006.ObjectModel.Services.Interfaces.Notifications.DatasetViewOptionsChanged:
                            if (_tableEnable)
                            {
                                // A display mode or unit change needs freshly built table data;
                                // for example, a Comment of "ViewOptions.Unit" leads to a new
                                // GenericTableData. Any other option only updates the existing
                                // data in place.
                                if (e.Comment.Equals("ViewOptions.DataDisplayMode") || e.Comment.Equals("ViewOptions.Unit"))
                                    ShowNewDataset();
                                else
                                {
                                    _genericTableData.UpdateTable();
                                    View.UpdateTable(_genericTableData);
                                }
                            }
                            else
                            {
                                // While disabled, only a switch into tabular mode turns the table
                                // on; other option changes are ignored.
                                if (e.Comment.Equals("ViewOptions.DataDisplayMode") &&
                                    _objectModelInstance.ViewOptions.DataDisplayMode == DisplayMode.Tabular)
                                {
                                    _tableEnable = true;
                                    ShowNewDataset();
                                }
                            }
                            break;

                        // Rebuilds whenever the mode is tabular, even if `_tableEnable` is false,
                        // and does not change the flag.
                        case Jalvanor.SRM3006.ObjectModel.Services.Interfaces.Notifications.DatasetEvaluationChanged:
                            if (_objectModelInstance.ViewOptions.DataDisplayMode == DisplayMode.Tabular)
                                ShowNewDataset();
                            break;
                    }
                }
            }
            catch (Exception)
            { }
        }

        [EventSubscription("OnLanguageChanged", ThreadOption.UserInterface)]
        public void OnLanguageChanged(object sender, EventArgs<string> e)
        {
            try
            {
                // The field is null until OnViewReady has run. The table data is rebuilt even
                // while the table is disabled, so later in-place updates work on data created
                // after the language change.
                if (_objectModelInstance != null)
                    if (_objectModelInstance.ObjectModelState == ModelState.datasetLoaded)
                    {
                        _genericTableData = new GenericTableData(((IObjectModelServiceDatasetAccess)_objectModelInstance).DatasetCompleteActive);
                        if (_tableEnable)
                            ShowNewDataset();
                    }
                // The view relocalizes whether or not a dataset is loaded.
                View.LocalizeThis();
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Relies on `_objectModelInstance` already being set; the measurement type of the
        /// displayed frame picks the action.
        /// </summary>
        private void ShowNewDataset()
        {
            switch (_objectModelInstance.DisplayViewFrameInfo.Type)
            {
                // These measurement types leave the view untouched, whatever it currently shows.
                case Jalvanor.SRM3006.ObjectModel.Model.Interfaces.MeasurementType.Mixed:
                case Jalvanor.SRM3006.ObjectModel.Model.Interfaces.MeasurementType.Unknown:
                case Jalvanor.SRM3006.ObjectModel.Model.Interfaces.MeasurementType.Direction:
                case Jalvanor.SRM3006.ObjectModel.Model.Interfaces.MeasurementType.DirectionExternal:
                case Jalvanor.SRM3006.ObjectModel.Model.Interfaces.MeasurementType.SpectrumSgram:
                case Jalvanor.SRM3006.ObjectModel.Model.Interfaces.MeasurementType.ScopeSgram:
                case Jalvanor.SRM3006.ObjectModel.Model.Interfaces.MeasurementType.IQAnalyzer:

                    break;

                case Jalvanor.SRM3006.ObjectModel.Model.Interfaces.MeasurementType.LevelRecorder:
                case Jalvanor.SRM3006.ObjectModel.Model.Interfaces.MeasurementType.Safety:
                case Jalvanor.SRM3006.ObjectModel.Model.Interfaces.MeasurementType.SafetyCon:
                case Jalvanor.SRM3006.ObjectModel.Model.Interfaces.MeasurementType.Spectrum:
                case Jalvanor.SRM3006.ObjectModel.Model.Interfaces.MeasurementType.Umts:
                case Jalvanor.SRM3006.ObjectModel.Model.Interfaces.MeasurementType.Lte:
                case Jalvanor.SRM3006.ObjectModel.Model.Interfaces.MeasurementType.LteTDD:
                case Jalvanor.SRM3006.ObjectModel.Model.Interfaces.MeasurementType.N5G:
                    // Replaces the cached table data with a new object built from the current
                    // dataset before passing it to the view.
                    _genericTableData = new GenericTableData(((IObjectModelServiceDatasetAccess)_objectModelInstance).DatasetCompleteActive);
                    View.ShowTable(_genericTableData);

                    break;

                // Scope measurements clear the table. Types not listed in this switch change
                // nothing.
                case Jalvanor.SRM3006.ObjectModel.Model.Interfaces.MeasurementType.Scope:
                    View.ClearTable();
                    break;
            }
        }
    }
}
