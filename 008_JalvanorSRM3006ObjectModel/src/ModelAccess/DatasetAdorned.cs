using System;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess
{
    /// <summary>
    /// A dataset's store together with its adornments (evaluation and view options).
    /// </summary>
    [Serializable]
    public class DatasetAdorned : IDatasetAdorned
    {
        private IDatabaseBase _database;
        private IEvaluationSetModel _evaluationSetModel;
        private IViewOptionsModel _viewOptionsModel;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aDatabase">store holding the dataset</param>
        /// <param name="aEvaluationSetModel">evaluation settings</param>
        /// <param name="aViewOptionsModel">view options</param>
        public DatasetAdorned(IDatabaseBase aDatabase, IEvaluationSetModel aEvaluationSetModel, IViewOptionsModel aViewOptionsModel)
        {
            _database = aDatabase;
            _evaluationSetModel = aEvaluationSetModel;
            _viewOptionsModel = aViewOptionsModel;
        }

        /// <summary>
        /// Store holding the dataset
        /// </summary>
        public IDatabaseBase Database
        {
            get { return _database; }
            set { _database = value; }
        }

        /// <summary>
        /// Evaluation settings
        /// </summary>
        public IEvaluationSetModel EvaluationSetModel
        {
            get { return _evaluationSetModel; }
            set { _evaluationSetModel = value; }
        }

        /// <summary>
        /// View options
        /// </summary>
        public IViewOptionsModel ViewOptionsModel
        {
            get { return _viewOptionsModel; }
            set { _viewOptionsModel = value; }
        }
    }
}
