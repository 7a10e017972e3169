using System;
using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Descriptors;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.Database.Services;
using SRMUserControls;
using Jalvanor.SRM3006.Database.Views.DatabaseEvaluationViews.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Services.Interfaces;
namespace Jalvanor.SRM3006.Database.Views.DatabaseEvaluationViews.EvaluationAccess
{
    /// <summary>
    /// accessing the peaktabledata
    /// </summary>
    public class PeakTableData : GlobalizedObject, IPeakTableData
    {
        #region private members

        IPeakTableDescriptorModel _peakTableDescriptor;
        SRMUnit _displayUnitLevel;
        SRMUnit _resultUnitLevel;
        float _extrapolationFactor;
        Dictionary<TraceTypes, ITraceAttributesModel> _traceAttributes;
        IObjectModelService _objectModelInstance;

        #endregion

        /// <summary>
        /// init the class
        /// </summary>
        /// <param name="aObjectModelInstance"></param>
        public PeakTableData(IObjectModelService aObjectModelInstance)
        {
            // These values are read once, so later changes to the view options or the factor are
            // not seen here. LevelUnits and UnitMultiplicator read the display unit anew each
            // time.
            _peakTableDescriptor = aObjectModelInstance.EvaluationSet.PeakTableDescriptor;
            _displayUnitLevel = aObjectModelInstance.ViewOptions.DisplayUnitLevel;
            _resultUnitLevel = aObjectModelInstance.ViewOptions.ResultUnitLevel;
            _extrapolationFactor = aObjectModelInstance.EvaluationSet.PostprocessingDescriptor.ExtrapolationFactorPostprocessing;
            _traceAttributes = aObjectModelInstance.ViewOptions.TraceAttributes;
            _objectModelInstance = aObjectModelInstance;
        }

        #region public members

        /// <summary>
        /// the panel title;
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_PeakTableTitleText")]
        public string ExpandablePanelTitle
        {
            get
            {
                // Empty on purpose. The visible title comes from the globalized display name.
                return "";
            }
        }

        /// <summary>
        /// gets the the TraceType
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_PeakTableTraceType")]
        public TraceTypes TraceType
        {
            get
            {
                return _peakTableDescriptor.TraceType;
            }
        }

        /// <summary>
        /// gets the the Trace List
        /// </summary>
        public IList<TraceTypes> TraceList
        {
            get
            {
                return _peakTableDescriptor.TraceList;
            }
        }

        /// <summary>
        /// gets the maximum number of peaks
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_PeakTableMaxNumberOfPeaks")]
        public int MaxNumberOfPeaks
        {
            get
            {
                return _peakTableDescriptor.MaxNumberOfPeaks;
            }
        }

        /// <summary>
        /// is the threshold used?
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_PeakTableIsOnThreshold")]
        public bool IsOnThreshold
        {
            get
            {
                return _peakTableDescriptor.IsOnThreshold;
            }
        }

        /// <summary>
        /// gets the peak threshold for the peak table
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_PeakTablePreakThreshold")]
        public double PreakThreshold
        {
            get
            {
                // NaN means no threshold is set. It is passed on unchanged instead of being
                // converted.
                if (double.IsNaN(_peakTableDescriptor.PeakThreshold))
                    return double.NaN;
                // The stored value is in the result unit without extrapolation. This applies the
                // factor and converts it to the display unit.
                return JalvanorConverter.ToFloat((float)_peakTableDescriptor.PeakThreshold, _extrapolationFactor, _resultUnitLevel, _displayUnitLevel);
            }
        }

        /// <summary>
        /// gets the peak threshold for the peak table
        /// </summary>
        public string PreakThresholdAsString
        {
            get
            {
                // No threshold gives an empty string rather than a formatted NaN.
                if (double.IsNaN(_peakTableDescriptor.PeakThreshold))
                    return String.Empty;
                return JalvanorConverter.ToLevelString((float)PreakThreshold, LevelUnit);
            }
        }

        /// <summary>
        /// Determine if peak table descriptor is available
        /// </summary>
        public bool Available
        {
            get
            {
                return null != _peakTableDescriptor;
            }
        }

        /// <summary>
        /// the level unit used for display
        /// </summary>
        public SRMUnit LevelUnit
        {
            get
            {
                return _displayUnitLevel;
            }
        }

        /// <summary>
        /// true, if the level type is e.g. dBµV, not W or V/m and so on (Logarithmic data)
        /// </summary>
        public bool NegativeLevelAllowed
        {
            get
            {
                // True only when the result unit is not logarithmic.
                return !JalvanorConverter.IsLog(_resultUnitLevel);
            }
        }

        /// <summary>
        /// sets the peak table data
        /// </summary>
        /// <param name="aPeakTableDescriptor"></param>
        public void SetPeakTableData(IPeakTableDescriptorModel aPeakTableDescriptor)
        {
            // The inverse of PreakThreshold: divides by the factor and converts from the display
            // unit back to the result unit. A factor of zero would make 1/0 infinite.
            _peakTableDescriptor.SetValues(aPeakTableDescriptor.TraceList, aPeakTableDescriptor.TraceType, aPeakTableDescriptor.MaxNumberOfPeaks, aPeakTableDescriptor.IsOnThreshold, JalvanorConverter.ToFloat((float)aPeakTableDescriptor.PeakThreshold, 1.0F/_extrapolationFactor, _displayUnitLevel, _resultUnitLevel));
        }

        /// <summary>
        /// is the trace visible in the diagram view
        /// </summary>
        /// <param name="aTrace"></param>
        /// <returns></returns>
        public bool IsTraceVisible(TraceTypes aTrace)
        {
            // Throws KeyNotFoundException if the trace has no attributes entry.
            return _traceAttributes[aTrace].Visible;
        }

        /// <summary>
        /// get the units: depending on the given measurement unit we look up the units - in case of logarithmic units e.g. these are cB, B,...
        /// </summary>
        public IList<string> LevelUnits
        {
            get
            {
                IList<string> unitList = new List<string>();
                SRMUnit actualLevelUnitEnum = _objectModelInstance.ViewOptions.DisplayUnitLevel;
                string actualLevelUnitString = JalvanorConverter.ToString(actualLevelUnitEnum);
                // Units not listed here give an empty list.
                switch (actualLevelUnitEnum)
                {
                    case SRMUnit.dBV:
                    case SRMUnit.dBmV:
                    case SRMUnit.dBAmpere:
                    case SRMUnit.dBµV:
                    case SRMUnit.dBV_per_m:
                    case SRMUnit.dBmV_per_m:
                    case SRMUnit.dBA_per_m:
                    case SRMUnit.dBm:
                    case SRMUnit.dBµV_per_m:
                    case SRMUnit.Percent:
                        unitList.Add(actualLevelUnitString);
                        break;
                    case SRMUnit.V_per_m:
                    case SRMUnit.A_per_m:
                    case SRMUnit.mW_per_m2:
                    case SRMUnit.Ampere:
                    case SRMUnit.µW_per_cm2:
                        // The order k, base, m, µ, n, p must match the indexes 0 to 5 in
                        // UnitMultiplicator.
                        unitList.Add("k" + actualLevelUnitString);
                        unitList.Add(actualLevelUnitString);
                        unitList.Add("m" + actualLevelUnitString);
                        unitList.Add("µ" + actualLevelUnitString);
                        unitList.Add("n" + actualLevelUnitString);
                        unitList.Add("p" + actualLevelUnitString);
                        break;
                }
                return unitList;
            }
        }

        /// <summary>
        /// get the multiplicator for a unit --> e.g. for Watt 1000 for k, 1 for W, 0.001 for m and so on
        /// </summary>
        /// <param name="aIndex"></param>        
        /// <returns></returns>
        public float UnitMultiplicator(int aIndex)
        {
            SRMUnit actualLevelUnitEnum = _objectModelInstance.ViewOptions.DisplayUnitLevel;
            float multiplicator = 1.0F;
            switch (actualLevelUnitEnum)
            {
                case SRMUnit.V_per_m:
                case SRMUnit.A_per_m:
                case SRMUnit.mW_per_m2:
                case SRMUnit.Ampere:
                case SRMUnit.µW_per_cm2:
                    // The index is a position in the LevelUnits list. For example, index 3 (µ)
                    // gives 0.000001. Other units and unknown indexes give 1.
                    switch (aIndex)
                    {
                        case 0: multiplicator = 1000.0F; break;
                        case 1: multiplicator = 1.0F; break;
                        case 2: multiplicator = 0.001F; break;
                        case 3: multiplicator = 0.000001F; break;
                        case 4: multiplicator = 0.000000001F; break;
                        case 5: multiplicator = 0.000000000001F; break;
                        default: multiplicator = 1.0F; break;
                    }
                    break;
            }
            return multiplicator;
        }

        #endregion
    }
}
