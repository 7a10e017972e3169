/*
 * Builds everything a generic register table shows for one measurement dataset: the rows, the
 * column order, which columns are visible, the column headers and a few caption texts. The
 * constructor fixes the column order once, from the measurement frame's type. For Lte, LteTDD and
 * N5G frames there is one column per trace; other frames get a fixed layout. DisplayTable rebuilds
 * the row list on every read, choosing by the dataset header's measurement type, and keeps that
 * list so UpdateTable can later re-pick the signal type of its last row from trace visibility.
 * Spectrum rows are peaks found on one trace by quadratic interpolation, each filled with the
 * other traces' values at the peak. ColumnsAttributes and ColumnsHeaders read, for Lte, LteTDD and
 * N5G, the trace-access objects that the constructor or DisplayTable set.
 */
using System.Collections.Generic;
using System;

using Jalvanor.SRM3006.Database.Views.RegistersView.GenericTable.Interfaces;
using Jalvanor.SRM3006.Database.Services;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Evaluation;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.Database.Views.RegistersView.GenericTable.DataAccess
{
    //
    // The returned data
    //
    public class GenericTableData : SRMUserControls.GlobalizedObject, IGenericTableData
    {
        /// <summary>
        /// Source of every value this class reports; it is set once by the constructor, and each
        /// property reads it again on every call.
        /// </summary>
        private IDatasetComplete            _datasetComplete            = null;

        /// <summary>
        /// Rebuilt for Safety datasets on each DisplayTable read, and set back to null at the start
        /// of every read.
        /// </summary>
        private ITraceCollectionAccessSafety                _traceCollectionAccessSafety = null;
        private ITraceCollectionAccessSafetyCon             _traceCollectionAccessSafetyCon = null;
        /// <summary>
        /// Set only by PeakTableFull. EvalQuadraticInterpolated reads it, so it must be filled
        /// before any peak row is evaluated.
        /// </summary>
        private TraceCollectionAccessSpectrum               _traceCollectionAccessSpectrum = null;
        private ITraceCollectionAccessUmts                  _traceCollectionAccessUmts = null;
        /// <summary>
        /// Set by the constructor for Lte and LteTDD spectrum frames and refreshed by DisplayTable.
        /// ColumnsAttributes and ColumnsHeaders walk its traces, so those Lte branches depend on
        /// one of those two having run.
        /// </summary>
        private ITraceCollectionAccessLte                   _traceCollectionAccessLte = null;
        /// <summary>
        /// Same role as the Lte field, but for N5G datasets: it is set by the constructor or by
        /// DisplayTable, and read by ColumnsAttributes and ColumnsHeaders.
        /// </summary>
        private ITraceCollectionAccessN5G                   _traceCollectionAccessN5G = null;
        /// <summary>
        /// Last list returned by DisplayTable. UpdateTable and the Analog-row helpers change the
        /// last row of this same list in place.
        /// </summary>
        private IList<IDisplayTableRow>                     _consumerCollectionTableAsList = null;
        /// <summary>
        /// Column keys in display order. They are fixed at construction and returned unchanged by
        /// ColumnOrder.
        /// </summary>
        private string[]                                    _columnOrder = null;
        /// <summary>
        /// ColumnsAttributes refills it on each read with the keys of Lte, LteTDD and N5G trace
        /// columns whose trace is hidden.
        /// </summary>
        private IList<string>                               _columnsDisabled = null;

        //
        // Constructor
        //
        public GenericTableData(IDatasetComplete aDatasetComplete)
        {
            // Picks the column layout from the measurement frame, not from the dataset header that
            // DisplayTable uses. An Lte frame whose data type is not DatasetMeasurementAndSpectrum
            // therefore falls through to the 14-column default.
            _datasetComplete = aDatasetComplete;
            if (_datasetComplete.MeasurementFrame.MeasurementFrameDataType == MeasurementFrameDataType.DatasetMeasurementAndSpectrum &&
                _datasetComplete.MeasurementFrame.MeasurementFrameInfo.MeasurementType == MeasurementType.Lte)
            {
                _traceCollectionAccessLte = new TraceCollectionAccessLte(((ISubMeasurementLte)_datasetComplete.Dataset).TraceCollectionLte);
                // Three fixed columns plus one per trace. For example, four traces give seven
                // entries, with the trace columns at positions 3 to 6 in trace-collection order.
                _columnOrder = new string[(3 + _traceCollectionAccessLte.TraceCollection.Count)];
                _columnOrder[0] = "Index";
                _columnOrder[1] = "Identifier";
                _columnOrder[2] = "NoOfAntFormatted";
                int i = 3;
                foreach (ITraceLte traceLte in _traceCollectionAccessLte.TraceCollection)
                {
                    // Trace column keys are the trace type name plus "Formatted", the same key
                    // form that ColumnsAttributes and ColumnsHeaders build, so the three stay
                    // aligned.
                    _columnOrder[i] = traceLte.TraceParams.Tracetype + "Formatted";
                    i++;
                }
            }
            else if (
                (_datasetComplete.MeasurementFrame.MeasurementFrameDataType == MeasurementFrameDataType.DatasetMeasurementAndSpectrum) &&
                (_datasetComplete.MeasurementFrame.MeasurementFrameInfo.MeasurementType == MeasurementType.LteTDD))
            {
                // Same layout as the Lte branch, but the dataset is cast to the LteTDD
                // sub-measurement to reach its LTE trace collection.
                _traceCollectionAccessLte = new TraceCollectionAccessLte(((ISubMeasurementLteTDD)_datasetComplete.Dataset).TraceCollectionLte);
                _columnOrder = new string[(3 + _traceCollectionAccessLte.TraceCollection.Count)];
                _columnOrder[0] = "Index";
                _columnOrder[1] = "Identifier";
                _columnOrder[2] = "NoOfAntFormatted";
                int i = 3;
                foreach (ITraceLte traceLte in _traceCollectionAccessLte.TraceCollection)
                {
                    _columnOrder[i] = (traceLte.TraceParams.Tracetype.ToString()) + "Formatted";
                    i++;
                }
            }
            else if (
                (_datasetComplete.MeasurementFrame.MeasurementFrameDataType == MeasurementFrameDataType.DatasetMeasurementAndSpectrum) &&
                (_datasetComplete.MeasurementFrame.MeasurementFrameInfo.MeasurementType == MeasurementType.N5G))
            {
                // N5G frames use the same three fixed columns, followed by one column per N5G
                // trace.
                _traceCollectionAccessN5G = new TraceCollectionAccessN5G(((ISubMeasurementN5G)_datasetComplete.Dataset).TraceCollectionN5G);
                _columnOrder = new string[(3 + _traceCollectionAccessN5G.TraceCollection.Count)];
                _columnOrder[0] = "Index";
                _columnOrder[1] = "Identifier";
                _columnOrder[2] = "NoOfAntFormatted";
                int i = 3;
                foreach (ITraceN5G traceN5G in _traceCollectionAccessN5G.TraceCollection)
                {
                    _columnOrder[i] = (traceN5G.TraceParams.Tracetype.ToString()) + "Formatted";
                    i++;
                }
            }
            else if (
                (_datasetComplete.MeasurementFrame.MeasurementFrameDataType == MeasurementFrameDataType.DatasetMeasurementAndSpectrum) &&
                (_datasetComplete.MeasurementFrame.MeasurementFrameInfo.MeasurementType == MeasurementType.Spectrum))
            {
                // Spectrum peak tables have 13 columns and no Identifier column. Each row is one
                // peak, so there is no service name to show.
                _columnOrder = new string[13]{                  "Index",
													            "FminFormatted",
													            "FmaxFormatted",
													            "RbwFormatted",
													            "ActFormatted",
													            "MaxFormatted",
													            "MxAFormatted",
													            "AvgFormatted",
													            "MnAFormatted",
													            "MinFormatted",
													            "SpAFormatted",
													            "StdFormatted",
													            "RelFormatted"};
            }
            else
            {
                // Default layout for every other frame: the spectrum columns plus Identifier at
                // position 1, 14 keys in all.
                _columnOrder = new string[14]{                  "Index",
													            "Identifier",
													            "FminFormatted",
													            "FmaxFormatted",
													            "RbwFormatted",
													            "ActFormatted",
													            "MaxFormatted",
													            "MxAFormatted",
													            "AvgFormatted",
													            "MnAFormatted",
													            "MinFormatted",
													            "SpAFormatted",
													            "StdFormatted",
													            "RelFormatted"};
            }

        }

        /// <summary>
        /// Re-applies trace visibility to the Analog special row of the last built table, without
        /// rebuilding the rows. It only has an effect after DisplayTable has been read.
        /// </summary>
        public void UpdateTable()
        {
            // The switch reads the dataset header's type. Types other than Lte, LteTDD and N5G
            // leave the table untouched.
            switch (_datasetComplete.Dataset.DatasetHeader.MeasurementType)
            {
                case MeasurementType.LteTDD:
                case MeasurementType.Lte:
                    InitLteAnalogRow();
                    break;
                case MeasurementType.N5G:
                    InitN5GAnalogRow();
                    break;
            }
        }

        private void InitLteAnalogRow()
        {
            // Does nothing when DisplayTable has not been read yet or produced no rows.
            if (_consumerCollectionTableAsList != null && _consumerCollectionTableAsList.Count > 0)
            {

                int lastRowInde = _consumerCollectionTableAsList.Count - 1;
                // DisplayTable appends Total and then Analog, so the last row is the Analog row.
                // The "as" yields null when the last row is an ordinary row, for example when the
                // trace collection was empty and no special rows were added, and then nothing
                // changes.
                DisplayTableSpecialRowLte specialTableRow = _consumerCollectionTableAsList[lastRowInde] as DisplayTableSpecialRowLte;
                if (specialTableRow != null)
                {
                    // Fallback used when no trace is visible.
                    SignalTypes signalType = SignalTypes.Pss;

                    // Takes the first visible trace in the dictionary's enumeration order and
                    // stops there.
                    foreach (TraceTypes traceType in _datasetComplete.DatasetAdorned.ViewOptionsModel.TraceAttributes.Keys)
                    {
                        if (_datasetComplete.DatasetAdorned.ViewOptionsModel.TraceAttributes[traceType].Visible)
                        {
                            // The signal type comes from the attribute's own TraceType property,
                            // not from the dictionary key.
                            signalType = SignalTypeAccess.GetSignalType(_datasetComplete.DatasetAdorned.ViewOptionsModel.TraceAttributes[traceType].TraceType);
                            break;
                        }
                    }
                    specialTableRow.FirstDisplayedSignalType = signalType;
                }
            }
        }

        /// <summary>
        /// Mirror of InitLteAnalogRow for the N5G special row type.
        /// </summary>
        private void InitN5GAnalogRow()
        {
            if (_consumerCollectionTableAsList != null && _consumerCollectionTableAsList.Count > 0)
            {

                int lastRowInde = _consumerCollectionTableAsList.Count - 1;
                DisplayTableSpecialRowN5G specialTableRowN5G = _consumerCollectionTableAsList[lastRowInde] as DisplayTableSpecialRowN5G;
                if (specialTableRowN5G != null)
                {
                    // When no trace is visible the N5G Analog row falls back to SssMax instead of
                    // Pss.
                    SignalTypes signalTypeN5G = SignalTypes.SssMax;

                    foreach (TraceTypes traceType in _datasetComplete.DatasetAdorned.ViewOptionsModel.TraceAttributes.Keys)
                    {
                        if (_datasetComplete.DatasetAdorned.ViewOptionsModel.TraceAttributes[traceType].Visible)
                        {
                            signalTypeN5G = SignalTypeAccess.GetSignalType(_datasetComplete.DatasetAdorned.ViewOptionsModel.TraceAttributes[traceType].TraceType);
                            break;
                        }
                    }
                    specialTableRowN5G.FirstDisplayedSignalType = signalTypeN5G;
                }
            }
        }


        //
        // Table intended for display
        //
        public IList<IDisplayTableRow> DisplayTable
        {
            // Builds a new list on every read, so callers that hold an earlier list do not see
            // later UpdateTable changes. Types with no case here, such as Scope, Mixed and
            // Unknown, return an empty list.
            get
            {
                _traceCollectionAccessSafety = null;
                _consumerCollectionTableAsList = new List<IDisplayTableRow>();

                // Position of the current source row. Each display row is built from the dataset
                // at this index.
                int rowIndex = 0;
                MeasurementType measurementType = _datasetComplete.Dataset.DatasetHeader.MeasurementType;
                switch (measurementType)
                {
                    case MeasurementType.Safety:
                        {
                            // Safety rows come straight from the Safety trace collection. Each
                            // display row reads its own data via rowIndex.
                            ITraceCollectionSafety traceCollection = ((ISubMeasurementSafety)_datasetComplete.Dataset).TraceCollectionSafety;
                            _traceCollectionAccessSafety = new TraceCollectionAccessSafety(traceCollection);

                            foreach (ITraceCollectionRowSafety row in _traceCollectionAccessSafety.TraceCollectionTable)
                            {
                                DisplayTableRowSafety displayRow = new DisplayTableRowSafety(_datasetComplete, rowIndex);
                                //
                                // Others only if evaluation was possible
                                //
                                if (!displayRow.Service.Equals("Others") || traceCollection.IsOthersValueValid)
                                {
                                    _consumerCollectionTableAsList.Add(displayRow); 
                                }
                                // The index advances for dropped rows too, so each display row
                                // keeps its source position. For example, with source rows 0, 1
                                // and 2 and row 1 an invalid "Others", the list holds the rows
                                // built with 0 and 2.
                                rowIndex++;
                            }
                            break;
                        }
                    case MeasurementType.SafetyCon:
                        {
                            // Same filtering as Safety, but the "Others" test is on Identifier
                            // rather than Service.
                            ITraceCollectionSafetyCon traceCollection = ((ISubMeasurementSafetyCon)_datasetComplete.Dataset).TraceCollectionSafetyCon;
                            _traceCollectionAccessSafetyCon = new TraceCollectionAccessSafetyCon(traceCollection);

                            foreach (ITraceCollectionRowSafetyCon row in _traceCollectionAccessSafetyCon.TraceCollectionTable)
                            {
                                DisplayTableRowSafetyCon displayRow = new DisplayTableRowSafetyCon(_datasetComplete, rowIndex);
                                //
                                // Others only if evaluation was possible
                                //
                                if (!displayRow.Identifier.Equals("Others") || traceCollection.IsOthersValueValid)
                                {
                                    _consumerCollectionTableAsList.Add(displayRow);
                                }
                                rowIndex++;
                            }
                            break;
                        }
                    case MeasurementType.Spectrum:
                        {
                            // The peak property recomputes all peaks on every access, so it is
                            // read once into a local.
                            IList<ITraceCollectionRowSpectrumPeaks> peakTable = this.PeakTableFull;
                            foreach (ITraceCollectionRowSpectrumPeaks row in peakTable)
                            {
                                // peakTable[rowIndex] is the same element as row, because rowIndex
                                // counts the loop from 0.
                                _consumerCollectionTableAsList.Add(new DisplayTableRowSpectrumPeaks(_datasetComplete, peakTable[rowIndex], rowIndex));
                                rowIndex ++;
                            }
                            break;
                        }
                    case MeasurementType.Umts:
                        {
                            _traceCollectionAccessUmts = new TraceCollectionAccessUmts(((ISubMeasurementUmts)_datasetComplete.Dataset).TraceCollectionUmts);
                            foreach (ITraceCollectionRowUmts row in _traceCollectionAccessUmts.TraceCollectionTable)
                            {
                                DisplayTableRowUmts displayRow = new DisplayTableRowUmts(_datasetComplete, rowIndex);
                                // Rows that are not selected are left out, but the index still
                                // advances so later rows keep their source position.
                                if (row.IsSelected)
                                {
                                    _consumerCollectionTableAsList.Add(displayRow);
                                }
                                rowIndex++;
                            }

                            // Both special rows are built over a collection row at index 0.
                            ITraceCollectionRowUmts specialRow = new TraceCollectionRowUmts(_traceCollectionAccessUmts.TraceCollection, 0);
                            // Total and then Analog are appended after the data rows, so Analog is
                            // always the last UMTS row.
                            _consumerCollectionTableAsList.Add(new DisplayTableSpecialRowUmts("Total",specialRow,_datasetComplete));
                            _consumerCollectionTableAsList.Add(new DisplayTableSpecialRowUmts("Analog", specialRow, _datasetComplete));
                            
                            break;
                        }
                    case MeasurementType.LevelRecorder:
                        {
                            // A level recorder shows exactly one row, built at index 0.
                            _consumerCollectionTableAsList.Add(new DisplayTableRowLevelRecorder(_datasetComplete, 0));

                            break;
                        }
                    case MeasurementType.Lte:
                        {
                            _traceCollectionAccessLte = new TraceCollectionAccessLte(((ISubMeasurementLte)_datasetComplete.Dataset).TraceCollectionLte);

                            if (_traceCollectionAccessLte.TraceCollectionTable.Count > 0)
                            {
                                foreach (ITraceCollectionRowLte row in _traceCollectionAccessLte.TraceCollectionTable)
                                {
                                    DisplayTableRowLte displayRow = new DisplayTableRowLte(_datasetComplete, rowIndex);
                                    // Rows whose identifier is "-1" are skipped entirely and do
                                    // not advance rowIndex.
                                    if (displayRow.Identifier != "-1")
                                    {
                                        if (row.IsSelected)
                                        {
                                            _consumerCollectionTableAsList.Add(displayRow);
                                        }
                                        rowIndex++;
                                    }
                                }
                            }

                            ISubMeasurementLte subMeasurementLte = (ISubMeasurementLte)_datasetComplete.Dataset;
                            ITraceCollectionLte traceCollectionLte = (ITraceCollectionLte)((ISubMeasurement)subMeasurementLte).TraceCollection;
                            // Total and Analog rows are added only when there is at least one
                            // trace. Without them, InitLteAnalogRow and UpdateTable find an
                            // ordinary last row and change nothing.
                            if (traceCollectionLte.Count > 0)
                            {
                                // Both special rows start with the signal type of the first trace
                                // in the collection.
                                TraceTypes traceType = traceCollectionLte[0].TraceParams.Tracetype;
                                SignalTypes signalType = SignalTypeAccess.GetSignalType(traceType);

                                ITraceCollectionRowLte totalRow = new TraceCollectionRowLte(_traceCollectionAccessLte.TraceCollection, 0);
                                _consumerCollectionTableAsList.Add(new DisplayTableSpecialRowLte("Total", totalRow, _datasetComplete,signalType));
                                _consumerCollectionTableAsList.Add(new DisplayTableSpecialRowLte("Analog", totalRow, _datasetComplete,signalType));

                                // Replaces the Analog row's signal type with that of the first
                                // visible trace. The Total row keeps the first trace's signal
                                // type.
                                InitLteAnalogRow();
                            }
                            break;
                        }
                    case MeasurementType.LteTDD:
                        {
                            // Same steps as Lte, but the dataset is cast to the LteTDD
                            // sub-measurement.
                            _traceCollectionAccessLte = new TraceCollectionAccessLte(((ISubMeasurementLteTDD)_datasetComplete.Dataset).TraceCollectionLte);

                            if (_traceCollectionAccessLte.TraceCollectionTable.Count > 0)
                            {
                                foreach (ITraceCollectionRowLte row in _traceCollectionAccessLte.TraceCollectionTable)
                                {
                                    DisplayTableRowLte displayRow = new DisplayTableRowLte(_datasetComplete, rowIndex);
                                    if (displayRow.Identifier != "-1")
                                    {
                                        if (row.IsSelected)
                                        {
                                            _consumerCollectionTableAsList.Add(displayRow);
                                        }
                                        rowIndex++;
                                    }
                                }
                            }

                            // The trace count is read through the base ISubMeasurement view of the
                            // LteTDD dataset.
                            ISubMeasurementLteTDD subMeasurementLteTDD = (ISubMeasurementLteTDD)_datasetComplete.Dataset;
                            ITraceCollectionLte traceCollectionLte = (ITraceCollectionLte)((ISubMeasurement)subMeasurementLteTDD).TraceCollection;
                            if (traceCollectionLte.Count > 0)
                            {
                                TraceTypes traceType = traceCollectionLte[0].TraceParams.Tracetype;
                                SignalTypes signalType = SignalTypeAccess.GetSignalType(traceType);

                                ITraceCollectionRowLte totalRow = new TraceCollectionRowLte(_traceCollectionAccessLte.TraceCollection, 0);
                                _consumerCollectionTableAsList.Add(new DisplayTableSpecialRowLte("Total", totalRow, _datasetComplete, signalType));
                                _consumerCollectionTableAsList.Add(new DisplayTableSpecialRowLte("Analog", totalRow, _datasetComplete, signalType));

                                InitLteAnalogRow();
                            }
                            break;
                        }
                    case MeasurementType.N5G:
                        {
                            // Same steps as Lte, but with N5G row, trace and special-row types.
                            _traceCollectionAccessN5G = new TraceCollectionAccessN5G(((ISubMeasurementN5G)_datasetComplete.Dataset).TraceCollectionN5G);

                            if (_traceCollectionAccessN5G.TraceCollectionTable.Count > 0)
                            {
                                foreach (ITraceCollectionRowN5G row in _traceCollectionAccessN5G.TraceCollectionTable)
                                {
                                    DisplayTableRowN5G displayRow = new DisplayTableRowN5G(_datasetComplete, rowIndex);
                                    if (displayRow.Identifier != "-1")
                                    {
                                        if (row.IsSelected)
                                        {
                                            _consumerCollectionTableAsList.Add(displayRow);
                                        }
                                        rowIndex++;
                                    }
                                }
                            }

                            ISubMeasurementN5G subMeasurementN5G = (ISubMeasurementN5G)_datasetComplete.Dataset;
                            ITraceCollectionN5G traceCollectionN5G = (ITraceCollectionN5G)((ISubMeasurement)subMeasurementN5G).TraceCollection;
                            // As for Lte, the special rows exist only when the N5G collection has
                            // at least one trace.
                            if (traceCollectionN5G.Count > 0)
                            {
                                TraceTypes traceType = traceCollectionN5G[0].TraceParams.Tracetype;
                                SignalTypes signalType = SignalTypeAccess.GetSignalType(traceType);

                                ITraceCollectionRowN5G totalRow = new TraceCollectionRowN5G(_traceCollectionAccessN5G.TraceCollection, 0);
                                _consumerCollectionTableAsList.Add(new DisplayTableSpecialRowN5G("Total", totalRow, _datasetComplete, signalType));
                                _consumerCollectionTableAsList.Add(new DisplayTableSpecialRowN5G("Analog", totalRow, _datasetComplete, signalType));

                                // Re-picks the N5G Analog row's signal from the first visible
                                // trace, falling back to SssMax.
                                InitN5GAnalogRow();
                            }
                            break;
                        }
                    // Scope, Mixed and Unknown datasets produce no rows.
                    case MeasurementType.Scope:
                        {
                            break;
                        }
                    case MeasurementType.Mixed:
                        {
                            break;
                        }
                    case MeasurementType.Unknown:
                        {
                            break;
                        }
                }
                return _consumerCollectionTableAsList;
            }
        }

        /// <summary>
        /// Finds peaks on the trace chosen in the peak-table descriptor. It then turns each peak
        /// into a row holding every trace type's interpolated level at the peak position. It also
        /// sets the spectrum trace access that EvalQuadraticInterpolated needs.
        /// </summary>
        private IList<ITraceCollectionRowSpectrumPeaks> PeakTableFull
        {
            get
            {
                // Starts empty, so a missing trace, missing data or an Std descriptor trace yields
                // an empty peak table.
                IList<ItsEVAL_MEAS_POINT> peakTable = new List<ItsEVAL_MEAS_POINT>();
                ITraceAsValues traceAsValues = null;
                _ = ((ISubMeasurementSpectrum)_datasetComplete.Dataset).SetupSpectrum;
                  
                // Supplies the start and step of the x axis that the interpolation uses.
                DisplayViewFrameInfo displayViewFrameInfo = new DisplayViewFrameInfo((ISubMeasurement)((ISubMeasurementSpectrum)_datasetComplete.Dataset));

                IPeakTableDescriptorModel peakTableDescritor = _datasetComplete.DatasetAdorned.EvaluationSetModel.PeakTableDescriptor;
                // Upper limit on how many peaks the search may return.
                int numberOfPeaks = peakTableDescritor.MaxNumberOfPeaks;
                float threshold;

                // With threshold mode on, the descriptor's threshold is used. Otherwise this fixed
                // value is passed instead.
                if (peakTableDescritor.IsOnThreshold)
                {
                    threshold = (float)peakTableDescritor.PeakThreshold;
                }
                else
                {
                    threshold = -999.9f;
                }

                _traceCollectionAccessSpectrum = new TraceCollectionAccessSpectrum(((ISubMeasurementSpectrum)_datasetComplete.Dataset).TraceCollectionSpectrum);
                // The descriptor's trace type selects which trace is searched for peaks. A null
                // result means the dataset has no such trace.
                traceAsValues = _traceCollectionAccessSpectrum.TraceCollection.GetTrace(peakTableDescritor.TraceType);
                if (traceAsValues != null)
                {
                    IList<float> data = _traceCollectionAccessSpectrum.getTraceAsFloats(traceAsValues);
                    // A trace selected as Std is never searched for peaks.
                    if (data != null && (peakTableDescritor.TraceType != TraceTypes.Std))
                    {
                        // The result replaces peakTable. The same list is also passed in as an
                        // argument.
                        peakTable = EvaluationFunctions.EVAL_GetPeaksWithQuadraticInterpolation(displayViewFrameInfo.StartX,
                            displayViewFrameInfo.DeltaX,
                            1, data.Count, data, threshold,
                            numberOfPeaks,
                            peakTable,
                            _datasetComplete.DatasetAdorned.ViewOptionsModel.ResultUnitLevel);
                    }

                }

                IList<ITraceCollectionRowSpectrumPeaks> outputPeakTable = new List<ITraceCollectionRowSpectrumPeaks>();
                // One output row per peak, in the order the peak search returned them.
                foreach (ItsEVAL_MEAS_POINT peakPoint in peakTable)
                {
                    TraceCollectionRowSpectrumPeaks row = new TraceCollectionRowSpectrumPeaks(peakPoint);
                    // Each value column is filled by interpolating that trace at the peak's x
                    // value rdX. For example, with the peak found on Max, row.Act holds the Act
                    // trace level at the same x.
                    row.Act = this.EvalQuadraticInterpolated(TraceTypes.Act, (int)peakPoint.ulXIndex, peakPoint.rdX);
                    row.Max = this.EvalQuadraticInterpolated(TraceTypes.Max, (int)peakPoint.ulXIndex, peakPoint.rdX);
                    row.MxA = this.EvalQuadraticInterpolated(TraceTypes.MxA, (int)peakPoint.ulXIndex, peakPoint.rdX);
                    row.Avg = this.EvalQuadraticInterpolated(TraceTypes.Avg, (int)peakPoint.ulXIndex, peakPoint.rdX);
                    row.MnA = this.EvalQuadraticInterpolated(TraceTypes.MnA, (int)peakPoint.ulXIndex, peakPoint.rdX);
                    row.Min = this.EvalQuadraticInterpolated(TraceTypes.Min, (int)peakPoint.ulXIndex, peakPoint.rdX);
                    row.SpA = this.EvalQuadraticInterpolated(TraceTypes.SpA, (int)peakPoint.ulXIndex, peakPoint.rdX);
                    // Rel is not set here. Only these eight trace columns get values.
                    row.Std = this.EvalQuadraticInterpolated(TraceTypes.Std, (int)peakPoint.ulXIndex, peakPoint.rdX);
                    outputPeakTable.Add(row);
                }
                return outputPeakTable;
            }

        }


        /// <summary>
        /// Returns the level of one spectrum trace at position aX by quadratic interpolation. It
        /// returns NaN when the dataset has no trace of that type.
        /// </summary>
        private float EvalQuadraticInterpolated(TraceTypes aTraceType, int aRowIndex, double aX)
        {
            IViewOptionsModel viewOptions = _datasetComplete.DatasetAdorned.ViewOptionsModel;
            // Builds the x-axis start and step again on each call. Each peak row calls this eight
            // times.
            DisplayViewFrameInfo displayViewFrameInfo = new DisplayViewFrameInfo((ISubMeasurement)_datasetComplete.Dataset);

            float y = float.NaN;
            // Relies on PeakTableFull having set the spectrum trace access first.
            ITraceAsValues tracePoints = _traceCollectionAccessSpectrum.TraceCollection.GetTrace(aTraceType);
            if (tracePoints != null)
            {
                IList<float> data = _traceCollectionAccessSpectrum.getTraceAsFloats(tracePoints);

                // The result arrives through the out parameter y, in the result unit chosen in the
                // view options.
                EvaluationFunctions.EVAL_CalcQuadraticInterpolation(displayViewFrameInfo.StartX,
                                                            displayViewFrameInfo.DeltaX,
                                                            data.Count, data,
                                                            aX,
                                                            out y,
                                                            viewOptions.ResultUnitLevel);
            }
            return y;
        }


        //
        // Colors of specific traces
        //
        public Dictionary<TraceTypes, ITraceAttributesModel> TraceAttributes
        {
            // Returns the view options dictionary itself. Its Visible flags are the ones
            // ColumnsAttributes and the Analog-row helpers read.
            get
            {
                IViewOptionsModel viewOptions = _datasetComplete.DatasetAdorned.ViewOptionsModel;
                return viewOptions.TraceAttributes;
            }
        }

        //
        // Not to be enabled on a trace deselect
        //
        public bool IsColumnDisabled(string aColumnName)
        {
            return false;
        }

        /// <summary>
        /// Maps each column key to whether it is shown. Lte, LteTDD and N5G get their own rules;
        /// all other types share one fixed set of keys. Safety and Spectrum results are then
        /// adjusted in a second switch.
        /// </summary>
        public Dictionary<string, bool> ColumnsAttributes
        {
            get
            {
                MeasurementType measurementType = _datasetComplete.Dataset.DatasetHeader.MeasurementType;
                _ = _datasetComplete.DatasetAdorned.ViewOptionsModel;
                IEvaluationSetModel evaluationSet = _datasetComplete.DatasetAdorned.EvaluationSetModel;

                // Dictionary.Add throws on a duplicate key, so the same trace type appearing twice
                // in a collection would make this getter throw.
                Dictionary<string, bool> columnsAttributes = new Dictionary<string, bool>();
                Dictionary<TraceTypes, ITraceAttributesModel> traceAttributes = _datasetComplete.DatasetAdorned.ViewOptionsModel.TraceAttributes;
                _columnsDisabled = new List<string>();

                if (measurementType == MeasurementType.Lte)
                {
                    _ = ((ISubMeasurementLte)_datasetComplete.Dataset).SignalsSelected;
                    // Index, Identifier and antenna count are always shown for LTE.
                    columnsAttributes.Add("Index", true);
                    columnsAttributes.Add("Identifier", true);
                    columnsAttributes.Add("NoOfAntFormatted", true);
                    foreach (ITraceLte traceLte in _traceCollectionAccessLte.TraceCollection)
                    {
                        TraceTypes traceType = traceLte.TraceParams.Tracetype;
                        string key = traceType.ToString() + "Formatted";
                        SignalTypes superSignalType = SignalTypeAccess.GetSignalType(traceType);
                        
                        // A trace column is shown only when its trace type has attributes and they
                        // are visible. Hidden columns are also recorded in _columnsDisabled.
                        bool value = traceAttributes.ContainsKey(traceType) && traceAttributes[traceType].Visible;
                        columnsAttributes.Add(key, value);
                        if (!value)
                        {
                            _columnsDisabled.Add(key);
                        }
                    }
                }
                else if (measurementType == MeasurementType.LteTDD)
                {
                    _ = ((ISubMeasurementLteTDD)_datasetComplete.Dataset).SignalsSelected;
                    columnsAttributes.Add("Index", true);
                    columnsAttributes.Add("Identifier", true);
                    columnsAttributes.Add("NoOfAntFormatted", true);
                    foreach (ITraceLte traceLte in _traceCollectionAccessLte.TraceCollection)
                    {
                        TraceTypes traceType = traceLte.TraceParams.Tracetype;
                        string key = traceType.ToString() + "Formatted";
                        SignalTypes superSignalType = SignalTypeAccess.GetSignalType(traceType);
                        
                        bool value = traceAttributes.ContainsKey(traceType) && traceAttributes[traceType].Visible;
                        columnsAttributes.Add(key, value);
                        if (!value)
                        {
                            _columnsDisabled.Add(key);
                        }
                    }
                }
                else if (measurementType == MeasurementType.N5G)
                {
                    _ = ((ISubMeasurementN5G)_datasetComplete.Dataset).SignalsSelected;
                    // N5G uses the same three always-visible columns as LTE.
                    columnsAttributes.Add("Index", true);
                    columnsAttributes.Add("Identifier", true);
                    columnsAttributes.Add("NoOfAntFormatted", true);
                    // Walks the N5G trace access set by the constructor or DisplayTable.
                    foreach (ITraceN5G traceN5G in _traceCollectionAccessN5G.TraceCollection)
                    {
                        TraceTypes traceType = traceN5G.TraceParams.Tracetype;
                        string key = traceType.ToString() + "Formatted";
                        SignalTypes superSignalType = SignalTypeAccess.GetSignalType(traceType);
                        
                        bool value = traceAttributes.ContainsKey(traceType) && traceAttributes[traceType].Visible;
                        columnsAttributes.Add(key, value);
                        if (!value)
                        {
                            _columnsDisabled.Add(key);
                        }
                    }
                }
                else
                {
                    // Fixed rules for the remaining types. For example, Spectrum gives Index true,
                    // Identifier false, Fmin true, Fmax true and Rbw false. LevelRecorder gives
                    // Index false, Identifier false, Fmin true and Fmax false.
                    columnsAttributes.Add("Index", measurementType != MeasurementType.LevelRecorder);
                    columnsAttributes.Add("Identifier", (measurementType != MeasurementType.LevelRecorder) && (measurementType != MeasurementType.Spectrum));
                    columnsAttributes.Add("FminFormatted", (measurementType == MeasurementType.Safety) || (measurementType == MeasurementType.Scope) || (measurementType == MeasurementType.Spectrum) || (measurementType == MeasurementType.LevelRecorder));
                    columnsAttributes.Add("FmaxFormatted", (measurementType == MeasurementType.Spectrum) || (measurementType == MeasurementType.Safety));
                    columnsAttributes.Add("RbwFormatted", measurementType == MeasurementType.Safety);
                    // When an additional result (distribution or UMTS ratio) is switched on, the
                    // table shows Rel plus at most one trace column: the one for the additional
                    // result's trace type.
                    if (evaluationSet.AdditionalResultSet.IsOn &&
                        ((evaluationSet.AdditionalResultSet.DistributionOn) ||
                         (evaluationSet.AdditionalResultSet.UmtsRatio)))
                    {
                        // All value columns start hidden, and the switch below shows at most one
                        // of them.
                        columnsAttributes.Add("ActFormatted", false);
                        columnsAttributes.Add("MaxFormatted", false);
                        columnsAttributes.Add("MxAFormatted", false);
                        columnsAttributes.Add("AvgFormatted", false);
                        columnsAttributes.Add("MnAFormatted", false);
                        columnsAttributes.Add("MinFormatted", false);
                        columnsAttributes.Add("SpAFormatted", false);
                        columnsAttributes.Add("StdFormatted", false);
                        columnsAttributes.Add("RelFormatted", true);

                        // SpA, Std and other trace types match no case, which leaves only Rel
                        // among the value columns.
                        TraceTypes traceType = evaluationSet.AdditionalResultSet.TraceType;
                        switch (traceType)
                        {
                            case TraceTypes.Act:
                                columnsAttributes["ActFormatted"] = true;
                                break;
                            case TraceTypes.Max:
                                columnsAttributes["MaxFormatted"] = true;
                                break;
                            case TraceTypes.MxA:
                                columnsAttributes["MxAFormatted"] = true;
                                break;
                            case TraceTypes.Avg:
                                columnsAttributes["AvgFormatted"] = true;
                                break;
                            case TraceTypes.MnA:
                                columnsAttributes["MnAFormatted"] = true;
                                break;
                            case TraceTypes.Min:
                                columnsAttributes["MinFormatted"] = true;
                                break;
                            default:
                                break;

                        }
                    }
                    else
                    {
                        // Each value column is visible when a trace type that fills it is visible,
                        // e.g. Act for Act or, in a level recorder, RMS.
                        columnsAttributes.Add("ActFormatted", (traceAttributes.ContainsKey(TraceTypes.Act) && traceAttributes[TraceTypes.Act].Visible) ||
                            (traceAttributes.ContainsKey(TraceTypes.RMS) && traceAttributes[TraceTypes.RMS].Visible));
                        // Max also shows for MaxRMS. MxA shows for Peak and Avg for MaxPeak. This
                        // matches the level recorder headers in ColumnsHeaders.
                        columnsAttributes.Add("MaxFormatted", (traceAttributes.ContainsKey(TraceTypes.Max) && traceAttributes[TraceTypes.Max].Visible)
                            || (traceAttributes.ContainsKey(TraceTypes.MaxRMS) && traceAttributes[TraceTypes.MaxRMS].Visible));
                        columnsAttributes.Add("MxAFormatted", (traceAttributes.ContainsKey(TraceTypes.MxA) && traceAttributes[TraceTypes.MxA].Visible)
                            || (traceAttributes.ContainsKey(TraceTypes.Peak) && traceAttributes[TraceTypes.Peak].Visible));
                        columnsAttributes.Add("AvgFormatted", (traceAttributes.ContainsKey(TraceTypes.Avg) && traceAttributes[TraceTypes.Avg].Visible)
                            || (traceAttributes.ContainsKey(TraceTypes.MaxPeak) && traceAttributes[TraceTypes.MaxPeak].Visible));
                        columnsAttributes.Add("MnAFormatted", (traceAttributes.ContainsKey(TraceTypes.MnA) && traceAttributes[TraceTypes.MnA].Visible));
                        columnsAttributes.Add("MinFormatted", (traceAttributes.ContainsKey(TraceTypes.Min) && traceAttributes[TraceTypes.Min].Visible));
                        columnsAttributes.Add("SpAFormatted", (traceAttributes.ContainsKey(TraceTypes.SpA) && traceAttributes[TraceTypes.SpA].Visible));
                        columnsAttributes.Add("StdFormatted", (traceAttributes.ContainsKey(TraceTypes.Std) && traceAttributes[TraceTypes.Std].Visible));
                        // Rel is shown only in the additional-result branch above.
                        columnsAttributes.Add("RelFormatted", false);
                    }
                }

                switch (measurementType)
                {
                    case MeasurementType.Spectrum:
                        // Hides the value column of the trace the peaks were found on.
                        // ColumnsHeaders puts that trace type's name on the Fmax column header.
                        switch (evaluationSet.PeakTableDescriptor.TraceType)
                        {
                            case TraceTypes.Act:
                                columnsAttributes["ActFormatted"] = false;
                                break;
                            case TraceTypes.Max:
                                columnsAttributes["MaxFormatted"] = false;
                                break;
                            case TraceTypes.MxA:
                                columnsAttributes["MxAFormatted"] = false;
                                break;
                            case TraceTypes.Avg:
                                columnsAttributes["AvgFormatted"] = false;
                                break;
                            case TraceTypes.MnA:
                                columnsAttributes["MnAFormatted"] = false;
                                break;
                            case TraceTypes.Min:
                                columnsAttributes["MinFormatted"] = false;
                                break;
                            case TraceTypes.SpA:
                                columnsAttributes["SpAFormatted"] = false;
                                break;
                            case TraceTypes.Std:
                                columnsAttributes["StdFormatted"] = false;
                                break;
                        }
                        break;
                    case MeasurementType.Safety:
                    case MeasurementType.SafetyCon:
                        // Because && binds tighter than ||, this reads as a Safety manual-RBW test
                        // or a SafetyCon manual-RBW test.
                        if (
                            (measurementType == MeasurementType.Safety) && (((ISubMeasurementSafety)_datasetComplete.Dataset).SetupSafety.RbwMode == RbwMode.Manual) ||
                            (measurementType == MeasurementType.SafetyCon) && (((ISubMeasurementSafetyCon)_datasetComplete.Dataset).SetupSafetyCon.RbwMode == RbwMode.Manual))
                        {
                            // This overrides the earlier Rbw flag. SafetyCon, which had Rbw false
                            // from the fixed rules, shows it only in manual RBW mode.
                            columnsAttributes["RbwFormatted"] = true;
                        }
                        else
                        {
                            columnsAttributes["RbwFormatted"] = false;
                        }
                        break;

                }


                return columnsAttributes;
            }
        }

        /// <summary>
        /// Maps column keys to header texts, most looked up by language ID. Types with no case,
        /// such as Mixed and Unknown, get an empty dictionary.
        /// </summary>
        public Dictionary<string, string> ColumnsHeaders
        {
            get
            {
                MeasurementType measurementType = _datasetComplete.Dataset.DatasetHeader.MeasurementType;
                _ = _datasetComplete.DatasetAdorned.ViewOptionsModel;
                IEvaluationSetModel evaluationSet = _datasetComplete.DatasetAdorned.EvaluationSetModel;

                Dictionary<string, string> columnsHeaders = new Dictionary<string,string> ();
                // Headers that a case does not set stay as empty strings when passed to
                // SetHeaders.
                string relFormattedHeader = string.Empty;
                string fminFormattedHeader = string.Empty;
                string fmaxFormattedHeader = string.Empty;
                string columnHeaderIdentifier = string.Empty;


                switch (measurementType)
                {
                    case MeasurementType.Spectrum:
                        {
                            columnHeaderIdentifier = LanguagePicker.Instance.GetValueForID("ID_ColumnHeaderService");
                            fminFormattedHeader = LanguagePicker.Instance.GetValueForID("ID_ColumnHeaderMarkerFrequency");
                            // The Fmax header shows the peak trace type's enum name, matching the
                            // column hidden for that trace in ColumnsAttributes.
                            fmaxFormattedHeader = evaluationSet.PeakTableDescriptor.TraceType.ToString();
                            SetHeaders(columnsHeaders, relFormattedHeader, fminFormattedHeader, fmaxFormattedHeader, columnHeaderIdentifier);
                            break;
                        }
                    case MeasurementType.Safety:
                        {
                            columnHeaderIdentifier = LanguagePicker.Instance.GetValueForID("ID_ColumnHeaderService");
                            fminFormattedHeader = LanguagePicker.Instance.GetValueForID("ID_ColumnHeaderFmin");
                            fmaxFormattedHeader = LanguagePicker.Instance.GetValueForID("ID_ColumnHeaderFmax");
                            relFormattedHeader = LanguagePicker.Instance.GetValueForID("ID_ColumnHeaderDistribution");
                            SetHeaders(columnsHeaders, relFormattedHeader, fminFormattedHeader, fmaxFormattedHeader, columnHeaderIdentifier);
                            break;
                        }
                    case MeasurementType.SafetyCon:
                        {
                            columnHeaderIdentifier = LanguagePicker.Instance.GetValueForID("ID_ColumnHeaderService");
                            relFormattedHeader = LanguagePicker.Instance.GetValueForID("ID_ColumnHeaderDistribution");
                            SetHeaders(columnsHeaders, relFormattedHeader, fminFormattedHeader, fmaxFormattedHeader, columnHeaderIdentifier);
                            break;
                        }
                    case MeasurementType.Umts:
                        {
                            columnHeaderIdentifier = LanguagePicker.Instance.GetValueForID("ID_ColumnHeaderScrCode");
                            relFormattedHeader = LanguagePicker.Instance.GetValueForID("ID_ColumnHeaderUmtsRatio");
                            SetHeaders(columnsHeaders, relFormattedHeader, fminFormattedHeader, fmaxFormattedHeader, columnHeaderIdentifier);
                            break;
                        }
                    case MeasurementType.LevelRecorder:
                        {
                            columnsHeaders.Add("Index", LanguagePicker.Instance.GetValueForID("ID_ColumnHeaderIndex"));
                            columnsHeaders.Add("Identifier", LanguagePicker.Instance.GetValueForID("ID_ColumnHeaderService"));
                            columnsHeaders.Add("FminFormatted", LanguagePicker.Instance.GetValueForID("ID_ColumnHeaderMarkerFrequency"));
                            columnsHeaders.Add("FmaxFormatted", string.Empty);
                            columnsHeaders.Add("RbwFormatted", "RBW");
                            // The level recorder reuses the Act, Max, MxA and Avg keys for RMS,
                            // RMS max, Peak and Peak max. These are the same pairings
                            // ColumnsAttributes uses for visibility.
                            columnsHeaders.Add("ActFormatted", LanguagePicker.Instance.GetValueForID("ID_ColumnHeader.RMS"));
                            columnsHeaders.Add("MaxFormatted", LanguagePicker.Instance.GetValueForID("ID_ColumnHeader.RMSmax"));
                            columnsHeaders.Add("MxAFormatted", LanguagePicker.Instance.GetValueForID("ID_ColumnHeader.Peak"));
                            columnsHeaders.Add("AvgFormatted", LanguagePicker.Instance.GetValueForID("ID_ColumnHeader.PeakMax"));
                            columnsHeaders.Add("MnAFormatted", string.Empty);
                            columnsHeaders.Add("MinFormatted", string.Empty);
                            columnsHeaders.Add("SpAFormatted", "SpA");
                            columnsHeaders.Add("StdFormatted", "Std");
                            columnsHeaders.Add("RelFormatted", relFormattedHeader);
                            break;
                        }
                    case MeasurementType.Scope:
                        {
                            // Scope uses the Fmin column for time and the Rel column for the
                            // overdriven flag.
                            fminFormattedHeader = LanguagePicker.Instance.GetValueForID("ID_GeneralInfo_Time");
                            relFormattedHeader = LanguagePicker.Instance.GetValueForID("ID_GeneralInfo_Overdriven");
                            SetHeaders(columnsHeaders, relFormattedHeader, fminFormattedHeader, fmaxFormattedHeader, columnHeaderIdentifier);
                            break;
                        }
                    case MeasurementType.Lte:
                    case MeasurementType.LteTDD:
                        {
                            
                            columnsHeaders.Add("Index", LanguagePicker.Instance.GetValueForID("ID_ColumnHeaderIndex"));
                            columnsHeaders.Add("Identifier", LanguagePicker.Instance.GetValueForID("ID_CellID"));
                            columnsHeaders.Add("NoOfAntFormatted", LanguagePicker.Instance.GetValueForID("ID_NoOfAnt"));
                            // Needs the Lte trace access from the constructor or DisplayTable, and
                            // builds the same keys that the column order uses.
                            foreach (ITraceLte traceLte in _traceCollectionAccessLte.TraceCollection)
                            {
                                TraceTypes traceType = traceLte.TraceParams.Tracetype;
                                string key = traceType.ToString() + "Formatted";
                                SignalTypes superSignalType = SignalTypeAccess.GetSignalType(traceType);
                                // The header is the trace's series type name plus a signal suffix.
                                // For example, a trace whose signal type is Rs0 gets its series
                                // name followed by "(RS 0)". Signal types with no case here get no
                                // suffix.
                                string value = TraceTypeAccess.GetTraceSeriesType(traceType).ToString();                                
                                switch (superSignalType)
                                {
                                    case SignalTypes.Pss:
                                        {
                                            value += "(PSS)";
                                            break;
                                        }
                                    case SignalTypes.Rs0:
                                        {
                                            value += "(RS 0)";
                                            break;
                                        }
                                    case SignalTypes.Rs1:
                                        {
                                            value += "(RS 1)";
                                            break;
                                        }
                                    case SignalTypes.Rs2:
                                        {
                                            value += "(RS 2)";
                                            break;
                                        }
                                    case SignalTypes.Rs3:
                                        {
                                            value += "(RS 3)";
                                            break;
                                        }
                                    case SignalTypes.RsAvg:
                                        {
                                            value += "(RS Avg)";
                                            break;
                                        }
                                    case SignalTypes.RsMax:
                                        {
                                            value += "(RS Max)";
                                            break;
                                        }
                                    case SignalTypes.RsSum:
                                        {
                                            value += "(RS Sum)";
                                            break;
                                        }
                                    case SignalTypes.Sss:
                                        {
                                            value += "(SSS)";
                                            break;
                                        }
                                }
                                columnsHeaders.Add(key, value);
                            }
                            break;
                        }
                    case MeasurementType.N5G:
                        {
                            
                            columnsHeaders.Add("Index", LanguagePicker.Instance.GetValueForID("ID_ColumnHeaderIndex"));
                            columnsHeaders.Add("Identifier", LanguagePicker.Instance.GetValueForID("ID_CellID"));
                            // For N5G the antenna-count column is headed with the number of SSSs.
                            columnsHeaders.Add("NoOfAntFormatted", LanguagePicker.Instance.GetValueForID("ID_NoOfSSSs"));
                            foreach (ITraceN5G traceN5G in _traceCollectionAccessN5G.TraceCollection)
                            {
                                TraceTypes traceType = traceN5G.TraceParams.Tracetype;
                                string key = traceType.ToString() + "Formatted";
                                SignalTypes superSignalType = SignalTypeAccess.GetSignalType(traceType);
                                string value = TraceTypeAccess.GetTraceSeriesType(traceType).ToString();                                
                                switch (superSignalType)
                                {
                                    case SignalTypes.SssMax:
                                        {
                                            // N5G suffixes go on a new line under the series name,
                                            // unlike the LTE suffixes, which follow it directly.
                                            value += Environment.NewLine + "(SSS Max)";
                                            break;
                                        }
                                    case SignalTypes.SssSum:
                                        {
                                            value += Environment.NewLine + "(SSS Sum)";
                                            break;
                                        }
                                    case SignalTypes.Sss0:
                                        {
                                            value += Environment.NewLine + "(SSS 0)";
                                            break;
                                        }
                                    case SignalTypes.Sss1:
                                        {
                                            value += Environment.NewLine + "(SSS 1)";
                                            break;
                                        }
                                    case SignalTypes.Sss2:
                                        {
                                            value += Environment.NewLine + "(SSS 2)";
                                            break;
                                        }
                                    case SignalTypes.Sss3:
                                        {
                                            value += Environment.NewLine + "(SSS 3)";
                                            break;
                                        }
                                    case SignalTypes.Sss4:
                                        {
                                            value += Environment.NewLine + "(SSS 4)";
                                            break;
                                        }
                                    case SignalTypes.Sss5:
                                        {
                                            value += Environment.NewLine + "(SSS 5)";
                                            break;
                                        }
                                    case SignalTypes.Sss6:
                                        {
                                            value += Environment.NewLine + "(SSS 6)";
                                            break;
                                        }
                                    case SignalTypes.Sss7:
                                        {
                                            value += Environment.NewLine + "(SSS 7)";
                                            break;
                                        }
                                }
                                columnsHeaders.Add(key, value);
                            }
                            break;
                        }

                }
                return columnsHeaders; 
            }
        }

        /// <summary>
        /// Adds all 14 keys of the default layout to a dictionary that must not hold them yet,
        /// since Add throws on duplicates. Only Index, Identifier, Fmin, Fmax and Rel vary per
        /// type; the rest are fixed labels.
        /// </summary>
        private void SetHeaders(Dictionary<string, string> columnsHeaders,
            string relFormattedHeader,
            string fminFormattedHeader,
            string fmaxFormattedHeader,
            string columnHeaderIdentifier)
        {
            columnsHeaders.Add("Index", LanguagePicker.Instance.GetValueForID("ID_ColumnHeaderIndex"));
            columnsHeaders.Add("Identifier", columnHeaderIdentifier);
            columnsHeaders.Add("FminFormatted", fminFormattedHeader);
            columnsHeaders.Add("FmaxFormatted", fmaxFormattedHeader);
            columnsHeaders.Add("RbwFormatted", "RBW");
            columnsHeaders.Add("ActFormatted", "Act");
            columnsHeaders.Add("MaxFormatted", "Max");
            columnsHeaders.Add("AvgFormatted", "Avg");
            columnsHeaders.Add("MxAFormatted", "MxA");
            columnsHeaders.Add("MnAFormatted", "MnA");
            columnsHeaders.Add("MinFormatted", "Min");
            columnsHeaders.Add("SpAFormatted", "SpA");
            columnsHeaders.Add("StdFormatted", "Std");
            columnsHeaders.Add("RelFormatted", relFormattedHeader);

        }

        //
        // The order of columns for all types of measurement
        //
        public string[] ColumnOrder
        {
            get
            {
                // Same array on every call. It reflects the measurement frame seen at
                // construction.
                return _columnOrder;
            }
        }


        public string TableTitle
        {
            get
            {
                // Spectrum datasets show a peak table title; every other type shows the value
                // table title.
                if (_datasetComplete.Dataset.DatasetHeader.MeasurementType == MeasurementType.Spectrum)
                {
                    return LanguagePicker.Instance.GetValueForID("ID_PeakTableTitleText");
                }
                else
                {
                    return LanguagePicker.Instance.GetValueForID("ID_ValueTableTitle");
                }
            }
        }

        //
        // Overdriven to be within familiar namespace
        //
        public bool IsOverdriven
        {
            get
            {
                // Reads the overdriven flag through the base ISubMeasurement view of the dataset.
                return ((ISubMeasurement)_datasetComplete.Dataset).MeasurementOverdriven;
            }
        }

        public string Axis
        {
            get
            {
                // Name of the axis direction enum value. AxisDisplayText passes it on for
                // translation.
                return ((ISubMeasurement)_datasetComplete.Dataset).SetupCommon.AxisDirection.ToString();
            }
        }


        [SRMUserControls.GlobalizedProperty(DisplayName = "ID_AxisText")]
        public string AxisDisplayText
        {
            get
            {
                // Looks up this property's own globalized descriptor and asks it for the display
                // text that belongs to the current Axis value.
                System.ComponentModel.PropertyDescriptorCollection pdc = base.GetProperties();
                return ((SRMUserControls.GlobalizedPropertyDescriptor)pdc["AxisDisplayText"]).DisplayDependentName(this.Axis);
            }
        }

        public string ExtrapolationText
        {
            get
            {
                IPostprocessingDescriptorModel postporocessingDescrModel = _datasetComplete.DatasetAdorned.EvaluationSetModel.PostprocessingDescriptor;
                // With extrapolation on, shows the factor formatted with the grouped custom
                // pattern. Trim drops the leading and trailing spaces that the pattern's literal
                // spaces can leave.
                if (postporocessingDescrModel.IsOnExptrapolation)
                {
                    return LanguagePicker.Instance.GetValueForID("ID_Extrfact")
                        + ": " + postporocessingDescrModel.ExtrapolationFactor.ToString("### ##0.### ###").Trim();
                }
                else
                {
                    return LanguagePicker.Instance.GetValueForID("ID_Extrfact")
                        + ": " + LanguagePicker.Instance.GetValueForID("ID_Off");
                }

            }

        }

        public bool ExtrapolationVisible
        {
            get
            {
                IPostprocessingDescriptorModel postporocessingDescrModel = _datasetComplete.DatasetAdorned.EvaluationSetModel.PostprocessingDescriptor;
                // Visible when extrapolation is on or the postprocessing factor is anything other
                // than exactly 1. Off with a factor of 1 gives false.
                if (postporocessingDescrModel.IsOnExptrapolation || postporocessingDescrModel.ExtrapolationFactorPostprocessing != 1f)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public string UpDownLinkConfigText
        {
            get
            {
                // Text only for LteTDD frames. Otherwise the result is an empty string.
                if(UpDownLinkConfigVisible)
                {
                    // The cast assumes the dataset itself is an LteTDD sub-measurement whenever
                    // the frame reports LteTDD.
                    return LanguagePicker.Instance.GetValueForID("ID_UpDownLinkConfig")+ ": "
                + ((ISubMeasurementLteTDD)_datasetComplete.Dataset).SetupLte.UpDownLinkConfig;
                }
                return "";
                
            }
        }

        public bool UpDownLinkConfigVisible
        {
            
            get
            {
                // Decided from the measurement frame's type, the same source the constructor uses.
                if (_datasetComplete.MeasurementFrame.MeasurementFrameInfo.MeasurementType == MeasurementType.LteTDD)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

    }

}
