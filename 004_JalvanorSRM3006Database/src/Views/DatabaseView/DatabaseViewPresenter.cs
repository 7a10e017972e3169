/*
 * Runs the presenter of the database list view. It handles event-broker topics to refresh the
 * list, refresh the info panel when the database changes, delete, zip-export, copy and paste
 * datasets, and save pending dataset changes when closing. A paste first picks a copy descriptor
 * from the copy buffer, a zip-paste event or a drag-drop and stores it in _copyDescriptor.
 * PasteDatasets then either passes device-memory measurements to the base OutputDatasets, or
 * counts sub-index rows and opens a modal progress dialog whose start event runs outputDatasets
 * one row at a time. The dialog's Cancel button sets _isCancelled, which is checked before each
 * row, and GetDatabaseInfo builds the info panel's sizes, free space and device list.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevComponents.AdvTree;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Jalvanor.SRM3006.Database.Views.BaseViews;
using Jalvanor.SRM3006.Database.Views.BaseViews.DatabaseListBaseView;
using Jalvanor.SRM3006.Database.Views.Interfaces;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Screenshots;
using Jalvanor.SRM3006.ObjectModel.DatabaseElements;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Model;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Persistency.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Services;
using Jalvanor.SRM3006.ObjectModel.Services.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Services.ModelCopyPasteDragDrop;
using Jalvanor.SRM3006.ObjectModel.Services.ModelCopyPasteDragDrop.ModelCopyPasteErsatzViews;
using Jalvanor.SRM3006.ObjectModel.Services.ModelCopyPasteDragDrop.ModelCopyPasteErsatzViews.Interfaces;
using Jalvanor.SRM3006.Windows.Forms.UserControls.SRMUserControls;
using DatabaseInfo = SRMUserControls.DatabaseInfoPanelView.DatabaseInfo;
using Jalvanor.SRM3006.Windows.Forms.UserControls.SRMUserControls.Dock;

#endregion Using Directives

namespace Jalvanor.SRM3006.Database.Views.DatabaseView
{
	public class DatabaseViewPresenter : DatabaseListBaseViewPresenter
	{
		#region Private Fields

		/// <summary>
		/// Index of the database on display. It is replaced on every DatabaseChanged notification
		/// and passed to the info panel.
		/// </summary>
		private IDatabaseIdx _shownDatabase;
		/// <summary>
		/// Describes what is to be pasted. OnDrop and OnPasteDatasets set it, and PasteDatasets and
		/// outputDatasets read it, so it must be assigned before PasteDatasets runs.
		/// </summary>
		private IDatabaseCopyDescriptor _copyDescriptor;
		/// <summary>
		/// Row that outputDatasets is currently pasting, updated before each row is checked for
		/// cancellation.
		/// </summary>
		private IDatabaseIdxRow _databaseIdxRowPaste;

		#region DiskFreeSpaceEx external dll

		// The drive's figures through DriveInfo: kernel32 exists only on Windows, not under Mono.
		private static int GetDiskFreeSpaceEx(string lpDirectoryName,
													 out ulong lpFreeBytesAvailable,
													 out ulong lpTotalNumberOfBytes,
													 out ulong lpTotalNumberOfFreeBytes)
		{
			// The long counts from DriveInfo are cast to ulong, and the method returns 1 in every
			// case, so the out values carry all the data.
			DriveInfo drive = new DriveInfo(lpDirectoryName);
			lpFreeBytesAvailable = (ulong)drive.AvailableFreeSpace;
			lpTotalNumberOfBytes = (ulong)drive.TotalSize;
			lpTotalNumberOfFreeBytes = (ulong)drive.TotalFreeSpace;
			return 1;
		}

		#endregion DiskFreeSpaceEx external dll

		#endregion Private Fields

		#region Protected Methods

		/// <summary>
		/// The base setup runs first; the list is then marked as a Database list before its columns
		/// are adjusted.
		/// </summary>
		public override void OnViewReady()
		{
			base.OnViewReady();
			_databaseType = DatabaseType.Database;
			View.AdjustColumn();
		}

		internal override void ShowData(object selectedDataset)
		{
			// Hides all other views across the whole application (global scope) before a dataset
			// is shown.
			WorkItem.EventTopics["OnHideAllViews"].Fire(this, new EventArgs(), WorkItem, PublicationScope.Global);

			var selectedDatabaseIdxRow = (IDatabaseIdxRow)selectedDataset;
		}

		#endregion Protected Methods

		#region Public Event Handling

		public void OnCloseView()
		{
			CloseView();
		}

		[EventSubscription("RefreshDatabaseListView", ThreadOption = ThreadOption.UserInterface)]
		public void RefreshDatabaseListView(object sender, EventArgs<IDatabaseIdx> e)
		{
			((IDatabaseView)View).RefreshDatabaseListView();
		}

		/// <summary>
		/// Both this handler and OnDatabaseClose subscribe to ObjectModelNotification, and each
		/// acts only on its own notification value.
		/// </summary>
		[EventSubscription("ObjectModelNotification", ThreadOption = ThreadOption.UserInterface)]
		public void UpdateDatabaseListView(object sender, EventArgsObjectModel e)
		{
			Notifications notification = e.Notification;

			switch (notification)
			{
				// The order matters: the view prepares for display, the new index is read, the
				// active node is cleared, the info panel is rebuilt from that index, the list
				// takes focus, and only then is the selection change raised.
				case Notifications.DatabaseChanged:
					try
					{
						((DatabaseView)View).PrepareToDisplayMeasurements();
						_shownDatabase = ObjectModelService.DatabaseIdxFromLastUsedDatabase;
						((DatabaseListBaseView)View).ActiveNode = null;
						((DatabaseView)View).UpdateInfoPanel(_shownDatabase);
						((DatabaseView)View).SetFocus(true);
						OnSelectionChanged();
					}
					catch (Exception ex)
					{
						string s = ex.Message;
					}
					break;
			}

		}

		#region DatasetOutput
		/// <summary>
		/// Answers a request for the checked zip-export entries: it collects their nodes, unwraps
		/// each node's Tag into a database index row, and stores the rows and their summed
		/// sub-index count in the object model service.
		/// </summary>
		[EventSubscription("RequestEntriesOfInterestDatabase", ThreadOption = ThreadOption.UserInterface)]
		public void OnRequestEntriesOfInterest(object sender, EventArgsObjectModel e)
		{
			IList<Node> selectedEntriesOfInterestAsNodes;

			// With ZipArchiveSrc the returned list is always created, though it may be empty, so
			// the loop below can run without a null check.
			int numberOfEntriesOfInterest = getEntriesOfInterest(
				DatasetOutputProcess.ZipArchiveSrc,
				null,
				new EntryOfInterestFilter(true, false, true),
				out selectedEntriesOfInterestAsNodes);

			IList<IDatabaseIdxRow> selectedEntriesOfInterest = new List<IDatabaseIdxRow>();
			foreach (Node node in selectedEntriesOfInterestAsNodes)
			{
				selectedEntriesOfInterest.Add((IDatabaseIdxRow)node.Tag);
			}
			((ObjectModelService)ObjectModelService).EntriesOfInterestDatabase = selectedEntriesOfInterest;
			((ObjectModelService)ObjectModelService).NoOfEntries = numberOfEntriesOfInterest;

		}
		#endregion DatasetOutput

		[EventSubscription("ObjectModelNotification", ThreadOption = ThreadOption.UserInterface)]
		public void OnDatabaseClose(object sender, EventArgsObjectModel e)
		{
			Notifications notification = e.Notification;

			switch (notification)
			{
				case Notifications.OnDatabaseClose:
					// Saves the current dataset only when adornments or extensions have changed,
					// so closing an unchanged database writes nothing.
					if (ObjectModelService.DatasetAdornmentsOrExtensionsHaveChangedInDatabase)
					ObjectModelService.saveDatasetCurrent(false);
					break;
			}
		}

		[EventSubscription("OnClosingApplication", ThreadOption = ThreadOption.UserInterface)]
		public void OnClosingApplication(object sender, EventArgs e)
		{
			if (ObjectModelService.DatasetAdornmentsOrExtensionsHaveChangedInDatabase)
				ObjectModelService.saveDatasetCurrent(false);
		}

		#region DatasetOutput

		/// <summary>
		/// Updates the progress dialog after each dataset is output, and does nothing when no
		/// dialog is open, as during delete or zip export.
		/// </summary>
		[EventSubscription("NotifyDatasetWasOutput", ThreadOption = ThreadOption.UserInterface)]
		public void OnDatasetWasOutput(object sender, EventArgsObjectModel e)
		{
			if (_progressDialogDataset == null)
				return;

			_outputCounter = _objectModelService.DatasetOutputCounter;
			string filename = _objectModelService.DatabaseIdxSrcFileName;
			// The label is the dataset's file name with its extension removed, built from the
			// source database file and the current source row.
			filename = _objectModelService.getDatasetFileName(filename, _objectModelService.DatabaseIdxRowSrc);
			filename = System.IO.Path.GetFileNameWithoutExtension(filename);
			_progressDialogDataset.Setprogress(filename, _outputCounter);
		}

		#region CopyPaste
		#region Copy

		protected override void CopyDatasets() // Database
		{
			// define the datasetsource for CopyPaste to be able to decide about adding header informations or not
			_copyPasteHandler.InitCopy(DatabaseType.Database, SRMUserSettings.Instance.LastUsedDatabase);

			base.CopyDatasets();
		}
		#endregion Copy
		#region Delete

		/// <summary>
		/// Asks for delete confirmation and may then ask a second time about the copy buffer. Only
		/// Cancel in the first dialog stops the delete; any other result goes on to delete.
		/// </summary>
		[EventSubscription("OnDeleteDatabaseEntry", ThreadOption = ThreadOption.UserInterface)]
		public void OnDeleteDatabaseEntry(object sender, EventArgsDatabase e)
		{
			// Inform the user that all items will be erased from the copy buffer
			string warningCaption = LanguagePicker.Instance.GetValueForID("ID_CaptionCopyBufferEraseWarning");
			string warningText1 = LanguagePicker.Instance.GetValueForID("ID_msgCopyBufferEraseWarning1");
			string warningText2 = LanguagePicker.Instance.GetValueForID("ID_msgCopyBufferEraseWarning2");

			// Warn the user if he is really sure to erase the selected measurements
			var caption = LanguagePicker.Instance.GetValueForID("ID_CaptionDeleteWarning");
			var text = LanguagePicker.Instance.GetValueForID("ID_msgDeleteWarning");

			Notifications notification = e.Notification;

			switch (notification)
			{
				case Notifications.OnDeleteDatasets:
					var dlgResult1 = new MessageBoxView(text, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation).ShowDialog();

					switch (dlgResult1)
					{
						case DialogResult.OK:
						default:
							// When the copy buffer was filled from this same database, deleting
							// would leave it pointing at removed rows, so after confirmation the
							// buffer is refilled as an import (DbImport) copy before the
							// delete. Cancelling here aborts the whole delete.
							if (_copyPasteHandler.CopyDescriptor.SourceDescription == SRMUserSettings.Instance.LastUsedDatabase)
							{
								var dlgResult2 = new MessageBoxView(warningText1 + Environment.NewLine + Environment.NewLine + warningText2,
									warningCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning).ShowDialog();

								// A second-dialog result other than OK or Cancel skips the buffer
								// refill and still deletes.
								switch (dlgResult2)
								{
									case DialogResult.OK:
										_copyPasteHandler.Copy(DatabaseType.DbImport, null, null, null);
										break;

									case DialogResult.Cancel:
										return;
								}
							}

							DeleteDatasets(null);
							IList<Node> checkedDatasets = View.VisibleCheckedNodes;  // not used

							break;

						case DialogResult.Cancel:
							return;
					}

					break;
			}
		}

		/// <summary>
		/// Deletes the checked datasets through the base OutputDatasets. A dialog saying that
		/// nothing was selected appears only when that call returns false and no dataset was
		/// checked.
		/// </summary>
		private void DeleteDatasets(List<IMeasurementNewAlritra> aMeasurements)
		{
			var _entriesOfInterestFilter = new EntryOfInterestFilter(true, false, true);
			var result = OutputDatasets(DatasetOutputProcess.DatabaseDelete, DatabaseType.Database, aMeasurements, _entriesOfInterestFilter);

			if (result == false && (!_isAtLeastOneDatasetchecked))
			{
				MessageBoxView MsgBox = new MessageBoxView(msgNoDatasetSelectedBuilder());
				MsgBox.ShowDialog();
			}

			IList<Node> checkedDatasets = View.VisibleCheckedNodes;  // not used
			RestoreLastFocus();
		}
		#endregion Delete
		#region Exchange
		/// <summary>
		/// Turns dropped nodes into a drag descriptor and pastes it. A child node adds its parent
		/// instead, so dropping any sub-row pastes the whole top-level dataset. An empty collection
		/// does nothing.
		/// </summary>
		public void OnDrop(NodeCollection aDraggedNodes)
		{
			if (aDraggedNodes.Count > 0)
			{
				DatabaseType drop = DatabaseType.DeviceMemory;
				var drag = new DragDropHandler(drop, null);

				foreach (Node node in aDraggedNodes)
				{
					if (node.Parent == null)
					{
						drag.Add(node);
					}
					else
					{
						drag.Add(node.Parent);
					}
				}

				_copyDescriptor = drag.DragDescriptor;
				PasteDatasets();
				View.SetFocus(true);
			}
		}
		#endregion Exchange
		#region Paste

		[EventSubscription("OnPasteDatasets", ThreadOption = ThreadOption.UserInterface)]
		public void OnPasteDatasets(object sender, EventArgsDatabase e)
		{
			switch (e.Notification)
			{
				case Notifications.OnPasteDatasets:
					// A buffer paste goes only to the active view. A zip paste carries its own
					// descriptor in the event and is pasted whether or not the view is active.
					if (View.IsActive)
					{
						_copyDescriptor = _copyPasteHandler.CopyDescriptor;
						PasteDatasets();
					}
					break;

				case Notifications.OnPasteZipDatasets:
					_copyDescriptor = e.dcd;
					PasteDatasets();
					break;
				default:
					break;
			}
		}

		private void PasteDatasets()
		{
			List<IMeasurementNewAlritra> measurements = null;
			// Resets the progress counter and records the source file name that outputDatasets and
			// OnDatasetWasOutput use to build file names.
			_outputCounter = 0;
			_objectModelService.DatabaseIdxSrcFileName = _copyDescriptor.SourceDescription;
			// Measurements are used only when the list is non-empty; otherwise the copied database
			// index rows are pasted.
			if (_copyDescriptor.MeasurementNewAlritraIdx != null && _copyDescriptor.MeasurementNewAlritraIdx.Count != 0)
			{
				measurements = _copyDescriptor.MeasurementNewAlritraIdx;
			}
			// A copy from the database is pasted with source type DbPaste, a copy from device
			// memory keeps DeviceMemory, and every other type is treated as an import
			// (DbImport).
			if (_copyDescriptor.Type == DatabaseType.Database)
			{
				_databaseTypeSrc = DatabaseType.DbPaste;
			}
			else
			{
				if (_copyDescriptor.Type == DatabaseType.DeviceMemory)
				{
					_databaseTypeSrc = DatabaseType.DeviceMemory;
				}
				else
				{
					_databaseTypeSrc = DatabaseType.DbImport;
				}
			}
			// For device-memory measurements the base OutputDatasets does the whole paste,
			// matching them through getEntriesOfInterest.
			var _entriesOfInterestFilter = new EntryOfInterestFilter(false, true, true);

			if (measurements != null && measurements.Count != 0)
			{
				OutputDatasets(DatasetOutputProcess.DatabasePaste, _databaseTypeSrc, measurements, _entriesOfInterestFilter);
			}
			else
			{
				// Counts the sub-index rows that follow each copied row in the source database, to
				// size the progress bar. Example: for source rows R1 (sub 0), R1a (sub 1), R1b
				// (sub 2), R2 (sub 0), copying R1 finds it at position 0 and counts R1a and R1b,
				// stopping at R2, for a total of 2.
				ObjectModelService.outputStart(DatasetOutputProcess.DatabasePaste, null);
				int oldPastedOutputCounter = 0;
				var sourceDatabase = _objectModelService.DatabaseIdxSrc;
				int j;
				foreach (var dbIdxRow in _copyDescriptor.DatabaseIdx.DatabaseIdxList)
				{
					for (j = 0; j < sourceDatabase.DatabaseIdxList.Count; j++)
					{
						IDatabaseIdxRow databaseIdxRow = sourceDatabase.DatabaseIdxList[j];
						if (databaseIdxRow.Equals(dbIdxRow))
						{
							j++;
							for (; j < sourceDatabase.DatabaseIdxList.Count; j++)
							{
								databaseIdxRow = sourceDatabase.DatabaseIdxList[j];
								if (databaseIdxRow.DatasetIdAsDatasetId.SubIndex == 0)
									break;
								oldPastedOutputCounter++;
							}
							break;
						}
					}
				}
				// ShowDialog blocks here. The dialog's OnStart event runs the paste, and the
				// Cancel button sets _isCancelled, so both handlers are attached before the dialog
				// is shown.
				_progressDialogDataset = new ProgressDialogDataset(oldPastedOutputCounter);
				_progressDialogDataset.Text = LanguagePicker.Instance.GetValueForID("ID_PasteProgressBarTitle");
				_progressDialogDataset.ButtonCancel.Text = LanguagePicker.Instance.GetValueForID("ID_ButtonCancel");

				_isCancelled = false;
				_progressDialogDataset.OnStart += new EventHandler(myProgressDialog_OnStart);
				_progressDialogDataset.ButtonCancel.Click += new EventHandler(myProgressDialog_OnCancel);
				var retVal = _progressDialogDataset.ShowDialog();

			}
		}
		// new dynamic OnCancel zum Abbrechen des ProgressBars doDataExchange unterbricht
		private void myProgressDialog_OnCancel(object sender, EventArgs e)
		{
			// outputDatasets reads this flag before each row. The row already in progress
			// finishes, and the loop stops at the next one.
			_isCancelled = true;

			// inform other views to release locked resources, eg TreeViewPresenter-Clear
			WorkItem.EventTopics["ObjectModelNotification"].Fire(this, new EventArgsObjectModel(Notifications.OnCancelOutput, "CancelOutput"), WorkItem, PublicationScope.Global);
		}

		/// <summary>
		/// Runs the whole paste while the modal dialog is open, then closes it and clears the field
		/// so that OnDatasetWasOutput stops updating it.
		/// </summary>
		private void myProgressDialog_OnStart(object sender, EventArgs e)
		{
			outputDatasets();
			_progressDialogDataset.Close();
			_progressDialogDataset = null;
		}

		/// <summary>
		/// Pastes each copied row in turn through the object model service, then finishes the paste
		/// process and restores focus. When cancelled, it finishes the process recorded in
		/// _datasetOutputProcess, marks the output as aborted, and returns without restoring focus.
		/// </summary>
		private void outputDatasets()
		{
			DialogResult doRetVal = DialogResult.None;

			foreach (var dbIdxRow in _copyDescriptor.DatabaseIdx.DatabaseIdxList)
			{
				_databaseIdxRowPaste = dbIdxRow;

				if (_isCancelled)
				{
					ObjectModelService.outputFinish(_datasetOutputProcess);
					_isOutputProcessAborted = true;
					return;
				}

				string filename = _objectModelService.DatabaseIdxSrcFileName;
				filename = _objectModelService.getDatasetFileName(filename, dbIdxRow);
				filename = System.IO.Path.GetFileNameWithoutExtension(filename);
				doRetVal = ObjectModelService.output(DatasetOutputProcess.DatabasePaste,
										_databaseTypeSrc,
										dbIdxRow);

				// Every dialog result goes on to the next row; the result does not change the
				// loop.
				switch (doRetVal)
				{
					case DialogResult.OK:
						break;
					case DialogResult.Cancel:
						break;
					case DialogResult.Yes:
						break;
					case DialogResult.No:
					case DialogResult.None:
						break;

					default:
						break;
				}
			}

			ObjectModelService.outputFinish(DatasetOutputProcess.DatabasePaste);
			RestoreLastFocus();
		}

		#endregion Paste
		#endregion CopyPaste
		#region ZipExport

		[EventSubscription("OnZipExport", ThreadOption = ThreadOption.UserInterface)]
		public void OnZipExportDb(object sender, EventArgsDatabase e)
		{
			Notifications notification = e.Notification;

			switch (notification)
			{
				case Notifications.OnZipExportDb:
					ZipExportDb(null);
					break;
			}
		}

		/// <summary>
		/// Zip-exports the checked datasets through the base OutputDatasets, showing the
		/// nothing-selected message only when that call returns false and no dataset was checked.
		/// </summary>
		protected void ZipExportDb(List<IMeasurementNewAlritra> aMeasurements)
		{
			var _entriesOfInterestFilter = new EntryOfInterestFilter(true, false, true);
			var result = OutputDatasets(DatasetOutputProcess.ZipArchiveSrc, DatabaseType.Database, aMeasurements, _entriesOfInterestFilter);

			if (result == false && (!_isAtLeastOneDatasetchecked))
			{
				MessageBoxView MsgBox = new MessageBoxView(msgNoDatasetSelectedBuilder());
				MsgBox.ShowDialog();
			}

			RestoreLastFocus();
		}

		/// <summary>
		/// Collects the nodes a given output process works on and returns their summed sub-index
		/// count, used for progress. Delete and zip export read the tree directly. Export and Word
		/// output also require the view to hold focus. Check returns 0 with an empty list. Paste
		/// and Show match measurements against device memory.
		/// </summary>
		protected override int getEntriesOfInterest(DatasetOutputProcess aDatasetOutputProcess, List<IMeasurementNewAlritra> aMeasurements, EntryOfInterestFilter aEntriesOfInterestFilter, out IList<Node> aEntriesOfInterest)
		{
			DatabaseListBaseControl datasetView = (DatabaseListBaseControl)View;
			AdvTree selectedDatasets = null;

			aEntriesOfInterest = new List<Node>();
			int noOfSubIdxRows = 0;

			switch (aDatasetOutputProcess)
			{
				case DatasetOutputProcess.DatabaseDelete:
				case DatasetOutputProcess.ZipArchiveSrc:
					selectedDatasets = datasetView.ItemList;
					if (selectedDatasets == null)
					{
						return noOfSubIdxRows;
					}
					break;

				case DatasetOutputProcess.DatabaseExport:
				case DatasetOutputProcess.WriteToWord:
					if (datasetView.ContainsFocus == false)
					{
						return noOfSubIdxRows;
					}
					selectedDatasets = datasetView.ItemList;
					if (selectedDatasets == null)
					{
						return noOfSubIdxRows;
					}
					break;

				case DatasetOutputProcess.Check:
					return noOfSubIdxRows;

				case DatasetOutputProcess.DatabasePaste:
				case DatasetOutputProcess.Show:
					if (aMeasurements != null && aMeasurements.Count != 0)
					{
						ObjectModelService.ObjectModelServiceRequest(null, "RequestForDeviceMemoryNodes");
						var deviceMemoryDatasets = (NodeCollection)((ObjectModelService)ObjectModelService).DeviceMemoryNodes;
						foreach (var requestedMeasurement in aMeasurements)	// check if we have at least one selected header from the 10 for Show and import
						{
							foreach (Node node in deviceMemoryDatasets)
							{
								// A measurement matches a device-memory node when their Info.Index
								// values are equal and both are screenshots or both are not. Only
								// the first match for each requested measurement is added.
								if (requestedMeasurement.Info.Index == ((IMeasurementNewAlritra)node.Tag).Info.Index)
								{
									if (requestedMeasurement is MeasurementNewScreenshotAlritra)
									{
										if (node.Tag is MeasurementNewScreenshotAlritra)
										{
											aEntriesOfInterest.Add(node);
											noOfSubIdxRows += ((MeasurementNewAlritra)((MeasurementNewScreenshotAlritra)node.Tag)).NumberSubindices; // for a correct progress bar, irrelevant, cause its only one screenshot allowed
											break;
										}
									}
									else
									{
										if (requestedMeasurement is MeasurementNewScreenshotAlritra == false)
										{
											aEntriesOfInterest.Add(node);
											noOfSubIdxRows += ((IMeasurementInfoAlritra)((IMeasurementNewAlritra)node.Tag)).NumberSubindices; // for a correct progress bar
											break;
										}
									}
								}
							}
						}
					}
					else
					{
						// With no measurements the out list is null, not empty, so callers using
						// Paste or Show must check for null.
						aEntriesOfInterest = null;
					}
					return noOfSubIdxRows;

				default:
					return noOfSubIdxRows;
			}

			// Only top-level nodes are scanned, and a node is taken only when both the filter's
			// IsChecked and IsVisible are set and the node itself is checked and visible;
			// otherwise the list stays empty and 0 is returned.
			if (aEntriesOfInterestFilter.IsChecked && aEntriesOfInterestFilter.IsVisible)
			{
				foreach (Node node in selectedDatasets.Nodes)
				{
					if (node.Checked && node.IsVisible)
					{
						aEntriesOfInterest.Add(node);
						noOfSubIdxRows += (((IDatabaseIdxRow)node.Tag).NumberOfSubindicesAsInt);
					}
				}
			}

			return noOfSubIdxRows;
		}

		/// <summary>
		/// Puts the localized database title in quotes between the two parts of the
		/// nothing-selected message.
		/// </summary>
		protected override string msgNoDatasetSelectedBuilder()
		{
			string msgNoDatasetSelected1;
			msgNoDatasetSelected1 = LanguagePicker.Instance.GetValueForID("ID_msgNoDatasetSelected1a") +
									" \"" + LanguagePicker.Instance.GetValueForID("ID_DatabaseTitle") + "\". " +
									LanguagePicker.Instance.GetValueForID("ID_msgNoDatasetSelected1b");

			return msgNoDatasetSelected1;
		}
		#endregion ZipExport
		#endregion DatasetOutput
		#endregion Public Event Handling

		#region Other

		/// <summary>
		/// Tells the other views, across the whole application, that a measurement set was marked
		/// in the database panel.
		/// </summary>
		internal void NotifyAboutParentItemSelection(IDatabaseIdxRow aDatabaseIdxRow)
		{
			WorkItem.EventTopics["ObjectModelNotification"]
							.Fire(this, new EventArgsObjectModel(Notifications.MeasurementSetMarkedInPanel, "Panel = Database"), WorkItem, PublicationScope.Global);
		}

		#region DatabaseInfoPanel

		/// <summary>
		/// Builds the info-panel data for the last used database: its name and folder, its size on
		/// disk, the free space on its drive, the number of rows, and the distinct device serial
		/// numbers.
		/// </summary>
		internal DatabaseInfo GetDatabaseInfo(IDatabaseIdx aDatabaseIdx)
		{
			DatabaseInfo databaseInfo = new DatabaseInfo();

			var databasename = SRMUserSettings.Instance.LastUsedDatabase;
			var file = new FileInfo(databasename);

			databaseInfo.Name = Path.GetFileName(databasename);
			databaseInfo.Directory = Path.GetDirectoryName(databasename);

			if (file.Exists)
			{
				long fileSize = file.Length;

				// The data folder path is the database path with its last six characters removed
				// and "Data" appended. Example: "D:\m\Site1.abcdef" becomes "D:\m\Site1." plus
				// "Data", which gives "D:\m\Site1.Data".
				string dataFolderString = databasename.Substring(0, databasename.Length - 6) + "Data";
				var folder = new DirectoryInfo(dataFolderString);

				if (folder.Exists)
				{
					// Only files directly in the data folder are added to the size; subfolders are
					// not searched.
					FileInfo[] dataFolderFileInfos = folder.GetFiles();

					foreach (var fileInFolder in dataFolderFileInfos)
					{
						fileSize += fileInFolder.Length;
					}
				}

				databaseInfo.Size = fileSize.ToString() + " " + "bytes";
			}
			else
			{
				databaseInfo.Size = 0.ToString() + " " + "bytes";
			}

			string root = Path.GetPathRoot(databasename);
			ulong FreeBytesAvailable;
			ulong TotalNumberOfBytes;
			ulong TotalNumberOfFreeBytes;

			int success = GetDiskFreeSpaceEx(databaseInfo.Directory, out FreeBytesAvailable, out TotalNumberOfBytes, out TotalNumberOfFreeBytes);

			// Shows the drive's total free bytes, not the bytes free to the current user.
			databaseInfo.DiskFreeSpace = TotalNumberOfFreeBytes.ToString() + " " + "bytes";

			databaseInfo.Devices = new List<string>();

			if (aDatabaseIdx.DatabaseIdxList.Count != 0)
			{
				databaseInfo.Count = aDatabaseIdx.DatabaseIdxList.Count.ToString();

				List<string> devices = new List<string>();

				// Keeps the first-seen order of serial numbers and skips repeats by a linear scan.
				// Example: serials A, B, A give [A, B], while Count stays 3 because it counts
				// rows, not devices.
				foreach (var measurement in aDatabaseIdx.DatabaseIdxList)
				{
					if (databaseInfo.Devices.Count == 0)
					{
						databaseInfo.Devices.Add(measurement.DevSerialNumber);
					}
					else
					{
						var isDeviceAlreadyInList = false;
						foreach (var device in databaseInfo.Devices)
						{
							if (measurement.DevSerialNumber == device)
							{
								isDeviceAlreadyInList = true;
							}
						}
						if (!isDeviceAlreadyInList)
						{
							databaseInfo.Devices.Add(measurement.DevSerialNumber);
						}
					}
				}
			}
			else
			{
				// An empty database shows localized text instead of a count, and its device list
				// stays empty.
				var emptyText = LanguagePicker.Instance.GetValueForID("ID_NoDataSetsAvailable");
				databaseInfo.Count = emptyText;
			}

			return databaseInfo;
		}

		#endregion DatabaseInfoPanel

		#endregion Other
	}
}
