using System.Collections.Generic;

using DevComponents.AdvTree;

using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Screenshots.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Model;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Persistency;
using Jalvanor.SRM3006.ObjectModel.Model.Persistency.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Services.ModelCopyPasteDragDrop.ModelCopyPasteErsatzViews.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Services.ModelCopyPasteDragDrop
{
    /// <summary>
    /// The copy buffer of the lists. A copy is InitCopy (the source), Add for each copied node
    /// (a row of a database or a measurement of the device memory) and EndCopy, which makes it the
    /// buffer. OnDatabaseCopyDescriptorSet tells whenever the buffer changes whether it holds
    /// something to paste.
    /// </summary>
    public class CopyPasteHandler
    {
        #region fields

        private DatabaseCopyDescriptor _copyDescriptor = new DatabaseCopyDescriptor();
        private DatabaseCopyDescriptor _copyDescriptorNew;
        private OnDatabaseCopyDescriptorSetHandler _onDatabaseCopyDescriptorSet;

        #endregion fields

        #region copy

        /// <summary>
        /// Starts a copy from the given source
        /// </summary>
        public void InitCopy(DatabaseType aType, string aSourceDescription)
        {
            _copyDescriptorNew = new DatabaseCopyDescriptor();
            _copyDescriptorNew.Init(aType, aSourceDescription);
        }

        /// <summary>
        /// Adds the measurement of a node to the copy
        /// </summary>
        public void Add(Node aNode)
        {
            if (_copyDescriptorNew == null)
            {
                InitCopy(DatabaseType.NotAvailable, null);
            }
            _copyDescriptorNew.Add(aNode);
        }

        /// <summary>
        /// Makes the copy the buffer
        /// </summary>
        public void EndCopy()
        {
            _copyDescriptor = _copyDescriptorNew ?? new DatabaseCopyDescriptor();
            _copyDescriptorNew = null;
            notifyDatabaseCopyDescriptorSet();
        }

        /// <summary>
        /// Re-targets the buffer to the given kind of source, see Copy(DatabaseType, string,
        /// IDatabaseIdx, List).
        /// </summary>
        public void Copy(DatabaseType aType)
        {
            Copy(aType, null, null, null);
        }

        /// <summary>
        /// NotAvailable empties the buffer. Any other kind writes the measurements given (null:
        /// those of the buffer) with their raw data from their source (null: the buffer's source)
        /// into the per-user paste database, which then is the buffer's source; so the buffer
        /// still holds them when its source is changed or gone (its measurements deleted, the
        /// device memory read again).
        /// </summary>
        public void Copy(DatabaseType aType, string aSourceDescription, IDatabaseIdx aDatabaseIdx, List<IMeasurementNewAlritra> aMeasurementNewAlritraIdx)
        {
            if (aType == DatabaseType.NotAvailable)
            {
                _copyDescriptor = new DatabaseCopyDescriptor();
                notifyDatabaseCopyDescriptorSet();
                return;
            }

            string sourceDescription = aSourceDescription ?? _copyDescriptor.SourceDescription;
            IDatabaseIdx databaseIdx = aDatabaseIdx ?? _copyDescriptor.DatabaseIdx;
            List<IMeasurementNewAlritra> measurementNewAlritraIdx = aMeasurementNewAlritraIdx ?? _copyDescriptor.MeasurementNewAlritraIdx;

            IDatabaseBase databaseBaseSrc;
            List<IDatabaseIdxRow> databaseIdxRowsSrc = new List<IDatabaseIdxRow>();
            if (measurementNewAlritraIdx.Count != 0)
            {
                databaseBaseSrc = new DatabaseBase(DatabaseType.DeviceMemory);
                foreach (IMeasurementNewAlritra measurementNewAlritra in measurementNewAlritraIdx)
                {
                    IMeasurementFrame measurementFrame = measurementNewAlritra is IMeasurementNewScreenshotAlritra
                        ? new MeasurementFrame((IMeasurementNewScreenshotAlritra)measurementNewAlritra, 0, true)
                        : new MeasurementFrame(measurementNewAlritra, 0, true);
                    databaseIdxRowsSrc.Add(new DatabaseIdxRow(measurementFrame));
                }
            }
            else
            {
                databaseBaseSrc = new DatabaseBase(DatabaseType.DbPaste);
                databaseIdxRowsSrc.AddRange(databaseIdx.DatabaseIdxList);
            }

            PersistencyManager persistencyManager = new PersistencyManager();
            string databaseIdxFilename = persistencyManager.getUserTmpIdxFilename(DatasetOutputProcess.DatabasePaste, Defaults.DefaultDbFileNameWithExtension);
            IDatabaseIdx databaseIdxDst = databaseIdx;
            if (measurementNewAlritraIdx.Count != 0 || sourceDescription != databaseIdxFilename)
            {
                databaseIdxDst = persistencyManager.copyMeasurements(databaseBaseSrc, sourceDescription, databaseIdxRowsSrc, databaseIdxFilename);
            }

            DatabaseCopyDescriptor copyDescriptor = new DatabaseCopyDescriptor();
            copyDescriptor.Init(aType, databaseIdxFilename);
            foreach (IDatabaseIdxRow databaseIdxRow in databaseIdxDst.DatabaseIdxList)
            {
                if (databaseIdxRow.DatasetIdAsDatasetId.SubIndex == 0)
                {
                    copyDescriptor.Add(databaseIdxRow);
                }
            }
            _copyDescriptor = copyDescriptor;
            notifyDatabaseCopyDescriptorSet();
        }

        #endregion copy

        #region properties

        public IDatabaseCopyDescriptor CopyDescriptor
        {
            get { return _copyDescriptor; }
        }

        /// <summary>
        /// The kind of source of the buffer
        /// </summary>
        public DatabaseType SourceType
        {
            get { return _copyDescriptor.Type; }
        }

        public OnDatabaseCopyDescriptorSetHandler OnDatabaseCopyDescriptorSet
        {
            set { _onDatabaseCopyDescriptorSet = value; }
        }

        #endregion properties

        #region helpers

        private void notifyDatabaseCopyDescriptorSet()
        {
            if (_onDatabaseCopyDescriptorSet != null)
            {
                _onDatabaseCopyDescriptorSet(_copyDescriptor.IsAvailable);
            }
        }

        #endregion helpers
    }
}
