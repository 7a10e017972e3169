/*
 * Presents the registers view of a stored measurement dataset. Event-broker topics are handled on
 * the UI thread, and each handler reads the current state from the work item's
 * IObjectModelService. In response, the presenter puts one of three child views (screenshot, graph
 * or table) into the "DataSetDisplayWorkspace" and updates the view's header. The three child-view
 * fields are the shared state: each is created by ShowViewInWorkspace the first time it is needed
 * and reused after that. The header and footer properties give the view new data objects built
 * from the same service, but only while the model state allows it.
 */
using System;
using System.Collections.Generic;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.Services;
using Microsoft.Practices.CompositeUI.WinForms;
using Jalvanor.SRM3006.Infrastructure.Interface.Events;
using System.Windows.Forms;
using Jalvanor.SRM3006.Database.Views.Interfaces;
using Jalvanor.SRM3006.Database.Views.DatabaseExplorerView.DataAccess;
using Microsoft.Practices.CompositeUI.EventBroker;
using Jalvanor.SRM3006.ObjectModel.Services.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Services;
using Jalvanor.SRM3006.Database.Views.RegistersView.DataAccess;
using Jalvanor.SRM3006.Database.Views.RegistersView.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Model;

namespace Jalvanor.SRM3006.Database
{
  public class RegistersViewPresenter : Presenter<IRegistersView>
  {
    /// <summary>
    /// Each child view stays null until it is first shown, and is then kept for reuse. OnCloseView
    /// disposes the graph and the table.
    /// </summary>
    private GenericGraph genericGraph;
    private GenericTable genericTable;
    private ScreenshotView screenshot;
    private Dictionary<String, SmartPartContainer> _loadedSmartParts;


    public RegistersViewPresenter()
    {
      _loadedSmartParts = new Dictionary<string, SmartPartContainer>();
    }

    #region overridden code

    public override void OnViewReady()
    {
      base.OnViewReady();
    }

    /// <summary>
    /// Disposes the graph and table children only if they were ever created, then closes this view
    /// through the base presenter.
    /// </summary>
    public void OnCloseView()
    {
      if (genericGraph != null)
      {
        genericGraph.Dispose();
      }
      if (genericTable != null)
      {
        genericTable.Dispose();
      }
      base.CloseView();
    }

    #endregion

    #region Notifications from base classes or Parent Presenter
    /// <summary>
    /// Re-localizes the view when the language changes. Any exception thrown by the view is
    /// swallowed.
    /// </summary>
    [EventSubscriptionAttribute("OnLanguageChanged", ThreadOption.UserInterface)]
    public void OnLanguageChanged(object sender, EventArgs<string> e)
    {
      try
      {
        base.View.LocalizeThis();
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// Maps the selected register tab to the model's display mode by its name suffix. A tab ending
    /// in "Graph" sets Graphical, one ending in "Table" sets Tabular, and any other name changes
    /// nothing. Nothing happens before the dataset workspace exists, and the mode is only set for
    /// measurement-and-spectrum frames.
    /// </summary>
    public void OnRegisterChanged(string registerTab)
    {
      try
      {
        if (this.WorkItem.Workspaces["DataSetDisplayWorkspace"] == null)
        {
          return;
        }

        // tell the modelservice the user has switched registers
        IObjectModelService objectModelService = base.WorkItem.Services.Get<IObjectModelService>();

        if (objectModelService.MeasurementFrame != null)
        {
          if (objectModelService.MeasurementFrame.MeasurementFrameDataType == MeasurementFrameDataType.DatasetMeasurementAndSpectrum)
          {
            if (registerTab.EndsWith("Graph"))
              objectModelService.ViewOptions.DataDisplayMode = DisplayMode.Graphical;
            else if (registerTab.EndsWith("Table"))
              objectModelService.ViewOptions.DataDisplayMode = DisplayMode.Tabular;
          }
        }
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// When the view is null, the work item creates the smart part; the view is then shown in the
    /// named workspace. Callers assign the result back to their field, so later calls reuse that
    /// instance instead of adding another one.
    /// </summary>
    protected virtual TView ShowViewInWorkspace<TView>(TView view, string workspaceName)
    {

      if (view == null)
        view = WorkItem.SmartParts.AddNew<TView>();

      WorkItem.Workspaces[workspaceName].Show(view);

      return view;
    }

    /// <summary>
    /// Central handler for object model notifications. Notifications not listed below are ignored.
    /// Any exception ends handling silently, leaving the display as far as it got.
    /// </summary>
    [EventSubscriptionAttribute("ObjectModelNotification", ThreadOption.UserInterface)]
    public void ShowDeviceMemoryDataset(object sender, EventArgsObjectModel e)
    {
      try
      {
        IObjectModelService objectModelService = base.WorkItem.Services.Get<IObjectModelService>();

        switch (e.Notification)
        {
          // A new frame was selected. Every child view is hidden first; then either the new header
          // is shown or the view is cleared, depending on whether the dataset is obsolete.
          case Notifications.MeasurementSetFrameChanged:                      // Set curent header
            if (screenshot != null)
            {
              screenshot.Visible = false;
            }

            if (genericGraph != null)
            {
              genericGraph.Visible = false;
            }

            if (genericTable != null)
            {
              genericTable.Visible = false;
            }

            if (objectModelService.ObjectModelState != ModelState.datasetObsolete)
            {
              base.View.SetMeasurementHeader(
                objectModelService.DisplayViewFrameInfoOverview.Type,
                objectModelService.MeasurementFrame.MeasurementFrameDataType,
                objectModelService.ViewOptions.DataDisplayMode);
            }
            else
            {
              base.View.NothingToDisplay();
            }
            break;

          // The dataset content has arrived, and the frame's data type decides which child view is
          // shown.
          case Notifications.DatasetChanged:
            MeasurementFrameDataType measurementFrameDataType
              = objectModelService.MeasurementFrame.MeasurementFrameDataType;

            // This makes the screenshot visible only for screenshot data. The graph and table are
            // hidden in the screenshot branch below.
            if (screenshot != null)
            {
              screenshot.Visible
                = (measurementFrameDataType == MeasurementFrameDataType.DatasetScreenshot);
            }

            switch (measurementFrameDataType)
            {
              case MeasurementFrameDataType.DatasetScreenshot:
                screenshot = ShowViewInWorkspace(screenshot, "DataSetDisplayWorkspace");
                screenshot.Visible = true;
                if (genericGraph != null)
                {
                  genericGraph.Visible = false;
                }
                if (genericTable != null)
                {
                  genericTable.Visible = false;
                }
                base.View.ShowScreenshot(objectModelService.MeasurementFrame.MeasurementFrameInfo.MeasurementType,
                  objectModelService.Screenshot.ScreenshotImage);

                break;

              case MeasurementFrameDataType.DatasetMeasurementAndSpectrum:
                DisplayMode displayMode
                  = objectModelService.ViewOptions.DataDisplayMode;

                base.View.SetMeasurementHeader(
                  objectModelService.MeasurementFrame.MeasurementFrameInfo.MeasurementType,
                  MeasurementFrameDataType.DatasetMeasurementAndSpectrum,
                  displayMode);

                base.View.ShowMeasurementParameters();

                // Only one of these two branches runs, Graphical or Tabular, and each creates its
                // child on first use.
                if (displayMode == DisplayMode.Graphical)
                {
                  genericGraph = ShowViewInWorkspace(genericGraph, "DataSetDisplayWorkspace");
                  genericGraph.Visible = true;
                }

                if (displayMode == DisplayMode.Tabular)
                {
                  genericTable = ShowViewInWorkspace(genericTable, "DataSetDisplayWorkspace");
                  genericTable.Visible = true;
                }
                break;

              default:
                base.View.NothingToDisplay();
                break;
            }
            break;

          // The user switched between graph and table while a measurement-and-spectrum frame is
          // loaded. The child for the new mode is shown in the workspace, and is created if
          // needed; Visible is not set here.
          case Notifications.DatasetViewOptionsChanged:
            if (objectModelService.MeasurementFrame.MeasurementFrameDataType
              == MeasurementFrameDataType.DatasetMeasurementAndSpectrum)
            {
              DisplayMode displayMode
                = objectModelService.ViewOptions.DataDisplayMode;

              if (displayMode == DisplayMode.Graphical)
              {
                genericGraph = ShowViewInWorkspace(genericGraph, "DataSetDisplayWorkspace");
              }

              if (displayMode == DisplayMode.Tabular)
              {
                genericTable = ShowViewInWorkspace(genericTable, "DataSetDisplayWorkspace");
              }
            }
            break;

          // Marking a measurement set in the panel clears the display.
          case Notifications.MeasurementSetMarkedInPanel:
            base.View.NothingToDisplay();
            break;
        }
      }
      catch (Exception)
      {
      }
    }
    #endregion

    [EventSubscriptionAttribute("ClearDatabaseCenterView", ThreadOption.UserInterface)]
    public void OnClearDatabaseCenterView(object sender, EventArgs e)
    {
      try
      {
        base.View.NothingToDisplay();
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// On a Restore state change, focus goes back to this view only if the model service records it
    /// as the last active view.
    /// </summary>
    [EventSubscriptionAttribute("ManagedStateNotification", ThreadOption.UserInterface)]
    public void OnManagedStateNotification(object sender, EventArgs<ManagedStateNotification> e)
    {
      IObjectModelService objectModelService = base.WorkItem.Services.Get<IObjectModelService>();

      if (e.Data == ManagedStateNotification.Restore
        && objectModelService.LastActiveView == View)
      {
        base.View.SetFocus(true);
      }
    }

    #region Attributes for IDatabaseExplorerView

    /// <summary>
    /// True only when a frame is present, the frame is not a screenshot, and the dataset is fully
    /// loaded. The datasetInitialized state does not count.
    /// </summary>
    public bool FooterHeaderAvailable
    {
      get
      {
        IObjectModelService objectModelService = base.WorkItem.Services.Get<IObjectModelService>();

        return (objectModelService.MeasurementFrame != null)
          && (objectModelService.MeasurementFrame.MeasurementFrameDataType
          != MeasurementFrameDataType.DatasetScreenshot)
          && (objectModelService.ObjectModelState ==
          ModelState.datasetLoaded);
      }
    }

    /// <summary>
    /// Each read builds a new PageHeaderData from the service while the dataset is initialized or
    /// loaded. In any other state it returns null, so callers must check for null.
    /// </summary>
    public IPageHeaderData PageHeaderData
    {
      get
      {
        IObjectModelService objectModelService = base.WorkItem.Services.Get<IObjectModelService>();

        switch (objectModelService.ObjectModelState)
        {

          case ModelState.datasetInitialized:
          case ModelState.datasetLoaded:
            {
              return new PageHeaderData(objectModelService);
            }
          default:
            {
              return null;
            }
        }
      }
    }

    /// <summary>
    /// Follows the same state rule as PageHeaderData: a new object for an initialized or loaded
    /// dataset, null otherwise.
    /// </summary>
    public IInfoHeaderData InfoHeaderData
    {
      get
      {
        IObjectModelService objectModelService = base.WorkItem.Services.Get<IObjectModelService>();
        if (objectModelService.ObjectModelState ==
          ModelState.datasetLoaded ||
          objectModelService.ObjectModelState ==
          ModelState.datasetInitialized)
        {
          return new InfoHeaderData(objectModelService);
        }
        else
        {
          return null;
        }
      }
    }

    /// <summary>
    /// Uses the same initialized-or-loaded rule, returning null in every other state.
    /// </summary>
    public IParameterFooterData ParameterFooterData
    {
      get
      {
        IObjectModelService objectModelService = base.WorkItem.Services.Get<IObjectModelService>();
        if (objectModelService.ObjectModelState ==
          ModelState.datasetLoaded ||
          objectModelService.ObjectModelState ==
          ModelState.datasetInitialized)
        {
          return new ParameterFooterData(objectModelService);
        }
        else
        {
          return null;
        }
      }
    }
    #endregion Attributes for IDatabaseExplorerView

    /// <summary>
    /// When the view becomes visible, it gets focus again if it was the last active view. Becoming
    /// hidden does nothing.
    /// </summary>
    internal void VisibilityChanged(bool aVisible)
    {
      if (aVisible)
      {
        IObjectModelService objectModelService = base.WorkItem.Services.Get<IObjectModelService>();

        if (objectModelService.LastActiveView == (View))
        {
          base.View.SetFocus(true);
        }
      }
    }
  }

}
