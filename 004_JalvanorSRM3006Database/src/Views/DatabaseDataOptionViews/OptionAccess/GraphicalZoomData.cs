/*
 * Connects the object model's graphical zoom state to an option view: it reports whether zoom is
 * available, formats the current zoom edges as text, and writes a requested zoom range back to the
 * model. Every member reads live through the single object model service passed to the
 * constructor, so nothing is cached between calls. On reading, CurrentDisplayRange converts Y from
 * the model's result unit to the display unit. SetGraphicalZoom applies the inverse conversion
 * before it clamps and repairs the range and calls ZoomIn or ZoomOut. LevelUnits,
 * UnitMultiplicator and DisplayLevelValue share one index order for the prefixes offered with
 * linear level units, and ZoomYminDisplayValue and ZoomYmaxDisplayValue return a value scaled to
 * match.
 */
#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.WinForms;
using Microsoft.Practices.CompositeUI.Services;

using Jalvanor.Windows.Forms.Docking;

using Jalvanor.SRM3006.ObjectModel;
using Jalvanor.SRM3006.ObjectModel.Configures;
using Jalvanor.SRM3006.ObjectModel.Services.Interfaces;

using SRM.Resource;
using SRM.Resource.Globals;

using Jalvanor.SRM3006.Database.Services;

using Jalvanor.SRM3006.Database.Views.DatabaseDataOptionViews.Interfaces;

using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.ViewOptions;
using SRMUserControls;



#endregion

namespace Jalvanor.SRM3006.Database.Views.DatabaseDataOptionViews.OptionAccess
{
    public class GraphicalZoomData : GlobalizedObject, IGraphicalZoomData
    {
        /// <summary>
        /// This is the only state. The constructor sets it once without checking it, and every
        /// member dereferences it on each access, so a null service makes the first member access
        /// throw and each result reflects the model at call time.
        /// </summary>
        Jalvanor.SRM3006.ObjectModel.Services.Interfaces.IObjectModelService _objectModelInstance = null;

        public GraphicalZoomData(Jalvanor.SRM3006.ObjectModel.Services.Interfaces.IObjectModelService aObjectModelInstance)
        {
            this._objectModelInstance = aObjectModelInstance;
        }

        #region Methods

        [GlobalizedProperty(DisplayName = "ID_GraphicalZoomTitle")]
        public Boolean Available
        {
            // The && chain short-circuits, so MeasurementFrame and ViewOptions are read only after
            // both state checks pass. While the state is undef or databaseBaseObsolete, those
            // objects are not touched.
            get
            {
                // Zoom is offered only for an initialized, current model, for non-DatasetViewFrameData frames
                // and in graphical display mode.
                return ((_objectModelInstance.ObjectModelState != ModelState.undef) &&
                   (_objectModelInstance.ObjectModelState != Jalvanor.SRM3006.ObjectModel.Services.Interfaces.ModelState.databaseBaseObsolete) &&
                   (_objectModelInstance.MeasurementFrame.MeasurementFrameDataType != MeasurementFrameDataType.DatasetViewFrameData) &&
                   (_objectModelInstance.ViewOptions.DataDisplayMode == DisplayMode.Graphical));
            }
        }

        [GlobalizedProperty(DisplayName = "ID_GraphicalZoom100Button")]
        public string Zoom100Button
        {
            // The value is always empty. Only its GlobalizedProperty display name sets it apart
            // from ZoomUndoButton, which also returns an empty string.
            get { return string.Empty; }
        }

        [GlobalizedProperty(DisplayName = "ID_GraphicalZoomUndoButton")]
        public string ZoomUndoButton
        {
            get { return string.Empty; }
        }


        public Boolean IsZoomed
        {
            get { return _objectModelInstance.ViewOptions.GraphicalZoom.IsZoomed; }
        }

        public String Mode
        {
            // Enum ToString yields the member name, for example "Spectrum". This reads the
            // measurement frame's type, whereas the X formatting below switches on
            // DisplayViewFrameInfo.Type.
            get { return _objectModelInstance.MeasurementFrame.MeasurementFrameInfo.MeasurementType.ToString(); }
        }

        public IList<IServiceInfo> ServiceInfoList
        {
            get
            {
                // Safety returns the trace collection's own list, SafetyCon builds a fresh list
                // from each service group's ServiceInfo, and every other type gets a new empty
                // list. The result is rebuilt on each access, so ZoomXmin and ZoomXmax recompute
                // it for the Count check and again for the indexer.
                switch (_objectModelInstance.MeasurementFrame.MeasurementFrameInfo.MeasurementType)
                {
                    case MeasurementType.Safety:
                        return _objectModelInstance.TraceCollectionAccessSafety.TraceCollection.ServiceInfoList;

                    case MeasurementType.SafetyCon:
                        IList<IServiceInfo> serviceInfoList = new List<IServiceInfo>();
                        // Entry i of the result comes from GroupOfServices[i], so an X value used
                        // as an index in ZoomXmin names the service of that group.
                        for (int iIndex = 0; iIndex < _objectModelInstance.TraceCollectionAccessSafetyCon.TraceCollection.TraceCollectionParamsSafetyCon.GroupOfServices.Count; iIndex++)
                        {
                            serviceInfoList.Add(_objectModelInstance.TraceCollectionAccessSafetyCon.TraceCollection.TraceCollectionParamsSafetyCon.GroupOfServices[iIndex].ServiceInfo);
                        }
                        return serviceInfoList;

                    default:
                        return new List<IServiceInfo>();
                }
            }
        }

        [GlobalizedProperty(DisplayName = "ID_GraphicalZoomXMinimum")]
        public String ZoomXmin
        {
            get
            {
                switch (_objectModelInstance.DisplayViewFrameInfo.Type)
                {
                    case MeasurementType.Safety:
                    case MeasurementType.SafetyCon:
                        // X is treated as a service index here. Convert.ToInt32 rounds a
                        // fractional value to the nearest integer with halves to even, so 2.5
                        // gives index 2 and 3.7 gives 4.
                        Int32 serviceMeasurementIndex = Convert.ToInt32(_objectModelInstance.ViewOptions.GraphicalZoom.CurrentRange.Xmin);
                        // A negative or too-large index falls back to the bare bracketed index,
                        // for example "[7]". So does any index when ServiceInfoList is empty,
                        // which happens when the measurement frame's type is neither Safety nor
                        // SafetyCon.
                        if (serviceMeasurementIndex >= 0 && serviceMeasurementIndex < ServiceInfoList.Count)
                        {
                            // Index and name are separated by three spaces, so index 3 gives "[3]
                            // " followed by ServiceInfoList[3].ServiceName.
                            return "[" + serviceMeasurementIndex.ToString() + "]" + "   " + ServiceInfoList[serviceMeasurementIndex].ServiceName;
                        }
                        else
                        {
                            return "[" + serviceMeasurementIndex.ToString() + "]";
                        }

                    // Spectrum X values go through the MHz formatter and LevelRecorder X values
                    // through the time formatter; any other type prints the raw number.
                    case MeasurementType.Spectrum:
                        return JalvanorConverter.FormatToMHz(_objectModelInstance.ViewOptions.GraphicalZoom.CurrentRange.Xmin);

                    case MeasurementType.LevelRecorder:
                        return JalvanorConverter.FormatToTime(_objectModelInstance.ViewOptions.GraphicalZoom.CurrentRange.Xmin);

                    default:
                        return _objectModelInstance.ViewOptions.GraphicalZoom.CurrentRange.Xmin.ToString();
                }
            }
        }

        [GlobalizedProperty(DisplayName = "ID_GraphicalZoomXMaximum")]
        public String ZoomXmax
        {
            get
            {
                // This mirrors ZoomXmin for the right edge, so both switches must list the same
                // measurement types to stay in step.
                switch (_objectModelInstance.DisplayViewFrameInfo.Type)
                {
                    case MeasurementType.Safety:
                    case MeasurementType.SafetyCon:
                        Int32 serviceMeasurementIndex = Convert.ToInt32(_objectModelInstance.ViewOptions.GraphicalZoom.CurrentRange.Xmax);
                        if (serviceMeasurementIndex >= 0 && serviceMeasurementIndex < ServiceInfoList.Count)
                        {
                            return "[" + serviceMeasurementIndex.ToString() + "]" + "   " + ServiceInfoList[serviceMeasurementIndex].ServiceName;
                        }
                        else
                        {
                            return "[" + serviceMeasurementIndex.ToString() + "]";
                        }

                    case MeasurementType.Spectrum:
                        return JalvanorConverter.FormatToMHz(_objectModelInstance.ViewOptions.GraphicalZoom.CurrentRange.Xmax);

                    case MeasurementType.LevelRecorder:
                        return JalvanorConverter.FormatToTime(_objectModelInstance.ViewOptions.GraphicalZoom.CurrentRange.Xmax);

                    default:
                        return _objectModelInstance.ViewOptions.GraphicalZoom.CurrentRange.Xmax.ToString();
                }
            }
        }

        [GlobalizedProperty(DisplayName = "ID_GraphicalZoomYMinimum")]
        public String ZoomYmin
        {
            get
            {
                SRMUnit resultLevelUnit = _objectModelInstance.ViewOptions.DisplayUnitLevel;
                // CurrentDisplayRange.Ymin is already converted to the display unit, which is why
                // it is formatted with DisplayUnitLevel rather than the result unit.
                return JalvanorConverter.ToLevelLongStringForZoom(this.CurrentDisplayRange.Ymin, resultLevelUnit);
            }
        }

        [GlobalizedProperty(DisplayName = "ID_GraphicalZoomYMaximum")]
        public String ZoomYmax
        {
            get
            {
                SRMUnit resultLevelUnit = _objectModelInstance.ViewOptions.DisplayUnitLevel;
                return JalvanorConverter.ToLevelLongStringForZoom(this.CurrentDisplayRange.Ymax, resultLevelUnit);
            }
        }

        public String XdisplayUnit
        {
            get
            {
                switch (_objectModelInstance.DisplayViewFrameInfo.Type)
                {
                    case MeasurementType.Spectrum:
                        return "Hz";

                    case MeasurementType.LevelRecorder:
                        return "s";

                    case MeasurementType.Safety:
                    case MeasurementType.SafetyCon:
                    // Safety and SafetyCon fall through to default, so their X axis gets no unit,
                    // in line with their index-based X labels.
                    default:
                        return "";
                }
            }
        }

        public String YdisplayUnit
        {
            get
            {
                // This uses the enum's own ToString, whereas LevelUnits builds its strings with
                // JalvanorConverter.ToString.
                return _objectModelInstance.ViewOptions.DisplayUnitLevel.ToString();
            }
        }

        public IDisplayRange CurrentDisplayRange
        {
            get
            {
                // ResultUnit von ObjectModel, DisplayUnit vom Opjektmodel aus der Basis für Bildschirmanzeige, z.B. dBµV. 
                // Im Zoom-Bereich müssen aber die Zoomwerte, z. B. fürs Zoom-Rectangle in dB verglichen mit dem FullRange-Bereich
                // darum ist eine Konvertierung nötig
                SRMUnit resultLevelUnit = _objectModelInstance.ViewOptions.ResultUnitLevel;
                SRMUnit displayLevelUnit = _objectModelInstance.ViewOptions.DisplayUnitLevel;
                float extrapolationFactorPostprocessing = _objectModelInstance.EvaluationSet.PostprocessingDescriptor.ExtrapolationFactorPostprocessing;
                IDisplayRange aDisplayRange = _objectModelInstance.ViewOptions.GraphicalZoom.CurrentRange;
                // Only Y is converted; X passes through unchanged. Each Y goes from
                // ResultUnitLevel to DisplayUnitLevel using the postprocessing extrapolation
                // factor. SetGraphicalZoom applies the inverse (reciprocal factor, units swapped),
                // so the two conversions must change together or a read-then-set round trip would
                // shift the range.
                float Ymin = JalvanorConverter.ToFloat(aDisplayRange.Ymin, extrapolationFactorPostprocessing, resultLevelUnit, displayLevelUnit);
                float Ymax = JalvanorConverter.ToFloat(aDisplayRange.Ymax, extrapolationFactorPostprocessing, resultLevelUnit, displayLevelUnit);
                // A new DisplayRange is built on every access, so changing the returned object
                // does not alter the model's zoom.
                return new DisplayRange(aDisplayRange.Xmin, aDisplayRange.Xmax, Ymin, Ymax);
            }
        }

        #region LevelUnit-Methods

        public IList<String> LevelUnits
        {
            get
            {
                IList<String> levelUnitStringList = new List<String>();
                SRMUnit levelUnit = _objectModelInstance.ViewOptions.DisplayUnitLevel;
                String levelUnitString = JalvanorConverter.ToString(levelUnit);
                // dB and percent units give a one-entry list. The five linear units give six
                // entries prefixed k, none, m, µ, n and p in that order, which is the index order
                // UnitMultiplicator expects. Any other unit gives an empty list.
                switch (levelUnit)
                {
                    case SRMUnit.dBm:
                    case SRMUnit.dBV:
                    case SRMUnit.dBmV:
                    case SRMUnit.dBµV:
                    case SRMUnit.dBV_per_m:
                    case SRMUnit.dBmV_per_m:
                    case SRMUnit.dBµV_per_m:
                    case SRMUnit.dBA_per_m:
                    case SRMUnit.dBAmpere:
                    case SRMUnit.Percent:
                        levelUnitStringList.Add(levelUnitString);
                        break;

                    case SRMUnit.V_per_m:                     //LinearLevel
                    case SRMUnit.A_per_m:
                    case SRMUnit.mW_per_m2:
                    case SRMUnit.µW_per_cm2:
                    case SRMUnit.Ampere:
                        // For a base string S the list is kS, S, mS, µS, nS, pS, so index 1 is the
                        // unprefixed unit.
                        levelUnitStringList.Add("k" + levelUnitString);
                        levelUnitStringList.Add(levelUnitString);
                        levelUnitStringList.Add("m" + levelUnitString);
                        levelUnitStringList.Add("µ" + levelUnitString);
                        levelUnitStringList.Add("n" + levelUnitString);
                        levelUnitStringList.Add("p" + levelUnitString);
                        break;
                }
                return levelUnitStringList;
            }
        }

        public float ZoomYminDisplayValue(out float aUnitMultiplicator, out IList<String> aLevelUnits, out int aUnitIndex)
        {
            // The value comes from CurrentDisplayRange, so it is already in the display unit
            // before the prefix scaling.
            float displayValue = this.CurrentDisplayRange.Ymin;
            this.DisplayLevelValue(displayValue, out aUnitMultiplicator, out aLevelUnits, out aUnitIndex);
            // The value is divided by the reported prefix factor. If ToLevelString reports a
            // multiplicator of 0.001 for a value of 0.005, the method returns 5.
            return displayValue / aUnitMultiplicator;
        }

        public float ZoomYmaxDisplayValue(out float aUnitMultiplicator, out IList<String> aLevelUnits, out int aUnitIndex)
        {
            float displayValue = this.CurrentDisplayRange.Ymax;
            this.DisplayLevelValue(displayValue, out aUnitMultiplicator, out aLevelUnits, out aUnitIndex);
            return displayValue / aUnitMultiplicator;
        }

        public float UnitMultiplicator(Int32 aIndex)
        {
            SRMUnit levelUnit = _objectModelInstance.ViewOptions.DisplayUnitLevel;
            float unitMultiplicator = 1F;
            // For linear units, index 0 to 5 maps to 1000, 1, 0.001, 1e-6, 1e-9 and 1e-12, the
            // factors of the entries LevelUnits builds; index 3 for V_per_m gives 0.000001.
            // Out-of-range indices and all non-linear units give 1.
            switch (levelUnit)
            {
                case SRMUnit.V_per_m:          //LinearLevel
                case SRMUnit.A_per_m:
                case SRMUnit.mW_per_m2:
                case SRMUnit.µW_per_cm2:
                case SRMUnit.Ampere:
                    switch (aIndex)
                    {
                        case 0:
                            unitMultiplicator = 1000F;
                            break;
                        case 1:
                            unitMultiplicator = 1F;
                            break;
                        case 2:
                            unitMultiplicator = 0.001F;
                            break;
                        case 3:
                            unitMultiplicator = 0.000001F;
                            break;
                        case 4:
                            unitMultiplicator = 0.000000001F;
                            break;
                        case 5:
                            unitMultiplicator = 0.000000000001F;
                            break;
                        default:
                            unitMultiplicator = 1F;
                            break;
                    }
                    break;

                case SRMUnit.dBm:
                case SRMUnit.dBV:
                case SRMUnit.dBmV:
                case SRMUnit.dBµV:
                case SRMUnit.dBV_per_m:
                case SRMUnit.dBmV_per_m:
                case SRMUnit.dBµV_per_m:
                case SRMUnit.dBA_per_m:
                case SRMUnit.dBAmpere:
                case SRMUnit.Percent:
                    break;

                default:
                    break;
            }
            return unitMultiplicator;
        }

        private void DisplayLevelValue(float aLevelValue,
                                       out float aUnitMultiplicator,
                                       out IList<String> aLevelUnits,
                                       out Int32 aUnitIndex)
        {

            // The three out values come from separate sources: the unit list from LevelUnits, the
            // multiplicator from ToLevelString, and the index from matching the converter's unit
            // text against that list.
            aLevelUnits = this.LevelUnits;
            String displayValueWithoutUnitString;

            SRMUnit levelUnit = _objectModelInstance.ViewOptions.DisplayUnitLevel;
            JalvanorConverter.ToLevelString(aLevelValue, levelUnit, out displayValueWithoutUnitString, out aUnitMultiplicator);
            // Appending the base unit string gives text in the same prefix-plus-base form as the
            // LevelUnits entries, so the two can be compared.
            displayValueWithoutUnitString = displayValueWithoutUnitString + JalvanorConverter.ToString(_objectModelInstance.ViewOptions.DisplayUnitLevel);
            // Each LevelUnits access builds a new list. When the text is not found, the index is
            // 0, which is the k-prefixed entry for linear units and the only entry for dB units.
            if (this.LevelUnits.Contains(displayValueWithoutUnitString))
            {
                aUnitIndex = this.LevelUnits.IndexOf(displayValueWithoutUnitString);
            }
            else
            {
                aUnitIndex = 0;
            }
        }

        #endregion LevelUnit-Methods

        /// <summary>
        /// The steps run in a fixed order. Y is converted to the result unit and both Y values are
        /// clamped at the result-unit zero. An inverted or empty Y span is repaired. X is clamped
        /// into FullRange and a crossed X span is resolved. Finally the method calls ZoomIn, or
        /// ZoomOut when the outcome equals FullRange exactly. The X clamp must come before the
        /// crossing check, or a clamped edge could cross again.
        /// </summary>
        public void SetGraphicalZoom(IDisplayRange aDisplayRange)
        {
            // in Display- und ObjectModel-Range aufspalten
            double Xmin = aDisplayRange.Xmin;
            double Xmax = aDisplayRange.Xmax;

            // Ymin und Ymax aus dem Zoomrange ist in aktueller DisplayUnit, muss aber in ResultUnit gebracht werden, weil ObjectModel mit der immer arbeitet
            SRMUnit resultLevelUnit = _objectModelInstance.ViewOptions.ResultUnitLevel;
            SRMUnit displayLevelUnit = _objectModelInstance.ViewOptions.DisplayUnitLevel;
            // This is the reciprocal of the factor CurrentDisplayRange uses, and the units are
            // swapped below, so Y values read from CurrentDisplayRange map back to their stored
            // values.
            float extrapolationFactorPostprocessing = 1F / _objectModelInstance.EvaluationSet.PostprocessingDescriptor.ExtrapolationFactorPostprocessing;   // wir sind hier im Absoulutwert-bereich, nicht im Log-Bereich
            float Ymin = JalvanorConverter.ToFloat(aDisplayRange.Ymin, extrapolationFactorPostprocessing, displayLevelUnit, resultLevelUnit);
            float Ymax = JalvanorConverter.ToFloat(aDisplayRange.Ymax, extrapolationFactorPostprocessing, displayLevelUnit, resultLevelUnit);

            // The current range is captured before any change, so the Y repair steps can tell
            // which edge the caller moved.
            IDisplayRange currentDisplayRange = _objectModelInstance.ViewOptions.GraphicalZoom.CurrentRange;
            // The lower bound is 0 A/m converted to the result unit with factor 1. Y values below
            // it are raised to it before the span checks.
            float ZERO = JalvanorConverter.ToFloat(0, 1, SRMUnit.A_per_m, resultLevelUnit);
            if (Ymin < ZERO)
            {
                Ymin = ZERO;
            }
            if (Ymax < ZERO)
            {
                Ymax = ZERO;
            }
            // wenn der neue min-Wert größer-gleich dem alten max-Wert, so den neuen max-Wert, wenn der neue max-Wert kleinergleich dem alten min-Wert so den neuen min-Wert
            if ((Ymin != currentDisplayRange.Ymin) && Ymin >= Ymax)     // min oder max aus zoomRepresentation ist unterschiedlich zu der aktuellen min/max von filterrepresentation
            {
                // When Ymin has moved to or above Ymax, Ymax is pushed up rather than the range
                // being rejected. For a log result unit, Ymin 0.5 gives Ymax 50.
                if (JalvanorConverter.IsLog(_objectModelInstance.ViewOptions.ResultUnitLevel))
                {
                    Ymax = Ymin * 100;              // 100mal Faktor = 40 dB
                }
                else
                {
                    // Linear result unit: 100 is added, so Ymin 2 gives Ymax 102, both in the
                    // result unit.
                    Ymax = Ymin + 100;              // 100mal Faktor = 40 dB
                }
            }
            // This runs after the Ymin repair and after the ZERO clamp, and it pulls Ymin down
            // when Ymax has moved to or below it. Ymax 50 gives Ymin 0.5 for a log result unit or
            // -50 for a linear one, and -50 is not raised to ZERO again.
            if ((Ymax != currentDisplayRange.Ymax) && Ymax <= Ymin)    // min oder max aus zoomRepresentation ist unterschiedlich zu der aktuellen min/max von filterrepresentation
            {
                if (JalvanorConverter.IsLog(_objectModelInstance.ViewOptions.ResultUnitLevel))
                {
                    Ymin = Ymax / 100;              // 100mal Faktor = 40 dB
                }
                else
                {
                    Ymin = Ymax - 100;              // 100mal Faktor = 40 dB
                }
            }
            // und genau den Fall wie die CE_Adapter_RBW.exe macht : zwirschen 0.0 und 0.0, kommt er hier rein
            if (Ymin == Ymax)
            {
                // This branch is reached when both edges are equal, for example when both were
                // clamped to the same ZERO value. Ymax is then recomputed from Ymin by a further
                // ToFloat call from the display unit to the result unit with factor 1.
                if (JalvanorConverter.IsLog(_objectModelInstance.ViewOptions.ResultUnitLevel))
                {
                    Ymax = JalvanorConverter.ToFloat(Ymin * 100, 1, displayLevelUnit, resultLevelUnit);              // 100mal Faktor = 40 dB
                }
                else
                {
                    Ymax = JalvanorConverter.ToFloat(Ymin + 100, 1, displayLevelUnit, resultLevelUnit);              // 100mal Faktor = 40 dB
                }
            }

            // Ymin, Ymax sind entweder auf min-max-Maximalbegrenzung beschränkt oder werden auf Grenzüberschreitungen überprüft 
            IDisplayRange fullDisplayRange = _objectModelInstance.ViewOptions.GraphicalZoom.FullRange;    // hier die Begrenzung der Xmin und Xmax
            // Each edge is clamped independently into [FullRange.Xmin, FullRange.Xmax]. With a
            // full range of 0..100, Xmin -5 becomes 0 and Xmax 130 becomes 100.
            if (Xmin < fullDisplayRange.Xmin)
            {
                Xmin = fullDisplayRange.Xmin;
            }
            if (Xmin > fullDisplayRange.Xmax)
            {
                Xmin = fullDisplayRange.Xmax;
            }
            if (Xmax < fullDisplayRange.Xmin)
            {
                Xmax = fullDisplayRange.Xmin;
            }
            if (Xmax > fullDisplayRange.Xmax)
            {
                Xmax = fullDisplayRange.Xmax;
            }

            // wenn der min-Wert gleich dem max-Wert ist, betrachte ich den min-Wert als "Left"-Änderung, also mache ich den max-Wert = min-Wert
            // wenn der max-Wert kleiner als dem min-Wert ist, betrachte ich den max-Wert als "Right"-Änderung, also mache ich den min-Wert = max-Wert
            if (Xmin >= Xmax)
            {
                // The edge that equals the current zoom's Xmin counts as unchanged, so the other
                // edge wins. With a current range of 10..50, a request for 10..5 becomes 5..5,
                // while 60..50 becomes 60..60. A zero-width X span is let through.
                if (Xmin == _objectModelInstance.ViewOptions.GraphicalZoom.CurrentRange.Xmin)
                {
                    Xmin = Xmax;
                }
                else
                {
                    Xmax = Xmin;
                }
            }

            // ist es kein Zoom-Out :
            IDisplayRange fullRange = _objectModelInstance.ViewOptions.GraphicalZoom.FullRange;
            // All four values are compared exactly with FullRange. Any difference, including one
            // left by the Y unit round trip, leads to a zoom in rather than a reset.
            if (Xmin != fullRange.Xmin || Xmax != fullRange.Xmax || Ymin != fullRange.Ymin || Ymax != fullRange.Ymax)
            {
                _objectModelInstance.ViewOptions.GraphicalZoom.ZoomIn(new DisplayRange(Xmin, Xmax, Ymin, Ymax));
            }
            else
            {
                // Only a request that matches FullRange in every coordinate resets the zoom
                // through ZoomOut instead of storing a range.
                _objectModelInstance.ViewOptions.GraphicalZoom.ZoomOut();
            }
        }

        #endregion Methods

    }
}
