/*
 * Presents the device memory list. It fills the tree view from a device database delivered through
 * the event broker, and turns UI selections and object-model notifications into reads of
 * measurements, screenshots, sub-measurements and voice comments. Each read adds its index row to
 * _deviceMemoryIdx unless an equal row is already listed. That index is then handed to the
 * object-model service as the index source. Data not yet read is fetched through the base
 * presenter and announced as an event, while data already read is loaded as the active dataset.
 * Save, export and report actions collect the visible checked nodes and pass their tagged
 * measurements to the base output routines.
 */
#region using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;

using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Interfaces;
using IDatabaseBase = Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Interfaces.IDatabaseBase;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Screenshots;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Screenshots.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Persistency;
using Jalvanor.SRM3006.ObjectModel.Model.Persistency.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Services.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.ObjectModel.Services;
using Jalvanor.SRM3006.ObjectModel;
using Jalvanor.SRM3006.Database.Views.BaseViews.DatabaseListBaseView;

#endregion

namespace Jalvanor.SRM3006.Database.Views.DeviceMemoryView
{
  #region DeviceMemoryViewPresenter

  /// <summary>
  /// Specializes the shared list presenter for device memory. The Tag of each tree node holds its
  /// measurement or screenshot object, and most handlers here cast it back from the node.
  /// </summary>
  public class DeviceMemoryViewPresenter : DatabaseListBaseViewPresenter
  {
    #region Member

    /// <summary>
    /// The database currently displayed. It is cleared when the view becomes ready and set by
    /// UpdateDeviceMemoryListView. ReadScreenshot removes a screenshot from it once the device read
    /// has been requested.
    /// </summary>
    private IDatabaseBase _shownDatabase;
    /// <summary>
    /// Rows registered by reads during the current database's lifetime. It is recreated on every
    /// non-null database update, so rows from an earlier database do not carry over. It is exposed
    /// through DeviceMemoryIdx and assigned to ObjectModelService.DatabaseIdxSrc after reads.
    /// </summary>
    private IDatabaseIdx _deviceMemoryIdx;

    #endregion

    #region Events

    public override void OnViewReady()
    {
      _shownDatabase = null;
      // The database type is assigned before the base setup runs, so it is already in place when
      // base.OnViewReady executes.
      _databaseType = DatabaseType.DeviceMemory;

      base.OnViewReady();

      // Column adjustment comes after the base setup, which prepares the view.
      View.AdjustColumn();

      // Registers SelectItem as the callback through which an index row selects its matching node
      // in this view.
      DeviceMemorySelectCallback = SelectItem;
    }

    public void OnCloseView()
    {
      CloseView();
    }

    #endregion

    #region EventSubscription

    /// <summary>
    /// Only asks the view to redraw. The database carried by the event is not used.
    /// </summary>
    [EventSubscription("RefreshDeviceMemoryListView", ThreadOption = ThreadOption.UserInterface)]
    public void RefreshDeviceMemoryListView(object sender, EventArgs<IDatabaseBase> e)
    {
      View.RefreshDeviceMemoryListView();
    }

    [EventSubscription("UpdateDeviceMemoryListView", ThreadOption = ThreadOption.UserInterface)]
    public void UpdateDeviceMemoryListView(object sender, EventArgs<IDatabaseBase> e)
    {
      // A null database returns early and leaves the list, the index and _shownDatabase untouched.
      // Otherwise the index is replaced before anything is shown, which drops every row registered
      // for the previous database.
      if (e.Data != null)
      {
        _deviceMemoryIdx = new DatabaseIdx(new VersionId(1, 1, 0)); // just as starting point
      }
      else
      {
        return;
      }

      // A pending copy whose source is device memory is carried out with the SRM database type
      // before the list is rebuilt from the new database.
      if (_copyPasteHandler.SourceType == DatabaseType.DeviceMemory)
      {
        _copyPasteHandler.Copy(DatabaseType.SrmDatabase);
      }

      // PrepareToDisplayMeasurements and EndOfUpdate bracket the refill. Measurements are added
      // before screenshots, each in the order the database enumerates them.
      View.PrepareToDisplayMeasurements();

      _shownDatabase = e.Data;

      View.UpdateInfoPanel(_shownDatabase);

      foreach (var item in _shownDatabase.Measurements)
      {
        View.AddMeasurement(item);
      }

      foreach (var item in _shownDatabase.Screenshots)
      {
        View.AddScreenshot(item);
      }
      View.EndOfUpdate();

      // Focus goes back to the view the service remembers as last active. Only when there is none
      // does this view take focus.
      if (_objectModelService.LastActiveView != null)
      {
        _objectModelService.LastActiveView.SetFocus(true);
      }
      else
      {
        View.SetFocus(true);
      }
    }

    /// <summary>
    /// Handles the object-model notifications that concern device memory. The base presenter's two
    /// items of interest are copied into locals first, so a branch can replace the local value
    /// without changing the field.
    /// </summary>
    [EventSubscription("ObjectModelNotification", ThreadOption = ThreadOption.UserInterface)]
    public void DoOmsRequest(object sender, EventArgsObjectModel e)
    {
      IMeasurementNewAlritra measurementNewAlritra = this._measurementNewAlritra_CurrentlyOfInterestInItemList;
      IMeasurementNewScreenshotAlritra screenshotNewAlritra = this._screenshotNewAlritra_CurrentlyOfInterestInItemList;

      switch (e.Notification)
      {
        // Publishes this view's top-level nodes to the service. This requires the concrete
        // ObjectModelService and DeviceMemoryView types behind the interfaces.
        case Notifications.RequestForDeviceMemoryNodes:
          ((ObjectModelService)ObjectModelService).DeviceMemoryNodes = ((DeviceMemoryView)View).ItemList.Nodes;
          break;

        case Notifications.RequestForDeviceMemoryIdx:
          DevComponents.AdvTree.Node node = new DevComponents.AdvTree.Node();
          // How the target is found depends on the service state. While outputting, it comes from
          // the sender's index row; in the idle and loading states, it comes from the selected
          // node. Any other state reads nothing.
          switch (ObjectModelService.ObjectModelServiceState)
          {
            case ServiceState.outputting:
              // The sender is searched only when no item of interest is set. In that case the
              // sender must be an IDatabaseIdxRow, or the cast throws.
              if ((measurementNewAlritra == null) && (screenshotNewAlritra == null))
              {
                IDatabaseIdxRow databaseIdxRow = (IDatabaseIdxRow)sender;
                int datasetIdIndex = databaseIdxRow.DatasetIdAsDatasetId.Index;
                MeasurementFrameDataType measurementFrameDataType = databaseIdxRow.MeasurementFrameDataTypeAsEnum;

                DevComponents.AdvTree.Node observedNode = null;
                // Scans the top-level nodes for the one whose measurement index equals the row's
                // dataset index. A screenshot node is accepted only for the DatasetScreenshot
                // frame type, and a measurement node only for DatasetMeasurementAndSpectrum;
                // otherwise the scan goes on. For example, a row with index 5 and type
                // DatasetScreenshot passes over a measurement node with index 5 and stops at a
                // screenshot node with index 5.
                foreach (DevComponents.AdvTree.Node actIndexNode in ((DeviceMemoryView)View).ItemList.Nodes)
                {
                  if (((IMeasurementNewAlritra)actIndexNode.Tag).Info.Index == databaseIdxRow.DatasetIdAsDatasetId.Index)
                  {
                    // We found the observed measurement
                    observedNode = actIndexNode;
                    if (observedNode.Tag is MeasurementNewScreenshotAlritra || observedNode.Tag is ISubMeasurementScreenshotAlritra)
                    {
                      // We found a Screenshot
                      if (measurementFrameDataType != MeasurementFrameDataType.DatasetScreenshot)
                      {
                        continue;
                      }
                      else
                      {
                        screenshotNewAlritra = (IMeasurementNewScreenshotAlritra)observedNode.Tag;
                        break;
                      }
                    }
                    else
                    {
                      // We found a SubMeasurement
                      if (measurementFrameDataType == MeasurementFrameDataType.DatasetMeasurementAndSpectrum)
                      {
                        measurementNewAlritra = (IMeasurementNewAlritra)observedNode.Tag;
                        break;
                      }
                    }
                  }
                }
              }

              // When both items are set, the measurement wins over the screenshot. When neither is
              // set, nothing is read.
              if (measurementNewAlritra != null)
              {
                RequestForSubMeasurementRead(measurementNewAlritra);
              }
              else if (screenshotNewAlritra != null)
              {
                RequestForScreenshotRead(screenshotNewAlritra);
              }
              break;

            case ServiceState.idle:
            case ServiceState.loadingActiveDataset:
              // In the idle and loading states the target comes from the UI selection. A selected
              // child node resolves to its parent measurement. Without a selected node nothing is
              // read.
              if (((DeviceMemoryView)View).ItemList.SelectedNode == null)
              {
                break;
              }
              // A child node's parent holds the measurement. A top-level node has no parent and
              // carries the measurement in its own Tag.
              node = ((DeviceMemoryView)View).ItemList.SelectedNode.Parent;
              if (node == null)
              {
                measurementNewAlritra = (IMeasurementNewAlritra)((DevComponents.AdvTree.Node)((DeviceMemoryView)View).ItemList.SelectedNode).Tag;
              }
              else
              {
                measurementNewAlritra = (IMeasurementNewAlritra)node.Tag;
              }

              if ((measurementNewAlritra is ISubMeasurementScreenshotAlritra) || (measurementNewAlritra is MeasurementNewScreenshotAlritra))
              {
                // Both screenshot tag types reach this cast to the concrete
                // MeasurementNewScreenshotAlritra. An ISubMeasurementScreenshotAlritra of another class
                // would fail the cast.
                screenshotNewAlritra = (MeasurementNewScreenshotAlritra)measurementNewAlritra;
                RequestForScreenshotRead(screenshotNewAlritra);
              }
              else if (measurementNewAlritra != null)
              {
                RequestForSubMeasurementRead(measurementNewAlritra);
              }
              break;

            default:
              break;
          }
          break;

        case Notifications.RequestReadFromDevice_Screenshot:
          RequestForScreenshotRead(screenshotNewAlritra);
          break;

        // A null measurement is resolved inside RequestForSubMeasurementRead from the view's
        // active node.
        case Notifications.RequestReadFromDevice_SubMeasurement:
          RequestForSubMeasurementRead(measurementNewAlritra);
          break;

        // Reads the voice comment that belongs to the service's current voice-comment frame, if
        // there is one to read.
        case Notifications.RequestReadForVoiceComment:
          RequestForVoiceCommentRead();
          break;

        default:
          break;
      }
    }

    /// <summary>
    /// Each of the two checks calls ReadScreenshot. That method reads through the base presenter
    /// when the first sub-measurement is still unread, and otherwise loads the row as the active
    /// dataset. So the method can reach ReadScreenshot twice when both the info and the data are
    /// unread.
    /// </summary>
    private void RequestForScreenshotRead( IMeasurementNewScreenshotAlritra screenshotNewAlritra)
    {
      if (screenshotNewAlritra.IsInfoSubMeasurementsRead == false)
      {
        this.ReadScreenshot(screenshotNewAlritra);
      }

      // Only the first sub-measurement is checked, so the list must hold at least one entry.
      if (screenshotNewAlritra.SubMeasurementsAlritra[0].IsSubDataReadAlritra == false)
      {
        this.ReadScreenshot(screenshotNewAlritra);
      }

      // The index source is set whether or not anything was read.
      ObjectModelService.DatabaseIdxSrc = _deviceMemoryIdx;
    }

    /// <summary>
    /// Reads a measurement's info and then its sub-measurement data. A null argument is replaced by
    /// the measurement of the view's active node, taken from the parent when the active node is a
    /// child.
    /// </summary>
    private void RequestForSubMeasurementRead(IMeasurementNewAlritra measurementNewAlritra)
    {
      try
      {
        if ((measurementNewAlritra == null) && (((DeviceMemoryView)View).ActiveNode != null))
        {
          DevComponents.AdvTree.Node node = new DevComponents.AdvTree.Node();
          node = ((DeviceMemoryView)View).ActiveNode.Parent;
          if (node == null)
          {
            measurementNewAlritra = (IMeasurementNewAlritra)((DeviceMemoryView)View).ActiveNode.Tag;
          }
          else
          {
            measurementNewAlritra = (IMeasurementNewAlritra)node.Tag;
          }
        }

        // The info read comes before the switch, so the sub-measurement list used below is taken
        // after the info has been requested.
        if (measurementNewAlritra.IsInfoSubMeasurementsRead == false)
        {
          this.ReadDeviceIdxInfoSubNodes(measurementNewAlritra);
        }

        ISubMeasurementAlritra subMeasurementAlritra = null;
        var activeNode = ((DeviceMemoryView)View).ActiveNode;
        var selectedNode = ((DeviceMemoryView)View).ItemList.SelectedNode;

        switch (ObjectModelService.ObjectModelServiceState)
        {
          // While a dataset is loading and both an active and a selected node exist, only the
          // sub-measurement numbered in the active node's second cell is read. Convert.ToInt32
          // throws on a non-numeric cell, and the catch below absorbs that. Without both nodes,
          // control falls through to the idle handling.
          case ServiceState.loadingActiveDataset:
            if ((activeNode != null) && (selectedNode != null))
            {
              int subindex = Convert.ToInt32(activeNode.Cells[1].Text);
              subMeasurementAlritra = measurementNewAlritra.GetSubmeasurement(subindex);
              if (subMeasurementAlritra.IsSubDataReadAlritra == false)
              {
                this.ReadSubMeasurement(subMeasurementAlritra, measurementNewAlritra);
              }
              break;
            }
            goto case ServiceState.idle;

          case ServiceState.outputting:
          case ServiceState.idle:
            // Sub-measurement numbers start at 1 here: for a Count of 3, GetSubmeasurement is
            // asked for 1, 2 and 3. Only frames marked OK are read. Every sub-measurement whose
            // data is marked read after this step triggers a voice comment check.
            for (int subindex = 1; subindex <= measurementNewAlritra.SubMeasurementsAlritra.Count; subindex++)
            {
              subMeasurementAlritra = measurementNewAlritra.GetSubmeasurement(subindex);
              if (subMeasurementAlritra.IsMeasurementFrameOk)
              {
                if (subMeasurementAlritra.IsSubDataReadAlritra == false)
                {
                  this.ReadSubMeasurement(subMeasurementAlritra, measurementNewAlritra);
                }
              }
              if (subMeasurementAlritra.IsSubDataReadAlritra == true)
              {
                this.RequestForVoiceCommentRead();
              }
            }
            break;

          default:
            break;
        }
      }
      catch (Exception ex)
      {
        // Any exception from the reads ends up here. Its message is kept only in a local, so
        // execution goes on to assign the index source.
        var msg = ex.Message;
      }

      ObjectModelService.DatabaseIdxSrc = _deviceMemoryIdx;
    }

    /// <summary>
    /// Works only when the service holds a voice-comment frame, the frame reports a voice comment,
    /// and none is loaded yet. The owning measurement is found by matching the frame's dataset
    /// index against the top-level nodes, and the first match is used.
    /// </summary>
    private void RequestForVoiceCommentRead()
    {
      IMeasurementNewAlritra measurementNewAlritraAtIndex = null;
      IMeasurementFrame measurementFrame = ObjectModelService.MeasurementFrameOfVoiceComment;
      if (measurementFrame == null)
      {
        return;
      }

      if ((measurementFrame.MeasurementFrameInfo.VoiceCommentAvailable == true) &&
          (measurementFrame.Comments.VoiceComment == null) )
      {
        // If no node matches, measurementNewAlritraAtIndex stays null and nothing is read.
        foreach (DevComponents.AdvTree.Node actIndexNode in ((DeviceMemoryView)View).ItemList.Nodes)
        {
          IMeasurementNewAlritra candidate = (IMeasurementNewAlritra)actIndexNode.Tag;
          if (candidate.Info.Index == measurementFrame.DatasetIdLong.Index)
          {
            // We found the observed measurement
            measurementNewAlritraAtIndex = candidate;
            break;
          }
        }
        if (measurementNewAlritraAtIndex == null)
        {
          return;
        }

        // Read voice comment
        this.ReadVoiceCommentAsync(measurementNewAlritraAtIndex);

        // The read flag is checked once, right after ReadVoiceCommentAsync returns. The sound data
        // reaches the service only if the comment counts as read at that moment.
        if (measurementNewAlritraAtIndex.IsVoiceCommentRead)
        {
          ObjectModelService.VoiceComment = measurementNewAlritraAtIndex.VoiceCommentSoundData;
        }
      }
    }

    #region CheckInPanel
    /// <summary>
    /// Finds the first top-level node whose measurement index equals the row's dataset index and
    /// lets the base control check it in the panel. If no node matches, nothing happens.
    /// </summary>
    [EventSubscription("CheckInPanel", ThreadOption = ThreadOption.UserInterface)]
    public void CheckInPanel(object sender, EventArgs<IDatabaseIdxRow> e)
    {
      IDatabaseIdxRow databaseIdxRow = e.Data;
      foreach (DevComponents.AdvTree.Node actIndexNode in ((DeviceMemoryView)View).ItemList.Nodes)
      {
        IMeasurementNewAlritra measurementAlritra = (IMeasurementNewAlritra)actIndexNode.Tag;
        if (measurementAlritra.Info.Index == databaseIdxRow.DatasetIdAsDatasetId.Index)
        {
          ((DatabaseListBaseControl)View).CheckInPanel(actIndexNode);
          break;
        }
      }
    }
    #endregion

    #region ShowDeviceMemoryDataset
    [EventSubscription("ShowDeviceMemoryDatasetInfo", ThreadOption = ThreadOption.UserInterface)]
    public void OnShowDeviceMemoryDatasetInfo(object sender, EventArgs<IMeasurementNewAlritra> e)
    {
      IMeasurementNewAlritra measurementNewAlritra = e.Data;
      // Passes the measurement straight to the view's info display.
      View.ShowDatasetInfo(measurementNewAlritra);
    }

    [EventSubscription("ShowDeviceMemoryDataset", ThreadOption = ThreadOption.UserInterface)]
    public void ShowDeviceMemoryDataset(object sender, EventArgs<KeyValuePair<ISubMeasurementAlritra, IMeasurementNewAlritra>> e)
    {
      KeyValuePair<ISubMeasurementAlritra, IMeasurementNewAlritra> KeyValuePair = e.Data;
      // The dataset is shown only when the sub-measurement's frame is OK; otherwise this handler
      // does nothing.
      if (KeyValuePair.Key.IsMeasurementFrameOk)
      {
        View.ShowDataset(e.Data.Key, e.Data.Value);
      }
    }
    [EventSubscription("ShowDeviceMemoryDatasetAsFailed", ThreadOption = ThreadOption.UserInterface)]
    public void ShowDeviceMemoryDatasetAsFailed(object sender, EventArgs<KeyValuePair<ISubMeasurementAlritra, IMeasurementNewAlritra>> e)
    {
      View.ShowSubMeasurementAsFailed(e.Data.Key, e.Data.Value);
    }
    [EventSubscription("ShowDeviceMemoryDatasetInfoAsFailed", ThreadOption = ThreadOption.UserInterface)]
    public void ShowDeviceMemoryDatasetInfoAsFailed(object sender, EventArgs<IMeasurementNewAlritra> e)
    {
      View.ShowDeviceMemorySubMeasurementInfoAsFailed(e.Data);
    }
    #endregion

    #region OnClosingApplication
    /// <summary>
    /// Runs on application close. If a measurement frame is active and its adornments or extensions
    /// changed in device memory, that frame's row is first checked in the panel. Then the save
    /// prompt runs, and the service's device-memory cleanup comes last, after any save the prompt
    /// started.
    /// </summary>
    [EventSubscription("OnClosingApplication", ThreadOption = ThreadOption.UserInterface)]
    public void DeviceMemoryCleanup(object sender, System.EventArgs e)
    {
      if (_objectModelService.MeasurementFrame != null)
      {
        IMeasurementFrame measurementFrame = _objectModelService.MeasurementFrame;
        IDatabaseIdxRow databaseIdxRow = new DatabaseIdxRow(measurementFrame);
        if (_objectModelService.DatasetAdornmentsOrExtensionsHaveChangedInDeviceMemory)
        {
          this.CheckInPanel(this, new EventArgs<IDatabaseIdxRow>(databaseIdxRow));
        }
      }
      // Called directly instead of through the event broker, so the prompt and any save finish
      // before the cleanup runs.
      DeviceMemoryClose(this, new EventArgsObjectModel(Notifications.OnDeviceMemoryClose));

      ObjectModelService.cleanupDeviceMemory();
    }
    #endregion

    #region DeviceMemoryClose
    /// <summary>
    /// Shares the ObjectModelNotification topic with DoOmsRequest and reacts only to
    /// OnDeviceMemoryClose. DeviceMemoryCleanup also calls it directly.
    /// </summary>
    [EventSubscription("ObjectModelNotification", ThreadOption = ThreadOption.UserInterface)]
    public void DeviceMemoryClose(object sender, EventArgsObjectModel e)
    {
      switch (e.Notification)
      {
        case Notifications.OnDeviceMemoryClose:
          String caption = LanguagePicker.Instance.GetValueForID("ID_CaptionDatabaseClosing");
          string msg = LanguagePicker.Instance.GetValueForID("ID_msgDatabaseClosing");
          // The dialog is built every time but shown only when the service asks for saving on
          // close. Yes saves the visible checked datasets; every other answer closes without
          // saving.
          MessageBoxView msgBox = new MessageBoxView(msg, caption, System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Question);
          if (ObjectModelService.DoDeviceMemorySaveOnApplicationClose)
          {
            System.Windows.Forms.DialogResult result = msgBox.ShowDialog();
            switch (result)
            {
              case DialogResult.Cancel:
                break;
              case DialogResult.Yes:
                OnSaveDatasets(this, new EventArgsDatabase(Notifications.OnSaveDatasets));
                break;
              case DialogResult.No:
                break;
              default:
                break;
            }
          }
          break;
        default:
          break;
      }
    }
    #endregion

    #region NotifyDatasetWasOutput
    /// <summary>
    /// Updates an open progress dialog with the service's output counter and the dataset's file
    /// name without directory or extension; for example, a path ending in Data_1.xml shows as
    /// Data_1. When no dialog is open, the notification is ignored.
    /// </summary>
    [EventSubscription("NotifyDatasetWasOutput", ThreadOption = ThreadOption.UserInterface)]
    public void OnDatasetWasOutput(object sender, EventArgsObjectModel e)
    {
      if (_progressDialogDataset == null)
      {
        return;
      }

      _outputCounter = _objectModelService.DatasetOutputCounter;
      string databaseFileName = _objectModelService.DatabaseIdxSrcFileName;
      string datasetName = _objectModelService.getDatasetFileName(databaseFileName, _objectModelService.DatabaseIdxRowSrc);
      datasetName = System.IO.Path.GetFileNameWithoutExtension(datasetName);
      _progressDialogDataset.Setprogress(datasetName, _outputCounter);
    }
    #endregion

    #region CsvExport
    /// <summary>
    /// Exports the measurements of the visible checked nodes, but only while this view is active.
    /// The node list is gathered only in that case.
    /// </summary>
    public override void OnCsvExport(object sender, EventArgsDatabase e)
    {
      switch (e.Notification)
      {
        case Notifications.OnExportDatasets:
          List<IMeasurementNewAlritra> measurements = null;
          if (View.IsActive)
          {
            // prepare list of datasets
            IList<DevComponents.AdvTree.Node> nodesChecked = View.VisibleCheckedNodes;
            measurements = new List<IMeasurementNewAlritra>();
            foreach (DevComponents.AdvTree.Node node in nodesChecked)
            {
              measurements.Add((IMeasurementNewAlritra)node.Tag);
            }

            this.ExportDatasets(measurements);

            this.SetFocusToMyView();
          }
          break;
        default:
          break;
      }
    }
    #endregion

    #region CreateReport
    /// <summary>
    /// The checked-node list is built before the active check, but the report is created and focus
    /// restored only when the view is active.
    /// </summary>
    public override void OnCreateReport(object sender, EventArgsDatabase e)
    {
      switch (e.Notification)
      {
        case Notifications.OnCreateReport:
          {
            // prepare list of datasets
            IList<DevComponents.AdvTree.Node> nodesChecked = View.VisibleCheckedNodes;
            List<IMeasurementNewAlritra> measurements = new List<IMeasurementNewAlritra>();
            foreach (DevComponents.AdvTree.Node node in nodesChecked)
            {
              measurements.Add((IMeasurementNewAlritra)node.Tag);
            }

            if (View.IsActive)
            {
              this.CreateReport(measurements);

              this.SetFocusToMyView();
            }
          }
          break;
        default:
          break;
      }
    }
    #endregion

    #region SaveDatasets
    #region OnSaveDatasets
    /// <summary>
    /// No active-view check happens here, so the save also works when DeviceMemoryClose triggers it
    /// during application close.
    /// </summary>
    [EventSubscription("OnSaveDatasets", ThreadOption = ThreadOption.UserInterface)]
    public void OnSaveDatasets(object sender, EventArgsDatabase e)
    {
      switch (e.Notification)
      {
        case Notifications.OnSaveDatasets:
          // prepare list of datasets
          IList<DevComponents.AdvTree.Node> nodesChecked = View.VisibleCheckedNodes;
          List<IMeasurementNewAlritra> measurements = new List<IMeasurementNewAlritra>();
          foreach (DevComponents.AdvTree.Node node in nodesChecked)
          {
            measurements.Add((IMeasurementNewAlritra)node.Tag);
          }

          this.SaveDatasets(measurements);
          break;
        default:
          break;
      }
    }
    #endregion
    /// <summary>
    /// Runs the shared output routine with the DeviceMemorySave process. getEntriesOfInterest reads
    /// IsChecked, IsSelected and IsVisible from this filter to choose the nodes.
    /// </summary>
    public void SaveDatasets(List<IMeasurementNewAlritra> aMeasurements)
    {
      EntryOfInterestFilter entryOfInterestFilter = new EntryOfInterestFilter(true, false, true);

      bool okToSave = OutputDatasets(DatasetOutputProcess.DeviceMemorySave, DatabaseType.DeviceMemory, aMeasurements, entryOfInterestFilter);
      // The "no dataset selected" message appears only when the output routine declined and the
      // base flag reports no checked dataset. Focus is restored in every case.
      if ((okToSave == false) && (_isAtLeastOneDatasetchecked == false))
      {
        MessageBoxView msg2Box = new MessageBoxView(msgNoDatasetSelectedBuilder());
        msg2Box.ShowDialog();
      }

      RestoreLastFocus();
    }
    #endregion

    #endregion

    #region Observer

    /// <summary>
    /// Ignores its argument and broadcasts a global MeasurementSetMarkedInPanel notification tagged
    /// with this panel's name.
    /// </summary>
    internal override void NotifyAboutParentItemSelection(IMeasurementNewAlritra aMeasurementNewAlritra)
    {
      WorkItem.EventTopics["ObjectModelNotification"].Fire(this, new EventArgsObjectModel(Notifications.MeasurementSetMarkedInPanel, "Panel = DeviceMemory"), WorkItem, PublicationScope.Global);
    }
    #endregion

    #region DatabaseAccess

    /// <summary>
    /// Builds an index row for the measurement. A row of unknown measurement type is reported
    /// through ShowDeviceMemoryDatasetInfoAsFailed and is not registered.
    /// </summary>
    public override void ReadDeviceIdxInfoSubNodes(IMeasurementNewAlritra aMeasurementNewAlritra)
    {
      IDatabaseIdxRow databaseIdxRowDeviceMemory = null;
      if (aMeasurementNewAlritra != null)
      {
        databaseIdxRowDeviceMemory = this.getDatabaseIdxRow(aMeasurementNewAlritra, null, null, null);
      }

      MeasurementType measurementType = databaseIdxRowDeviceMemory.MeasurementTypeAsEnum;
      switch (measurementType)
      {
        case MeasurementType.Unknown:
          WorkItem.EventTopics["ShowDeviceMemoryDatasetInfoAsFailed"].Fire(this, new EventArgs<IMeasurementNewAlritra>(aMeasurementNewAlritra), WorkItem, PublicationScope.Global);
          return;
        default:
          break;
      }

      // Contains decides duplicates by the row type's equality, so a fresh row that equals one
      // already listed is not added again.
      if (databaseIdxRowDeviceMemory != null && _deviceMemoryIdx.DatabaseIdxList.Contains(databaseIdxRowDeviceMemory) == false)
      {
        _deviceMemoryIdx.DatabaseIdxList.Add(databaseIdxRowDeviceMemory);
      }

      // If the info is already read, the row is loaded as the active dataset, but only when the
      // measurement's subindex is not 0.
      if (aMeasurementNewAlritra.IsInfoSubMeasurementsRead == true)
      {
        if (aMeasurementNewAlritra.Info.Subindex != 0)
        {
          ObjectModelService.loadActiveDataset(DatasetOutputProcess.Reading, DatabaseType.DeviceMemory, databaseIdxRowDeviceMemory);
        }
      }
      else
      {
        // Otherwise the base reads the info and a ReadDeviceIdxInfoSubMeasurementNodes event is
        // announced. The index then becomes the service's source and is registered in its
        // measurement set for device memory.
        base.ReadDeviceIdxInfoSubNodes(aMeasurementNewAlritra);

        if (aMeasurementNewAlritra != null)
        {
          WorkItem.EventTopics["ReadDeviceIdxInfoSubMeasurementNodes"].Fire(this, new EventArgs<IMeasurementNewAlritra>(aMeasurementNewAlritra), WorkItem, PublicationScope.Global);
        }
        ObjectModelService.DatabaseIdxSrc = this._deviceMemoryIdx;
        ObjectModelService.registerInMeasurementSet(DatabaseType.DeviceMemory, this._deviceMemoryIdx);
      }
    }
    /// <summary>
    /// For a screenshot not yet in the index, adds its row plus a second row built from a copy of
    /// the frame, with subindex 1 and a subindex count of 0. For example, dataset index 7 produces
    /// rows for DatasetId 7 and DatasetId(7, 1).
    /// </summary>
    public override void ReadScreenshot(IMeasurementNewScreenshotAlritra aScreenshotNewAlritra)
    {
      IDatabaseIdxRow databaseIdxRowDeviceMemory = this.getDatabaseIdxRow(null, null, aScreenshotNewAlritra, null);
      if ((databaseIdxRowDeviceMemory != null) && (_deviceMemoryIdx.DatabaseIdxList.Contains(databaseIdxRowDeviceMemory) == false))
      {
        _deviceMemoryIdx.DatabaseIdxList.Add(databaseIdxRowDeviceMemory);
        IMeasurementFrame measurementFrameCopy = databaseIdxRowDeviceMemory.MeasurementFrameSubset;
        measurementFrameCopy = measurementFrameCopy.copyWithOverrides(true, 0);
        IDatabaseIdxRow measurementFrameAudio = new DatabaseIdxRow(measurementFrameCopy);
        IDatasetId datasetIdOld = databaseIdxRowDeviceMemory.DatasetIdAsDatasetId;
        IDatasetId datasetIdNew = new DatasetId(datasetIdOld.Index, 1);
        measurementFrameAudio.DatasetIdAsDatasetId = datasetIdNew;
        measurementFrameAudio.NumberOfSubindicesAsInt = 0;
        this._deviceMemoryIdx.DatabaseIdxList.Add(measurementFrameAudio);
      }
      ISubMeasurementScreenshotAlritra subMeasurementScreenshotAlritra = aScreenshotNewAlritra.SubMeasurementsAlritra[0];
      // Data already read is loaded as the active dataset. Otherwise the base reads it, a
      // ReadScreenshot event is announced, and the screenshot is removed from the shown database.
      if (subMeasurementScreenshotAlritra.IsSubDataReadAlritra == true)
      {
        ObjectModelService.loadActiveDataset(DatasetOutputProcess.Reading, DatabaseType.DeviceMemory, databaseIdxRowDeviceMemory);
      }
      else
      {
        base.ReadScreenshot(aScreenshotNewAlritra);
        WorkItem.EventTopics["ReadScreenshot"].Fire(this, new EventArgs<IMeasurementNewAlritra>((IMeasurementNewAlritra)aScreenshotNewAlritra), WorkItem, PublicationScope.Global);

        _shownDatabase.RemoveScreenshot(aScreenshotNewAlritra);
      }
    }
    /// <summary>
    /// A sub-measurement that carries its own frame yields a row built from that frame. Any other
    /// kind gets a row from getDatabaseIdxRow.
    /// </summary>
    public override void ReadSubMeasurement(ISubMeasurementAlritra aSubMeasurementAlritra, IMeasurementNewAlritra aMeasurementNewAlritra)
    {
      IDatabaseIdxRow databaseIdxRowDeviceMemory;
      if (aSubMeasurementAlritra is ISubMeasurementAlritraFrame)
      {
        databaseIdxRowDeviceMemory = new DatabaseIdxRow(((ISubMeasurementAlritraFrame)aSubMeasurementAlritra).MeasurementFrame);
      }
      else
      {
        databaseIdxRowDeviceMemory = this.getDatabaseIdxRow(null, aSubMeasurementAlritra, null, null);
      }
      if ((databaseIdxRowDeviceMemory != null) && (_deviceMemoryIdx.DatabaseIdxList.Contains(databaseIdxRowDeviceMemory) == false))
      {
        _deviceMemoryIdx.DatabaseIdxList.Add(databaseIdxRowDeviceMemory);
      }

      // Data already read is loaded as the active dataset when valid. Invalid data clears the
      // database center view instead.
      if (aSubMeasurementAlritra.IsSubDataReadAlritra == true)
      {
        if (aSubMeasurementAlritra.IsSubDataValid)
        {
          ObjectModelService.loadActiveDataset(DatasetOutputProcess.Reading, DatabaseType.DeviceMemory, databaseIdxRowDeviceMemory);
        }
        else
        {
          WorkItem.EventTopics["ClearDatabaseCenterView"].Fire(this, new System.EventArgs(), WorkItem, PublicationScope.Global);
        }
      }
      else
      {
        base.ReadSubMeasurement(aSubMeasurementAlritra, aMeasurementNewAlritra);

        if (aSubMeasurementAlritra == null)
        {
          return;
        }

        // Subscribers receive the sub-measurement and its parent measurement as one pair, the same
        // shape the ShowDeviceMemoryDataset handlers take.
        var kvp = new KeyValuePair<ISubMeasurementAlritra, IMeasurementNewAlritra>(aSubMeasurementAlritra, aMeasurementNewAlritra);
        WorkItem.EventTopics["ReadSubMeasurement"].Fire(this, new EventArgs<KeyValuePair<ISubMeasurementAlritra, IMeasurementNewAlritra>>(kvp), WorkItem, PublicationScope.Global);
      }
    }

    /// <summary>
    /// Collects the nodes an output process works on and returns the sum of their NumberSubindices.
    /// Word output and export go ahead only while the view contains focus, and then share the save
    /// path. Every other process returns 0 with an empty list.
    /// </summary>
    protected override int getEntriesOfInterest(DatasetOutputProcess aDatasetOutputProcess, List<IMeasurementNewAlritra> aMeasurements, EntryOfInterestFilter aEntriesOfInterestFilter, out IList<DevComponents.AdvTree.Node> aEntriesOfInterest)
    {
      DatabaseListBaseControl deviceMemoryView = (DatabaseListBaseControl)this.View;
      DevComponents.AdvTree.AdvTree itemList = null;
      aEntriesOfInterest = new List<DevComponents.AdvTree.Node>();
      int numItems = 0;
      switch (aDatasetOutputProcess)
      {
        case DatasetOutputProcess.WriteToWord:
        case DatasetOutputProcess.DatabaseExport:
          if (deviceMemoryView.ContainsFocus == false)
          {
            return numItems;
          }
          else
          {
            goto case DatasetOutputProcess.DeviceMemorySave;
          }
        case DatasetOutputProcess.DeviceMemorySave:
          itemList = deviceMemoryView.ItemList;
          if (itemList == null)
          {
            return numItems;
          }
          break;
        case DatasetOutputProcess.Nothing:
        case DatasetOutputProcess.Reading:
        case DatasetOutputProcess.Writing:
        case DatasetOutputProcess.Sending:
        case DatasetOutputProcess.Receiving:
        case DatasetOutputProcess.CreatingReport:
        default:
          return numItems;
      }

      // filter "Checked" is the most prominent one, hence it will take precedence over any apparent "Selected" one
      if ((aEntriesOfInterestFilter.IsChecked == true) && (aEntriesOfInterestFilter.IsVisible == true))
      {
        // Only top-level nodes count. For example, two visible checked nodes with 3 and 2
        // subindices give 5.
        foreach (DevComponents.AdvTree.Node actIndexNode in itemList.Nodes)
        {
          if ((actIndexNode.Checked == true) && (actIndexNode.IsVisible == true))
          {
            aEntriesOfInterest.Add(actIndexNode);
            numItems += ((IMeasurementInfoAlritra)(IMeasurementNewAlritra)actIndexNode.Tag).NumberSubindices;
          }
        }
      }
      else if ((aEntriesOfInterestFilter.IsSelected == true) && (aEntriesOfInterestFilter.IsVisible == true))
      {
        // Selection is used only when the filter does not ask for checked items. A filter with
        // IsVisible false returns 0 and an empty list.
        foreach (DevComponents.AdvTree.Node actIndexNode in itemList.Nodes)
        {
          if ((actIndexNode.IsSelected == true) && (actIndexNode.IsVisible == true))
          {
            aEntriesOfInterest.Add(actIndexNode);
            numItems += ((IMeasurementInfoAlritra)(IMeasurementNewAlritra)actIndexNode.Tag).NumberSubindices;
          }
        }
      }

      return numItems;
    }
    protected override string msgNoDatasetSelectedBuilder()
    {
      string msg;
      // Joins the localized parts in this order: the first part, the device memory title in quotes
      // followed by a period, the second part, a blank line, and the final part.
      msg = LanguagePicker.Instance.GetValueForID("ID_msgNoDatasetSelected1a")
        + " \"" + LanguagePicker.Instance.GetValueForID("ID_DeviceMemoryTitle") + "\". "
        + LanguagePicker.Instance.GetValueForID("ID_msgNoDatasetSelected1b")
        + Environment.NewLine + Environment.NewLine
        + LanguagePicker.Instance.GetValueForID("ID_msgNoDatasetSelected2");
      return msg;
    }
    public void UpdateInfoPanel(IDatabaseBase database)
    {
      View.UpdateInfoPanel(database);
    }

    /// <summary>
    /// Returns info in which every field holds the localized no-datasets text. No device values are
    /// read.
    /// </summary>
    internal SRMUserControls.DeviceMemoryInfoPanelView.DeviceMemoryInfo GetDeviceMemoryInfo()
    {
      SRMUserControls.DeviceMemoryInfoPanelView.DeviceMemoryInfo aDeviceMemoryInfo =
        new SRMUserControls.DeviceMemoryInfoPanelView.DeviceMemoryInfo();
      string msg = LanguagePicker.Instance.GetValueForID("ID_NoDataSetsAvailable");
      aDeviceMemoryInfo.ModelName = msg;
      aDeviceMemoryInfo.SerialNumber = msg;
      aDeviceMemoryInfo.CalibrationDate = msg;
      aDeviceMemoryInfo.DeviceMemoryFreeSpace = msg;
      aDeviceMemoryInfo.Count = msg;

      return aDeviceMemoryInfo;
    }

    /// <summary>
    /// Builds the row from the first non-null argument in parameter order, wrapped in a
    /// MeasurementFrame with subindex 0 and adornments included. With all four arguments null, it
    /// returns null.
    /// </summary>
    public IDatabaseIdxRow getDatabaseIdxRow(IMeasurementNewAlritra aMeasurementNewAlritraSrc, ISubMeasurementAlritra aSubMeasurementAlritraSrc, IMeasurementNewScreenshotAlritra aMeasurementNewScreenshotAlritra, ISubMeasurementScreenshotAlritra aSubMeasurementScreenshotAlritra)
    {
      IDatabaseIdxRow databaseIdxRowDeviceMemory = null;
      bool includeAdornment = true;
      int subindex = 0;

      IMeasurementFrame measurementFrameDataset = null;
      if (aMeasurementNewAlritraSrc != null)
      {
        measurementFrameDataset = new MeasurementFrame(aMeasurementNewAlritraSrc, subindex, includeAdornment);
      }
      else if (aSubMeasurementAlritraSrc != null)
      {
        measurementFrameDataset = new MeasurementFrame(aSubMeasurementAlritraSrc, subindex, includeAdornment);
      }
      else if (aMeasurementNewScreenshotAlritra != null)
      {
        measurementFrameDataset = new MeasurementFrame(aMeasurementNewScreenshotAlritra, subindex, includeAdornment);
      }
      else if (aSubMeasurementScreenshotAlritra != null)
      {
        measurementFrameDataset = new MeasurementFrame(aSubMeasurementScreenshotAlritra, subindex, includeAdornment);
      }
      else
      {
        return databaseIdxRowDeviceMemory;
      }
      databaseIdxRowDeviceMemory = new DatabaseIdxRow(measurementFrameDataset);

      return databaseIdxRowDeviceMemory;
    }

    protected override void CopyDatasets()
    {
      // Registers device memory as the copy source before the base copy runs.
      _copyPasteHandler.InitCopy(DatabaseType.DeviceMemory, null);
      base.CopyDatasets();
    }


    /// <summary>
    /// Forwards the row's dataset id and frame data type to the view, which selects the matching
    /// node. It serves as DeviceMemorySelectCallback.
    /// </summary>
    private void SelectItem(IDatabaseIdxRow aDatasetIdxRow)
    {
      ((DeviceMemoryView)View).SelectItem(aDatasetIdxRow.DatasetIdAsDatasetId, aDatasetIdxRow.MeasurementFrameDataTypeAsEnum);
    }

    #endregion
    #region Properties

    /// <summary>
    /// Read-only. It refers to a new index after each non-null database update.
    /// </summary>
    public IDatabaseIdx DeviceMemoryIdx
    {
      get { return _deviceMemoryIdx; }
    }

    #endregion
  }

  #endregion
}
