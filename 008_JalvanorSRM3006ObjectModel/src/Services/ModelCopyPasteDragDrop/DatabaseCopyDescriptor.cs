using System.Collections.Generic;

using DevComponents.AdvTree;

using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Persistency;
using Jalvanor.SRM3006.ObjectModel.Model.Persistency.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Services.ModelCopyPasteDragDrop.ModelCopyPasteErsatzViews.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Services.ModelCopyPasteDragDrop
{
    /// <summary>
    /// What was copied, dragged or chosen for a restore: the kind and name of the source, the rows
    /// of the measurements from a database and the measurements from the device memory. Each
    /// measurement is held once.
    /// </summary>
    public class DatabaseCopyDescriptor : IDatabaseCopyDescriptor
    {
        #region fields

        private DatabaseType _type;
        private string _sourceDescription;
        private IDatabaseIdx _databaseIdx;
        private List<IMeasurementNewAlritra> _measurementNewAlritraIdx;

        #endregion fields

        #region constructors

        public DatabaseCopyDescriptor()
        {
            Init(DatabaseType.NotAvailable, null);
        }

        #endregion constructors

        #region functions

        /// <summary>
        /// Empties the descriptor and sets its source
        /// </summary>
        public void Init(DatabaseType aType, string aSourceDescription)
        {
            _type = aType;
            _sourceDescription = aSourceDescription;
            _databaseIdx = new DatabaseIdx(new VersionId(1, 1, 0));
            _measurementNewAlritraIdx = new List<IMeasurementNewAlritra>();
        }

        /// <summary>
        /// Adds the row of a measurement of a database
        /// </summary>
        public void Add(IDatabaseIdxRow aDatabaseIdxRow)
        {
            if (!_databaseIdx.DatabaseIdxList.Contains(aDatabaseIdxRow))
            {
                _databaseIdx.add(aDatabaseIdxRow);
            }
        }

        /// <summary>
        /// Adds a measurement of the device memory
        /// </summary>
        public void Add(IMeasurementNewAlritra aMeasurementNewAlritra)
        {
            if (!_measurementNewAlritraIdx.Contains(aMeasurementNewAlritra))
            {
                _measurementNewAlritraIdx.Add(aMeasurementNewAlritra);
            }
        }

        /// <summary>
        /// Adds the measurement of a node of a list: the row of a database or the measurement of
        /// the device memory it is tagged with
        /// </summary>
        public void Add(Node aNode)
        {
            if (aNode.Tag is IDatabaseIdxRow)
            {
                Add((IDatabaseIdxRow)aNode.Tag);
            }
            else if (aNode.Tag is IMeasurementNewAlritra)
            {
                Add((IMeasurementNewAlritra)aNode.Tag);
            }
        }

        #endregion functions

        #region properties

        public DatabaseType Type
        {
            get { return _type; }
        }

        public string SourceDescription
        {
            get { return _sourceDescription; }
        }

        public IDatabaseIdx DatabaseIdx
        {
            get { return _databaseIdx; }
        }

        public List<IMeasurementNewAlritra> MeasurementNewAlritraIdx
        {
            get { return _measurementNewAlritraIdx; }
        }

        /// <summary>
        /// True when the descriptor holds a measurement
        /// </summary>
        internal bool IsAvailable
        {
            get { return _type != DatabaseType.NotAvailable && (_databaseIdx.DatabaseIdxList.Count != 0 || _measurementNewAlritraIdx.Count != 0); }
        }

        #endregion properties
    }
}
