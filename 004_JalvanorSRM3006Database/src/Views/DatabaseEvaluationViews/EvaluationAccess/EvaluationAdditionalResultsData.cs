/*
 * Presents the object model's additional-result evaluation settings as read-only properties for an
 * evaluation view. Every property reads through the object model service on each access, so values
 * follow the current evaluation set and view options with nothing cached here. TraceList builds
 * the trace choices from visible trace attributes, and Available decides whether the additional
 * result is offered at all.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Jalvanor.SRM3006.Database.Views.DatabaseEvaluationViews.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Services.Interfaces;
using SRMUserControls;
using Jalvanor.Infrastructure.Interface;
using Jalvanor.SRM3006.Infrastructure.Library.Config;
using Jalvanor.SRM3006.Model_V1;

namespace Jalvanor.SRM3006.Database.Views.DatabaseEvaluationViews.EvaluationAccess
{
    internal class EvaluationAdditionalResultsData : GlobalizedObject, IEvaluationAdditionalResultsData
    {
        /// <summary>
        /// Holds the ObjectModel for realtime DB Access
        /// </summary>
        private IObjectModelService _objectModelInstance;

        public EvaluationAdditionalResultsData(IObjectModelService aObjectModelInstance)
        {
            _objectModelInstance = aObjectModelInstance;
        }

        [GlobalizedProperty(
            DisplayName = "ID_AdditionalResultsName"
            )
        ]
        public AdditionalResult AdditionalResult
        {
            get { return _objectModelInstance.EvaluationSet.AdditionalResultSet.AdditionalResult; }
        }

        [GlobalizedProperty(
            DisplayName = "ID_AdditionalResultsOnOff"
            )
        ]
        public bool IsOn
        {
            get { return _objectModelInstance.EvaluationSet.AdditionalResultSet.IsOn; }
        }

        [GlobalizedProperty(
            DisplayName = "ID_AdditionalResultsTraceType"
            )
        ]
        public IList<TraceTypes> TraceList
        {
            get
            {
                // A new list is built on every read.
                IList<TraceTypes> traceTypeList = new List<TraceTypes>();

                Dictionary<TraceTypes, ITraceAttributesModel> dic = _objectModelInstance.ViewOptions.TraceAttributes;
                // Lists traces in dictionary key order. The Std trace is never offered, and
                // hidden traces are skipped. If no trace is visible, the list is empty.
                foreach (TraceTypes type in dic.Keys)
                {
                    if (type != TraceTypes.Std && dic[type].Visible)
                    {
                        traceTypeList.Add(type);
                    }
                }
                return traceTypeList;
            }
        }

        /// <summary>
        /// Read straight from the evaluation set and not checked against TraceList, so it can name
        /// a trace the list omits.
        /// </summary>
        public TraceTypes SelectedTraceType
        {
            get { return _objectModelInstance.EvaluationSet.AdditionalResultSet.TraceType; }
        }

        /// <summary>
        /// Example: with a dataset loaded, UmtsRatio in graphical mode gives false, and in any
        /// other mode it gives true. Off gives false whatever the mode.
        /// </summary>
        public bool Available
        {
            get
            {
                // Nothing is available unless a dataset is loaded or a display frame is
                // loaded.
                if (_objectModelInstance.ObjectModelState != ModelState.datasetLoaded && _objectModelInstance.DisplayViewFrameInfo == null) return false;
                // The UMTS ratio result is not offered while data is shown as a
                // chart.
                if (_objectModelInstance.EvaluationSet.AdditionalResultSet.AdditionalResult == ObjectModel.ModelAdornments.Interfaces.AdditionalResult.UmtsRatio && _objectModelInstance.ViewOptions.DataDisplayMode == ObjectModel.ModelAdornments.Interfaces.DisplayMode.Graphical) return false;

                // Once the earlier checks pass, any result other than Off is available.
                if (_objectModelInstance.EvaluationSet.AdditionalResultSet.AdditionalResult != ObjectModel.ModelAdornments.Interfaces.AdditionalResult.Off) return true;
                else return false;
            }
        }
    }
}
