using System;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    /// <summary>
    /// A store of datasets (database, device memory, import, paste): its measurement datasets and
    /// its screenshots, each keyed by dataset header.
    /// </summary>
    [Serializable]
    public class DatabaseBase : IDatabaseBase
    {
        #region fields

        private readonly DatabaseType _databaseType;
        private readonly ISubMeasurements _subMeasurements;
        private readonly IScreenshots _screenshots;

        #endregion fields

        #region constructors

        /// <summary>
        /// Constructor of an empty store
        /// </summary>
        /// <param name="aDatabaseType">kind of the store</param>
        public DatabaseBase(DatabaseType aDatabaseType)
        {
            _databaseType = aDatabaseType;
            _subMeasurements = new SubMeasurements(new DatasetHeader());
            _screenshots = new Screenshots(new DatasetHeader());
        }

        #endregion constructors

        #region properties

        /// <summary>
        /// Screenshots of the store
        /// </summary>
        public IScreenshots Screenshots
        {
            get { return _screenshots; }
        }

        /// <summary>
        /// Measurement datasets of the store
        /// </summary>
        public ISubMeasurements SubMeasurements
        {
            get { return _subMeasurements; }
        }

        /// <summary>
        /// Kind of the store
        /// </summary>
        public DatabaseType DatabaseType
        {
            get { return _databaseType; }
        }

        #endregion properties
    }
}
