using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess
{
    /// <summary>
    /// A row of the LTE table: for one cell its id, selection and antennas and, for each signal and
    /// statistic, the value, the analog value (with its noise flag) and the total.
    /// </summary>
    public class TraceCollectionRowLte : ITraceCollectionRowLte
    {
        /// <summary>
        /// Index of the cell
        /// </summary>
        protected readonly int _rowIndex;

        private readonly ITraceCollectionRowBaseLte _traceCollectionRowBaseLte;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aTraceCollection">traces of the dataset</param>
        /// <param name="aRowIndex">index of the cell</param>
        public TraceCollectionRowLte(ITraceCollectionLte aTraceCollection, int aRowIndex)
        {
            _rowIndex = aRowIndex;
            _traceCollectionRowBaseLte = new TraceCollectionRowBaseLte(aTraceCollection, aRowIndex);
        }

        /// <summary>
        /// Id of the cell
        /// </summary>
        public short CellId
        {
            get { return _traceCollectionRowBaseLte.CellId; }
        }

        /// <summary>
        /// The cell is selected
        /// </summary>
        public bool IsSelected
        {
            get { return _traceCollectionRowBaseLte.IsSelected; }
        }

        /// <summary>
        /// Number of antennas of the cell
        /// </summary>
        public short NoOfAntennas
        {
            get { return _traceCollectionRowBaseLte.NoOfAntennas; }
        }

        /// <summary>
        /// PssAct: value
        /// </summary>
        public float PssAct
        {
            get { return _traceCollectionRowBaseLte.PssAct.TraceValue; }
        }

        /// <summary>
        /// PssAct: analog value
        /// </summary>
        public float PssActAnalog
        {
            get { return _traceCollectionRowBaseLte.PssActAdditional.AnalogValue; }
        }

        /// <summary>
        /// PssAct: noise flag of the analog value
        /// </summary>
        public NoiseFlag PssActAnalogNF
        {
            get { return _traceCollectionRowBaseLte.PssActAdditional.AnalogNF; }
        }

        /// <summary>
        /// PssAct: total
        /// </summary>
        public float PssActTotal
        {
            get { return _traceCollectionRowBaseLte.PssActAdditional.TotalValue; }
        }

        /// <summary>
        /// Rs0Act: value
        /// </summary>
        public float Rs0Act
        {
            get { return _traceCollectionRowBaseLte.Rs0Act.TraceValue; }
        }

        /// <summary>
        /// Rs0Act: analog value
        /// </summary>
        public float Rs0ActAnalog
        {
            get { return _traceCollectionRowBaseLte.Rs0ActAdditional.AnalogValue; }
        }

        /// <summary>
        /// Rs0Act: noise flag of the analog value
        /// </summary>
        public NoiseFlag Rs0ActAnalogNF
        {
            get { return _traceCollectionRowBaseLte.Rs0ActAdditional.AnalogNF; }
        }

        /// <summary>
        /// Rs0Act: total
        /// </summary>
        public float Rs0ActTotal
        {
            get { return _traceCollectionRowBaseLte.Rs0ActAdditional.TotalValue; }
        }

        /// <summary>
        /// Rs1Act: value
        /// </summary>
        public float Rs1Act
        {
            get { return _traceCollectionRowBaseLte.Rs1Act.TraceValue; }
        }

        /// <summary>
        /// Rs1Act: analog value
        /// </summary>
        public float Rs1ActAnalog
        {
            get { return _traceCollectionRowBaseLte.Rs1ActAdditional.AnalogValue; }
        }

        /// <summary>
        /// Rs1Act: noise flag of the analog value
        /// </summary>
        public NoiseFlag Rs1ActAnalogNF
        {
            get { return _traceCollectionRowBaseLte.Rs1ActAdditional.AnalogNF; }
        }

        /// <summary>
        /// Rs1Act: total
        /// </summary>
        public float Rs1ActTotal
        {
            get { return _traceCollectionRowBaseLte.Rs1ActAdditional.TotalValue; }
        }

        /// <summary>
        /// Rs2Act: value
        /// </summary>
        public float Rs2Act
        {
            get { return _traceCollectionRowBaseLte.Rs2Act.TraceValue; }
        }

        /// <summary>
        /// Rs2Act: analog value
        /// </summary>
        public float Rs2ActAnalog
        {
            get { return _traceCollectionRowBaseLte.Rs2ActAdditional.AnalogValue; }
        }

        /// <summary>
        /// Rs2Act: noise flag of the analog value
        /// </summary>
        public NoiseFlag Rs2ActAnalogNF
        {
            get { return _traceCollectionRowBaseLte.Rs2ActAdditional.AnalogNF; }
        }

        /// <summary>
        /// Rs2Act: total
        /// </summary>
        public float Rs2ActTotal
        {
            get { return _traceCollectionRowBaseLte.Rs2ActAdditional.TotalValue; }
        }

        /// <summary>
        /// Rs3Act: value
        /// </summary>
        public float Rs3Act
        {
            get { return _traceCollectionRowBaseLte.Rs3Act.TraceValue; }
        }

        /// <summary>
        /// Rs3Act: analog value
        /// </summary>
        public float Rs3ActAnalog
        {
            get { return _traceCollectionRowBaseLte.Rs3ActAdditional.AnalogValue; }
        }

        /// <summary>
        /// Rs3Act: noise flag of the analog value
        /// </summary>
        public NoiseFlag Rs3ActAnalogNF
        {
            get { return _traceCollectionRowBaseLte.Rs3ActAdditional.AnalogNF; }
        }

        /// <summary>
        /// Rs3Act: total
        /// </summary>
        public float Rs3ActTotal
        {
            get { return _traceCollectionRowBaseLte.Rs3ActAdditional.TotalValue; }
        }

        /// <summary>
        /// RsAvgAct: value
        /// </summary>
        public float RsAvgAct
        {
            get { return _traceCollectionRowBaseLte.RsAvgAct.TraceValue; }
        }

        /// <summary>
        /// RsAvgAct: analog value
        /// </summary>
        public float RsAvgActAnalog
        {
            get { return _traceCollectionRowBaseLte.RsAvgActAdditional.AnalogValue; }
        }

        /// <summary>
        /// RsAvgAct: noise flag of the analog value
        /// </summary>
        public NoiseFlag RsAvgActAnalogNF
        {
            get { return _traceCollectionRowBaseLte.RsAvgActAdditional.AnalogNF; }
        }

        /// <summary>
        /// RsAvgAct: total
        /// </summary>
        public float RsAvgActTotal
        {
            get { return _traceCollectionRowBaseLte.RsAvgActAdditional.TotalValue; }
        }

        /// <summary>
        /// RsMaxAct: value
        /// </summary>
        public float RsMaxAct
        {
            get { return _traceCollectionRowBaseLte.RsMaxAct.TraceValue; }
        }

        /// <summary>
        /// RsMaxAct: analog value
        /// </summary>
        public float RsMaxActAnalog
        {
            get { return _traceCollectionRowBaseLte.RsMaxActAdditional.AnalogValue; }
        }

        /// <summary>
        /// RsMaxAct: noise flag of the analog value
        /// </summary>
        public NoiseFlag RsMaxActAnalogNF
        {
            get { return _traceCollectionRowBaseLte.RsMaxActAdditional.AnalogNF; }
        }

        /// <summary>
        /// RsMaxAct: total
        /// </summary>
        public float RsMaxActTotal
        {
            get { return _traceCollectionRowBaseLte.RsMaxActAdditional.TotalValue; }
        }

        /// <summary>
        /// RsSumAct: value
        /// </summary>
        public float RsSumAct
        {
            get { return _traceCollectionRowBaseLte.RsSumAct.TraceValue; }
        }

        /// <summary>
        /// RsSumAct: analog value
        /// </summary>
        public float RsSumActAnalog
        {
            get { return _traceCollectionRowBaseLte.RsSumActAdditional.AnalogValue; }
        }

        /// <summary>
        /// RsSumAct: noise flag of the analog value
        /// </summary>
        public NoiseFlag RsSumActAnalogNF
        {
            get { return _traceCollectionRowBaseLte.RsSumActAdditional.AnalogNF; }
        }

        /// <summary>
        /// RsSumAct: total
        /// </summary>
        public float RsSumActTotal
        {
            get { return _traceCollectionRowBaseLte.RsSumActAdditional.TotalValue; }
        }

        /// <summary>
        /// SssAct: value
        /// </summary>
        public float SssAct
        {
            get { return _traceCollectionRowBaseLte.SssAct.TraceValue; }
        }

        /// <summary>
        /// SssAct: analog value
        /// </summary>
        public float SssActAnalog
        {
            get { return _traceCollectionRowBaseLte.SssActAdditional.AnalogValue; }
        }

        /// <summary>
        /// SssAct: noise flag of the analog value
        /// </summary>
        public NoiseFlag SssActAnalogNF
        {
            get { return _traceCollectionRowBaseLte.SssActAdditional.AnalogNF; }
        }

        /// <summary>
        /// SssAct: total
        /// </summary>
        public float SssActTotal
        {
            get { return _traceCollectionRowBaseLte.SssActAdditional.TotalValue; }
        }

        /// <summary>
        /// PssAvg: value
        /// </summary>
        public float PssAvg
        {
            get { return _traceCollectionRowBaseLte.PssAvg.TraceValue; }
        }

        /// <summary>
        /// PssAvg: analog value
        /// </summary>
        public float PssAvgAnalog
        {
            get { return _traceCollectionRowBaseLte.PssAvgAdditional.AnalogValue; }
        }

        /// <summary>
        /// PssAvg: noise flag of the analog value
        /// </summary>
        public NoiseFlag PssAvgAnalogNF
        {
            get { return _traceCollectionRowBaseLte.PssAvgAdditional.AnalogNF; }
        }

        /// <summary>
        /// PssAvg: total
        /// </summary>
        public float PssAvgTotal
        {
            get { return _traceCollectionRowBaseLte.PssAvgAdditional.TotalValue; }
        }

        /// <summary>
        /// Rs0Avg: value
        /// </summary>
        public float Rs0Avg
        {
            get { return _traceCollectionRowBaseLte.Rs0Avg.TraceValue; }
        }

        /// <summary>
        /// Rs0Avg: analog value
        /// </summary>
        public float Rs0AvgAnalog
        {
            get { return _traceCollectionRowBaseLte.Rs0AvgAdditional.AnalogValue; }
        }

        /// <summary>
        /// Rs0Avg: noise flag of the analog value
        /// </summary>
        public NoiseFlag Rs0AvgAnalogNF
        {
            get { return _traceCollectionRowBaseLte.Rs0AvgAdditional.AnalogNF; }
        }

        /// <summary>
        /// Rs0Avg: total
        /// </summary>
        public float Rs0AvgTotal
        {
            get { return _traceCollectionRowBaseLte.Rs0AvgAdditional.TotalValue; }
        }

        /// <summary>
        /// Rs1Avg: value
        /// </summary>
        public float Rs1Avg
        {
            get { return _traceCollectionRowBaseLte.Rs1Avg.TraceValue; }
        }

        /// <summary>
        /// Rs1Avg: analog value
        /// </summary>
        public float Rs1AvgAnalog
        {
            get { return _traceCollectionRowBaseLte.Rs1AvgAdditional.AnalogValue; }
        }

        /// <summary>
        /// Rs1Avg: noise flag of the analog value
        /// </summary>
        public NoiseFlag Rs1AvgAnalogNF
        {
            get { return _traceCollectionRowBaseLte.Rs1AvgAdditional.AnalogNF; }
        }

        /// <summary>
        /// Rs1Avg: total
        /// </summary>
        public float Rs1AvgTotal
        {
            get { return _traceCollectionRowBaseLte.Rs1AvgAdditional.TotalValue; }
        }

        /// <summary>
        /// Rs2Avg: value
        /// </summary>
        public float Rs2Avg
        {
            get { return _traceCollectionRowBaseLte.Rs2Avg.TraceValue; }
        }

        /// <summary>
        /// Rs2Avg: analog value
        /// </summary>
        public float Rs2AvgAnalog
        {
            get { return _traceCollectionRowBaseLte.Rs2AvgAdditional.AnalogValue; }
        }

        /// <summary>
        /// Rs2Avg: noise flag of the analog value
        /// </summary>
        public NoiseFlag Rs2AvgAnalogNF
        {
            get { return _traceCollectionRowBaseLte.Rs2AvgAdditional.AnalogNF; }
        }

        /// <summary>
        /// Rs2Avg: total
        /// </summary>
        public float Rs2AvgTotal
        {
            get { return _traceCollectionRowBaseLte.Rs2AvgAdditional.TotalValue; }
        }

        /// <summary>
        /// Rs3Avg: value
        /// </summary>
        public float Rs3Avg
        {
            get { return _traceCollectionRowBaseLte.Rs3Avg.TraceValue; }
        }

        /// <summary>
        /// Rs3Avg: analog value
        /// </summary>
        public float Rs3AvgAnalog
        {
            get { return _traceCollectionRowBaseLte.Rs3AvgAdditional.AnalogValue; }
        }

        /// <summary>
        /// Rs3Avg: noise flag of the analog value
        /// </summary>
        public NoiseFlag Rs3AvgAnalogNF
        {
            get { return _traceCollectionRowBaseLte.Rs3AvgAdditional.AnalogNF; }
        }

        /// <summary>
        /// Rs3Avg: total
        /// </summary>
        public float Rs3AvgTotal
        {
            get { return _traceCollectionRowBaseLte.Rs3AvgAdditional.TotalValue; }
        }

        /// <summary>
        /// RsAvgAvg: value
        /// </summary>
        public float RsAvgAvg
        {
            get { return _traceCollectionRowBaseLte.RsAvgAvg.TraceValue; }
        }

        /// <summary>
        /// RsAvgAvg: analog value
        /// </summary>
        public float RsAvgAvgAnalog
        {
            get { return _traceCollectionRowBaseLte.RsAvgAvgAdditional.AnalogValue; }
        }

        /// <summary>
        /// RsAvgAvg: noise flag of the analog value
        /// </summary>
        public NoiseFlag RsAvgAvgAnalogNF
        {
            get { return _traceCollectionRowBaseLte.RsAvgAvgAdditional.AnalogNF; }
        }

        /// <summary>
        /// RsAvgAvg: total
        /// </summary>
        public float RsAvgAvgTotal
        {
            get { return _traceCollectionRowBaseLte.RsAvgAvgAdditional.TotalValue; }
        }

        /// <summary>
        /// RsMaxAvg: value
        /// </summary>
        public float RsMaxAvg
        {
            get { return _traceCollectionRowBaseLte.RsMaxAvg.TraceValue; }
        }

        /// <summary>
        /// RsMaxAvg: analog value
        /// </summary>
        public float RsMaxAvgAnalog
        {
            get { return _traceCollectionRowBaseLte.RsMaxAvgAdditional.AnalogValue; }
        }

        /// <summary>
        /// RsMaxAvg: noise flag of the analog value
        /// </summary>
        public NoiseFlag RsMaxAvgAnalogNF
        {
            get { return _traceCollectionRowBaseLte.RsMaxAvgAdditional.AnalogNF; }
        }

        /// <summary>
        /// RsMaxAvg: total
        /// </summary>
        public float RsMaxAvgTotal
        {
            get { return _traceCollectionRowBaseLte.RsMaxAvgAdditional.TotalValue; }
        }

        /// <summary>
        /// RsSumAvg: value
        /// </summary>
        public float RsSumAvg
        {
            get { return _traceCollectionRowBaseLte.RsSumAvg.TraceValue; }
        }

        /// <summary>
        /// RsSumAvg: analog value
        /// </summary>
        public float RsSumAvgAnalog
        {
            get { return _traceCollectionRowBaseLte.RsSumAvgAdditional.AnalogValue; }
        }

        /// <summary>
        /// RsSumAvg: noise flag of the analog value
        /// </summary>
        public NoiseFlag RsSumAvgAnalogNF
        {
            get { return _traceCollectionRowBaseLte.RsSumAvgAdditional.AnalogNF; }
        }

        /// <summary>
        /// RsSumAvg: total
        /// </summary>
        public float RsSumAvgTotal
        {
            get { return _traceCollectionRowBaseLte.RsSumAvgAdditional.TotalValue; }
        }

        /// <summary>
        /// SssAvg: value
        /// </summary>
        public float SssAvg
        {
            get { return _traceCollectionRowBaseLte.SssAvg.TraceValue; }
        }

        /// <summary>
        /// SssAvg: analog value
        /// </summary>
        public float SssAvgAnalog
        {
            get { return _traceCollectionRowBaseLte.SssAvgAdditional.AnalogValue; }
        }

        /// <summary>
        /// SssAvg: noise flag of the analog value
        /// </summary>
        public NoiseFlag SssAvgAnalogNF
        {
            get { return _traceCollectionRowBaseLte.SssAvgAdditional.AnalogNF; }
        }

        /// <summary>
        /// SssAvg: total
        /// </summary>
        public float SssAvgTotal
        {
            get { return _traceCollectionRowBaseLte.SssAvgAdditional.TotalValue; }
        }

        /// <summary>
        /// PssMax: value
        /// </summary>
        public float PssMax
        {
            get { return _traceCollectionRowBaseLte.PssMax.TraceValue; }
        }

        /// <summary>
        /// PssMax: analog value
        /// </summary>
        public float PssMaxAnalog
        {
            get { return _traceCollectionRowBaseLte.PssMaxAdditional.AnalogValue; }
        }

        /// <summary>
        /// PssMax: noise flag of the analog value
        /// </summary>
        public NoiseFlag PssMaxAnalogNF
        {
            get { return _traceCollectionRowBaseLte.PssMaxAdditional.AnalogNF; }
        }

        /// <summary>
        /// PssMax: total
        /// </summary>
        public float PssMaxTotal
        {
            get { return _traceCollectionRowBaseLte.PssMaxAdditional.TotalValue; }
        }

        /// <summary>
        /// Rs0Max: value
        /// </summary>
        public float Rs0Max
        {
            get { return _traceCollectionRowBaseLte.Rs0Max.TraceValue; }
        }

        /// <summary>
        /// Rs0Max: analog value
        /// </summary>
        public float Rs0MaxAnalog
        {
            get { return _traceCollectionRowBaseLte.Rs0MaxAdditional.AnalogValue; }
        }

        /// <summary>
        /// Rs0Max: noise flag of the analog value
        /// </summary>
        public NoiseFlag Rs0MaxAnalogNF
        {
            get { return _traceCollectionRowBaseLte.Rs0MaxAdditional.AnalogNF; }
        }

        /// <summary>
        /// Rs0Max: total
        /// </summary>
        public float Rs0MaxTotal
        {
            get { return _traceCollectionRowBaseLte.Rs0MaxAdditional.TotalValue; }
        }

        /// <summary>
        /// Rs1Max: value
        /// </summary>
        public float Rs1Max
        {
            get { return _traceCollectionRowBaseLte.Rs1Max.TraceValue; }
        }

        /// <summary>
        /// Rs1Max: analog value
        /// </summary>
        public float Rs1MaxAnalog
        {
            get { return _traceCollectionRowBaseLte.Rs1MaxAdditional.AnalogValue; }
        }

        /// <summary>
        /// Rs1Max: noise flag of the analog value
        /// </summary>
        public NoiseFlag Rs1MaxAnalogNF
        {
            get { return _traceCollectionRowBaseLte.Rs1MaxAdditional.AnalogNF; }
        }

        /// <summary>
        /// Rs1Max: total
        /// </summary>
        public float Rs1MaxTotal
        {
            get { return _traceCollectionRowBaseLte.Rs1MaxAdditional.TotalValue; }
        }

        /// <summary>
        /// Rs2Max: value
        /// </summary>
        public float Rs2Max
        {
            get { return _traceCollectionRowBaseLte.Rs2Max.TraceValue; }
        }

        /// <summary>
        /// Rs2Max: analog value
        /// </summary>
        public float Rs2MaxAnalog
        {
            get { return _traceCollectionRowBaseLte.Rs2MaxAdditional.AnalogValue; }
        }

        /// <summary>
        /// Rs2Max: noise flag of the analog value
        /// </summary>
        public NoiseFlag Rs2MaxAnalogNF
        {
            get { return _traceCollectionRowBaseLte.Rs2MaxAdditional.AnalogNF; }
        }

        /// <summary>
        /// Rs2Max: total
        /// </summary>
        public float Rs2MaxTotal
        {
            get { return _traceCollectionRowBaseLte.Rs2MaxAdditional.TotalValue; }
        }

        /// <summary>
        /// Rs3Max: value
        /// </summary>
        public float Rs3Max
        {
            get { return _traceCollectionRowBaseLte.Rs3Max.TraceValue; }
        }

        /// <summary>
        /// Rs3Max: analog value
        /// </summary>
        public float Rs3MaxAnalog
        {
            get { return _traceCollectionRowBaseLte.Rs3MaxAdditional.AnalogValue; }
        }

        /// <summary>
        /// Rs3Max: noise flag of the analog value
        /// </summary>
        public NoiseFlag Rs3MaxAnalogNF
        {
            get { return _traceCollectionRowBaseLte.Rs3MaxAdditional.AnalogNF; }
        }

        /// <summary>
        /// Rs3Max: total
        /// </summary>
        public float Rs3MaxTotal
        {
            get { return _traceCollectionRowBaseLte.Rs3MaxAdditional.TotalValue; }
        }

        /// <summary>
        /// RsAvgMax: value
        /// </summary>
        public float RsAvgMax
        {
            get { return _traceCollectionRowBaseLte.RsAvgMax.TraceValue; }
        }

        /// <summary>
        /// RsAvgMax: analog value
        /// </summary>
        public float RsAvgMaxAnalog
        {
            get { return _traceCollectionRowBaseLte.RsAvgMaxAdditional.AnalogValue; }
        }

        /// <summary>
        /// RsAvgMax: noise flag of the analog value
        /// </summary>
        public NoiseFlag RsAvgMaxAnalogNF
        {
            get { return _traceCollectionRowBaseLte.RsAvgMaxAdditional.AnalogNF; }
        }

        /// <summary>
        /// RsAvgMax: total
        /// </summary>
        public float RsAvgMaxTotal
        {
            get { return _traceCollectionRowBaseLte.RsAvgMaxAdditional.TotalValue; }
        }

        /// <summary>
        /// RsMaxMax: value
        /// </summary>
        public float RsMaxMax
        {
            get { return _traceCollectionRowBaseLte.RsMaxMax.TraceValue; }
        }

        /// <summary>
        /// RsMaxMax: analog value
        /// </summary>
        public float RsMaxMaxAnalog
        {
            get { return _traceCollectionRowBaseLte.RsMaxMaxAdditional.AnalogValue; }
        }

        /// <summary>
        /// RsMaxMax: noise flag of the analog value
        /// </summary>
        public NoiseFlag RsMaxMaxAnalogNF
        {
            get { return _traceCollectionRowBaseLte.RsMaxMaxAdditional.AnalogNF; }
        }

        /// <summary>
        /// RsMaxMax: total
        /// </summary>
        public float RsMaxMaxTotal
        {
            get { return _traceCollectionRowBaseLte.RsMaxMaxAdditional.TotalValue; }
        }

        /// <summary>
        /// RsSumMax: value
        /// </summary>
        public float RsSumMax
        {
            get { return _traceCollectionRowBaseLte.RsSumMax.TraceValue; }
        }

        /// <summary>
        /// RsSumMax: analog value
        /// </summary>
        public float RsSumMaxAnalog
        {
            get { return _traceCollectionRowBaseLte.RsSumMaxAdditional.AnalogValue; }
        }

        /// <summary>
        /// RsSumMax: noise flag of the analog value
        /// </summary>
        public NoiseFlag RsSumMaxAnalogNF
        {
            get { return _traceCollectionRowBaseLte.RsSumMaxAdditional.AnalogNF; }
        }

        /// <summary>
        /// RsSumMax: total
        /// </summary>
        public float RsSumMaxTotal
        {
            get { return _traceCollectionRowBaseLte.RsSumMaxAdditional.TotalValue; }
        }

        /// <summary>
        /// SssMax: value
        /// </summary>
        public float SssMax
        {
            get { return _traceCollectionRowBaseLte.SssMax.TraceValue; }
        }

        /// <summary>
        /// SssMax: analog value
        /// </summary>
        public float SssMaxAnalog
        {
            get { return _traceCollectionRowBaseLte.SssMaxAdditional.AnalogValue; }
        }

        /// <summary>
        /// SssMax: noise flag of the analog value
        /// </summary>
        public NoiseFlag SssMaxAnalogNF
        {
            get { return _traceCollectionRowBaseLte.SssMaxAdditional.AnalogNF; }
        }

        /// <summary>
        /// SssMax: total
        /// </summary>
        public float SssMaxTotal
        {
            get { return _traceCollectionRowBaseLte.SssMaxAdditional.TotalValue; }
        }

        /// <summary>
        /// PssMin: value
        /// </summary>
        public float PssMin
        {
            get { return _traceCollectionRowBaseLte.PssMin.TraceValue; }
        }

        /// <summary>
        /// PssMin: analog value
        /// </summary>
        public float PssMinAnalog
        {
            get { return _traceCollectionRowBaseLte.PssMinAdditional.AnalogValue; }
        }

        /// <summary>
        /// PssMin: noise flag of the analog value
        /// </summary>
        public NoiseFlag PssMinAnalogNF
        {
            get { return _traceCollectionRowBaseLte.PssMinAdditional.AnalogNF; }
        }

        /// <summary>
        /// PssMin: total
        /// </summary>
        public float PssMinTotal
        {
            get { return _traceCollectionRowBaseLte.PssMinAdditional.TotalValue; }
        }

        /// <summary>
        /// Rs0Min: value
        /// </summary>
        public float Rs0Min
        {
            get { return _traceCollectionRowBaseLte.Rs0Min.TraceValue; }
        }

        /// <summary>
        /// Rs0Min: analog value
        /// </summary>
        public float Rs0MinAnalog
        {
            get { return _traceCollectionRowBaseLte.Rs0MinAdditional.AnalogValue; }
        }

        /// <summary>
        /// Rs0Min: noise flag of the analog value
        /// </summary>
        public NoiseFlag Rs0MinAnalogNF
        {
            get { return _traceCollectionRowBaseLte.Rs0MinAdditional.AnalogNF; }
        }

        /// <summary>
        /// Rs0Min: total
        /// </summary>
        public float Rs0MinTotal
        {
            get { return _traceCollectionRowBaseLte.Rs0MinAdditional.TotalValue; }
        }

        /// <summary>
        /// Rs1Min: value
        /// </summary>
        public float Rs1Min
        {
            get { return _traceCollectionRowBaseLte.Rs1Min.TraceValue; }
        }

        /// <summary>
        /// Rs1Min: analog value
        /// </summary>
        public float Rs1MinAnalog
        {
            get { return _traceCollectionRowBaseLte.Rs1MinAdditional.AnalogValue; }
        }

        /// <summary>
        /// Rs1Min: noise flag of the analog value
        /// </summary>
        public NoiseFlag Rs1MinAnalogNF
        {
            get { return _traceCollectionRowBaseLte.Rs1MinAdditional.AnalogNF; }
        }

        /// <summary>
        /// Rs1Min: total
        /// </summary>
        public float Rs1MinTotal
        {
            get { return _traceCollectionRowBaseLte.Rs1MinAdditional.TotalValue; }
        }

        /// <summary>
        /// Rs2Min: value
        /// </summary>
        public float Rs2Min
        {
            get { return _traceCollectionRowBaseLte.Rs2Min.TraceValue; }
        }

        /// <summary>
        /// Rs2Min: analog value
        /// </summary>
        public float Rs2MinAnalog
        {
            get { return _traceCollectionRowBaseLte.Rs2MinAdditional.AnalogValue; }
        }

        /// <summary>
        /// Rs2Min: noise flag of the analog value
        /// </summary>
        public NoiseFlag Rs2MinAnalogNF
        {
            get { return _traceCollectionRowBaseLte.Rs2MinAdditional.AnalogNF; }
        }

        /// <summary>
        /// Rs2Min: total
        /// </summary>
        public float Rs2MinTotal
        {
            get { return _traceCollectionRowBaseLte.Rs2MinAdditional.TotalValue; }
        }

        /// <summary>
        /// Rs3Min: value
        /// </summary>
        public float Rs3Min
        {
            get { return _traceCollectionRowBaseLte.Rs3Min.TraceValue; }
        }

        /// <summary>
        /// Rs3Min: analog value
        /// </summary>
        public float Rs3MinAnalog
        {
            get { return _traceCollectionRowBaseLte.Rs3MinAdditional.AnalogValue; }
        }

        /// <summary>
        /// Rs3Min: noise flag of the analog value
        /// </summary>
        public NoiseFlag Rs3MinAnalogNF
        {
            get { return _traceCollectionRowBaseLte.Rs3MinAdditional.AnalogNF; }
        }

        /// <summary>
        /// Rs3Min: total
        /// </summary>
        public float Rs3MinTotal
        {
            get { return _traceCollectionRowBaseLte.Rs3MinAdditional.TotalValue; }
        }

        /// <summary>
        /// RsAvgMin: value
        /// </summary>
        public float RsAvgMin
        {
            get { return _traceCollectionRowBaseLte.RsAvgMin.TraceValue; }
        }

        /// <summary>
        /// RsAvgMin: analog value
        /// </summary>
        public float RsAvgMinAnalog
        {
            get { return _traceCollectionRowBaseLte.RsAvgMinAdditional.AnalogValue; }
        }

        /// <summary>
        /// RsAvgMin: noise flag of the analog value
        /// </summary>
        public NoiseFlag RsAvgMinAnalogNF
        {
            get { return _traceCollectionRowBaseLte.RsAvgMinAdditional.AnalogNF; }
        }

        /// <summary>
        /// RsAvgMin: total
        /// </summary>
        public float RsAvgMinTotal
        {
            get { return _traceCollectionRowBaseLte.RsAvgMinAdditional.TotalValue; }
        }

        /// <summary>
        /// RsMaxMin: value
        /// </summary>
        public float RsMaxMin
        {
            get { return _traceCollectionRowBaseLte.RsMaxMin.TraceValue; }
        }

        /// <summary>
        /// RsMaxMin: analog value
        /// </summary>
        public float RsMaxMinAnalog
        {
            get { return _traceCollectionRowBaseLte.RsMaxMinAdditional.AnalogValue; }
        }

        /// <summary>
        /// RsMaxMin: noise flag of the analog value
        /// </summary>
        public NoiseFlag RsMaxMinAnalogNF
        {
            get { return _traceCollectionRowBaseLte.RsMaxMinAdditional.AnalogNF; }
        }

        /// <summary>
        /// RsMaxMin: total
        /// </summary>
        public float RsMaxMinTotal
        {
            get { return _traceCollectionRowBaseLte.RsMaxMinAdditional.TotalValue; }
        }

        /// <summary>
        /// RsSumMin: value
        /// </summary>
        public float RsSumMin
        {
            get { return _traceCollectionRowBaseLte.RsSumMin.TraceValue; }
        }

        /// <summary>
        /// RsSumMin: analog value
        /// </summary>
        public float RsSumMinAnalog
        {
            get { return _traceCollectionRowBaseLte.RsSumMinAdditional.AnalogValue; }
        }

        /// <summary>
        /// RsSumMin: noise flag of the analog value
        /// </summary>
        public NoiseFlag RsSumMinAnalogNF
        {
            get { return _traceCollectionRowBaseLte.RsSumMinAdditional.AnalogNF; }
        }

        /// <summary>
        /// RsSumMin: total
        /// </summary>
        public float RsSumMinTotal
        {
            get { return _traceCollectionRowBaseLte.RsSumMinAdditional.TotalValue; }
        }

        /// <summary>
        /// SssMin: value
        /// </summary>
        public float SssMin
        {
            get { return _traceCollectionRowBaseLte.SssMin.TraceValue; }
        }

        /// <summary>
        /// SssMin: analog value
        /// </summary>
        public float SssMinAnalog
        {
            get { return _traceCollectionRowBaseLte.SssMinAdditional.AnalogValue; }
        }

        /// <summary>
        /// SssMin: noise flag of the analog value
        /// </summary>
        public NoiseFlag SssMinAnalogNF
        {
            get { return _traceCollectionRowBaseLte.SssMinAdditional.AnalogNF; }
        }

        /// <summary>
        /// SssMin: total
        /// </summary>
        public float SssMinTotal
        {
            get { return _traceCollectionRowBaseLte.SssMinAdditional.TotalValue; }
        }

        /// <summary>
        /// PssMnA: value
        /// </summary>
        public float PssMnA
        {
            get { return _traceCollectionRowBaseLte.PssMnA.TraceValue; }
        }

        /// <summary>
        /// PssMnA: analog value
        /// </summary>
        public float PssMnA_Analog
        {
            get { return _traceCollectionRowBaseLte.PssMnAAdditional.AnalogValue; }
        }

        /// <summary>
        /// PssMnA: noise flag of the analog value
        /// </summary>
        public NoiseFlag PssMnA_AnalogNF
        {
            get { return _traceCollectionRowBaseLte.PssMnAAdditional.AnalogNF; }
        }

        /// <summary>
        /// PssMnA: total
        /// </summary>
        public float PssMnATotal
        {
            get { return _traceCollectionRowBaseLte.PssMnAAdditional.TotalValue; }
        }

        /// <summary>
        /// Rs0MnA: value
        /// </summary>
        public float Rs0MnA
        {
            get { return _traceCollectionRowBaseLte.Rs0MnA.TraceValue; }
        }

        /// <summary>
        /// Rs0MnA: analog value
        /// </summary>
        public float Rs0MnA_Analog
        {
            get { return _traceCollectionRowBaseLte.Rs0MnAAdditional.AnalogValue; }
        }

        /// <summary>
        /// Rs0MnA: noise flag of the analog value
        /// </summary>
        public NoiseFlag Rs0MnA_AnalogNF
        {
            get { return _traceCollectionRowBaseLte.Rs0MnAAdditional.AnalogNF; }
        }

        /// <summary>
        /// Rs0MnA: total
        /// </summary>
        public float Rs0MnATotal
        {
            get { return _traceCollectionRowBaseLte.Rs0MnAAdditional.TotalValue; }
        }

        /// <summary>
        /// Rs1MnA: value
        /// </summary>
        public float Rs1MnA
        {
            get { return _traceCollectionRowBaseLte.Rs1MnA.TraceValue; }
        }

        /// <summary>
        /// Rs1MnA: analog value
        /// </summary>
        public float Rs1MnA_Analog
        {
            get { return _traceCollectionRowBaseLte.Rs1MnAAdditional.AnalogValue; }
        }

        /// <summary>
        /// Rs1MnA: noise flag of the analog value
        /// </summary>
        public NoiseFlag Rs1MnA_AnalogNF
        {
            get { return _traceCollectionRowBaseLte.Rs1MnAAdditional.AnalogNF; }
        }

        /// <summary>
        /// Rs1MnA: total
        /// </summary>
        public float Rs1MnATotal
        {
            get { return _traceCollectionRowBaseLte.Rs1MnAAdditional.TotalValue; }
        }

        /// <summary>
        /// Rs2MnA: value
        /// </summary>
        public float Rs2MnA
        {
            get { return _traceCollectionRowBaseLte.Rs2MnA.TraceValue; }
        }

        /// <summary>
        /// Rs2MnA: analog value
        /// </summary>
        public float Rs2MnA_Analog
        {
            get { return _traceCollectionRowBaseLte.Rs2MnAAdditional.AnalogValue; }
        }

        /// <summary>
        /// Rs2MnA: noise flag of the analog value
        /// </summary>
        public NoiseFlag Rs2MnA_AnalogNF
        {
            get { return _traceCollectionRowBaseLte.Rs2MnAAdditional.AnalogNF; }
        }

        /// <summary>
        /// Rs2MnA: total
        /// </summary>
        public float Rs2MnATotal
        {
            get { return _traceCollectionRowBaseLte.Rs2MnAAdditional.TotalValue; }
        }

        /// <summary>
        /// Rs3MnA: value
        /// </summary>
        public float Rs3MnA
        {
            get { return _traceCollectionRowBaseLte.Rs3MnA.TraceValue; }
        }

        /// <summary>
        /// Rs3MnA: analog value
        /// </summary>
        public float Rs3MnA_Analog
        {
            get { return _traceCollectionRowBaseLte.Rs3MnAAdditional.AnalogValue; }
        }

        /// <summary>
        /// Rs3MnA: noise flag of the analog value
        /// </summary>
        public NoiseFlag Rs3MnA_AnalogNF
        {
            get { return _traceCollectionRowBaseLte.Rs3MnAAdditional.AnalogNF; }
        }

        /// <summary>
        /// Rs3MnA: total
        /// </summary>
        public float Rs3MnATotal
        {
            get { return _traceCollectionRowBaseLte.Rs3MnAAdditional.TotalValue; }
        }

        /// <summary>
        /// RsAvgMnA: value
        /// </summary>
        public float RsAvgMnA
        {
            get { return _traceCollectionRowBaseLte.RsAvgMnA.TraceValue; }
        }

        /// <summary>
        /// RsAvgMnA: analog value
        /// </summary>
        public float RsAvgMnA_Analog
        {
            get { return _traceCollectionRowBaseLte.RsAvgMnAAdditional.AnalogValue; }
        }

        /// <summary>
        /// RsAvgMnA: noise flag of the analog value
        /// </summary>
        public NoiseFlag RsAvgMnA_AnalogNF
        {
            get { return _traceCollectionRowBaseLte.RsAvgMnAAdditional.AnalogNF; }
        }

        /// <summary>
        /// RsAvgMnA: total
        /// </summary>
        public float RsAvgMnATotal
        {
            get { return _traceCollectionRowBaseLte.RsAvgMnAAdditional.TotalValue; }
        }

        /// <summary>
        /// RsMaxMnA: value
        /// </summary>
        public float RsMaxMnA
        {
            get { return _traceCollectionRowBaseLte.RsMaxMnA.TraceValue; }
        }

        /// <summary>
        /// RsMaxMnA: analog value
        /// </summary>
        public float RsMaxMnA_Analog
        {
            get { return _traceCollectionRowBaseLte.RsMaxMnAAdditional.AnalogValue; }
        }

        /// <summary>
        /// RsMaxMnA: noise flag of the analog value
        /// </summary>
        public NoiseFlag RsMaxMnA_AnalogNF
        {
            get { return _traceCollectionRowBaseLte.RsMaxMnAAdditional.AnalogNF; }
        }

        /// <summary>
        /// RsMaxMnA: total
        /// </summary>
        public float RsMaxMnATotal
        {
            get { return _traceCollectionRowBaseLte.RsMaxMnAAdditional.TotalValue; }
        }

        /// <summary>
        /// RsSumMnA: value
        /// </summary>
        public float RsSumMnA
        {
            get { return _traceCollectionRowBaseLte.RsSumMnA.TraceValue; }
        }

        /// <summary>
        /// RsSumMnA: analog value
        /// </summary>
        public float RsSumMnA_Analog
        {
            get { return _traceCollectionRowBaseLte.RsSumMnAAdditional.AnalogValue; }
        }

        /// <summary>
        /// RsSumMnA: noise flag of the analog value
        /// </summary>
        public NoiseFlag RsSumMnA_AnalogNF
        {
            get { return _traceCollectionRowBaseLte.RsSumMnAAdditional.AnalogNF; }
        }

        /// <summary>
        /// RsSumMnA: total
        /// </summary>
        public float RsSumMnATotal
        {
            get { return _traceCollectionRowBaseLte.RsSumMnAAdditional.TotalValue; }
        }

        /// <summary>
        /// SssMnA: value
        /// </summary>
        public float SssMnA
        {
            get { return _traceCollectionRowBaseLte.SssMnA.TraceValue; }
        }

        /// <summary>
        /// SssMnA: analog value
        /// </summary>
        public float SssMnA_Analog
        {
            get { return _traceCollectionRowBaseLte.SssMnAAdditional.AnalogValue; }
        }

        /// <summary>
        /// SssMnA: noise flag of the analog value
        /// </summary>
        public NoiseFlag SssMnA_AnalogNF
        {
            get { return _traceCollectionRowBaseLte.SssMnAAdditional.AnalogNF; }
        }

        /// <summary>
        /// SssMnA: total
        /// </summary>
        public float SssMnATotal
        {
            get { return _traceCollectionRowBaseLte.SssMnAAdditional.TotalValue; }
        }

        /// <summary>
        /// PssMxA: value
        /// </summary>
        public float PssMxA
        {
            get { return _traceCollectionRowBaseLte.PssMxA.TraceValue; }
        }

        /// <summary>
        /// PssMxA: analog value
        /// </summary>
        public float PssMxA_Analog
        {
            get { return _traceCollectionRowBaseLte.PssMxAAdditional.AnalogValue; }
        }

        /// <summary>
        /// PssMxA: noise flag of the analog value
        /// </summary>
        public NoiseFlag PssMxA_AnalogNF
        {
            get { return _traceCollectionRowBaseLte.PssMxAAdditional.AnalogNF; }
        }

        /// <summary>
        /// PssMxA: total
        /// </summary>
        public float PssMxATotal
        {
            get { return _traceCollectionRowBaseLte.PssMxAAdditional.TotalValue; }
        }

        /// <summary>
        /// Rs0MxA: value
        /// </summary>
        public float Rs0MxA
        {
            get { return _traceCollectionRowBaseLte.Rs0MxA.TraceValue; }
        }

        /// <summary>
        /// Rs0MxA: analog value
        /// </summary>
        public float Rs0MxA_Analog
        {
            get { return _traceCollectionRowBaseLte.Rs0MxAAdditional.AnalogValue; }
        }

        /// <summary>
        /// Rs0MxA: noise flag of the analog value
        /// </summary>
        public NoiseFlag Rs0MxA_AnalogNF
        {
            get { return _traceCollectionRowBaseLte.Rs0MxAAdditional.AnalogNF; }
        }

        /// <summary>
        /// Rs0MxA: total
        /// </summary>
        public float Rs0MxATotal
        {
            get { return _traceCollectionRowBaseLte.Rs0MxAAdditional.TotalValue; }
        }

        /// <summary>
        /// Rs1MxA: value
        /// </summary>
        public float Rs1MxA
        {
            get { return _traceCollectionRowBaseLte.Rs1MxA.TraceValue; }
        }

        /// <summary>
        /// Rs1MxA: analog value
        /// </summary>
        public float Rs1MxA_Analog
        {
            get { return _traceCollectionRowBaseLte.Rs1MxAAdditional.AnalogValue; }
        }

        /// <summary>
        /// Rs1MxA: noise flag of the analog value
        /// </summary>
        public NoiseFlag Rs1MxA_AnalogNF
        {
            get { return _traceCollectionRowBaseLte.Rs1MxAAdditional.AnalogNF; }
        }

        /// <summary>
        /// Rs1MxA: total
        /// </summary>
        public float Rs1MxATotal
        {
            get { return _traceCollectionRowBaseLte.Rs1MxAAdditional.TotalValue; }
        }

        /// <summary>
        /// Rs2MxA: value
        /// </summary>
        public float Rs2MxA
        {
            get { return _traceCollectionRowBaseLte.Rs2MxA.TraceValue; }
        }

        /// <summary>
        /// Rs2MxA: analog value
        /// </summary>
        public float Rs2MxA_Analog
        {
            get { return _traceCollectionRowBaseLte.Rs2MxAAdditional.AnalogValue; }
        }

        /// <summary>
        /// Rs2MxA: noise flag of the analog value
        /// </summary>
        public NoiseFlag Rs2MxA_AnalogNF
        {
            get { return _traceCollectionRowBaseLte.Rs2MxAAdditional.AnalogNF; }
        }

        /// <summary>
        /// Rs2MxA: total
        /// </summary>
        public float Rs2MxATotal
        {
            get { return _traceCollectionRowBaseLte.Rs2MxAAdditional.TotalValue; }
        }

        /// <summary>
        /// Rs3MxA: value
        /// </summary>
        public float Rs3MxA
        {
            get { return _traceCollectionRowBaseLte.Rs3MxA.TraceValue; }
        }

        /// <summary>
        /// Rs3MxA: analog value
        /// </summary>
        public float Rs3MxA_Analog
        {
            get { return _traceCollectionRowBaseLte.Rs3MxAAdditional.AnalogValue; }
        }

        /// <summary>
        /// Rs3MxA: noise flag of the analog value
        /// </summary>
        public NoiseFlag Rs3MxA_AnalogNF
        {
            get { return _traceCollectionRowBaseLte.Rs3MxAAdditional.AnalogNF; }
        }

        /// <summary>
        /// Rs3MxA: total
        /// </summary>
        public float Rs3MxATotal
        {
            get { return _traceCollectionRowBaseLte.Rs3MxAAdditional.TotalValue; }
        }

        /// <summary>
        /// RsAvgMxA: value
        /// </summary>
        public float RsAvgMxA
        {
            get { return _traceCollectionRowBaseLte.RsAvgMxA.TraceValue; }
        }

        /// <summary>
        /// RsAvgMxA: analog value
        /// </summary>
        public float RsAvgMxA_Analog
        {
            get { return _traceCollectionRowBaseLte.RsAvgMxAAdditional.AnalogValue; }
        }

        /// <summary>
        /// RsAvgMxA: noise flag of the analog value
        /// </summary>
        public NoiseFlag RsAvgMxA_AnalogNF
        {
            get { return _traceCollectionRowBaseLte.RsAvgMxAAdditional.AnalogNF; }
        }

        /// <summary>
        /// RsAvgMxA: total
        /// </summary>
        public float RsAvgMxATotal
        {
            get { return _traceCollectionRowBaseLte.RsAvgMxAAdditional.TotalValue; }
        }

        /// <summary>
        /// RsMaxMxA: value
        /// </summary>
        public float RsMaxMxA
        {
            get { return _traceCollectionRowBaseLte.RsMaxMxA.TraceValue; }
        }

        /// <summary>
        /// RsMaxMxA: analog value
        /// </summary>
        public float RsMaxMxA_Analog
        {
            get { return _traceCollectionRowBaseLte.RsMaxMxAAdditional.AnalogValue; }
        }

        /// <summary>
        /// RsMaxMxA: noise flag of the analog value
        /// </summary>
        public NoiseFlag RsMaxMxA_AnalogNF
        {
            get { return _traceCollectionRowBaseLte.RsMaxMxAAdditional.AnalogNF; }
        }

        /// <summary>
        /// RsMaxMxA: total
        /// </summary>
        public float RsMaxMxATotal
        {
            get { return _traceCollectionRowBaseLte.RsMaxMxAAdditional.TotalValue; }
        }

        /// <summary>
        /// RsSumMxA: value
        /// </summary>
        public float RsSumMxA
        {
            get { return _traceCollectionRowBaseLte.RsSumMxA.TraceValue; }
        }

        /// <summary>
        /// RsSumMxA: analog value
        /// </summary>
        public float RsSumMxA_Analog
        {
            get { return _traceCollectionRowBaseLte.RsSumMxAAdditional.AnalogValue; }
        }

        /// <summary>
        /// RsSumMxA: noise flag of the analog value
        /// </summary>
        public NoiseFlag RsSumMxA_AnalogNF
        {
            get { return _traceCollectionRowBaseLte.RsSumMxAAdditional.AnalogNF; }
        }

        /// <summary>
        /// RsSumMxA: total
        /// </summary>
        public float RsSumMxATotal
        {
            get { return _traceCollectionRowBaseLte.RsSumMxAAdditional.TotalValue; }
        }

        /// <summary>
        /// SssMxA: value
        /// </summary>
        public float SssMxA
        {
            get { return _traceCollectionRowBaseLte.SssMxA.TraceValue; }
        }

        /// <summary>
        /// SssMxA: analog value
        /// </summary>
        public float SssMxA_Analog
        {
            get { return _traceCollectionRowBaseLte.SssMxAAdditional.AnalogValue; }
        }

        /// <summary>
        /// SssMxA: noise flag of the analog value
        /// </summary>
        public NoiseFlag SssMxA_AnalogNF
        {
            get { return _traceCollectionRowBaseLte.SssMxAAdditional.AnalogNF; }
        }

        /// <summary>
        /// SssMxA: total
        /// </summary>
        public float SssMxATotal
        {
            get { return _traceCollectionRowBaseLte.SssMxAAdditional.TotalValue; }
        }

        /// <summary>
        /// PssStd: value
        /// </summary>
        public float PssStd
        {
            get { return _traceCollectionRowBaseLte.PssStd.TraceValue; }
        }

        /// <summary>
        /// PssStd: analog value
        /// </summary>
        public float PssStdAnalog
        {
            get { return _traceCollectionRowBaseLte.PssStdAdditional.AnalogValue; }
        }

        /// <summary>
        /// PssStd: noise flag of the analog value
        /// </summary>
        public NoiseFlag PssStdAnalogNF
        {
            get { return _traceCollectionRowBaseLte.PssStdAdditional.AnalogNF; }
        }

        /// <summary>
        /// PssStd: total
        /// </summary>
        public float PssStdTotal
        {
            get { return _traceCollectionRowBaseLte.PssStdAdditional.TotalValue; }
        }

        /// <summary>
        /// Rs0Std: value
        /// </summary>
        public float Rs0Std
        {
            get { return _traceCollectionRowBaseLte.Rs0Std.TraceValue; }
        }

        /// <summary>
        /// Rs0Std: analog value
        /// </summary>
        public float Rs0StdAnalog
        {
            get { return _traceCollectionRowBaseLte.Rs0StdAdditional.AnalogValue; }
        }

        /// <summary>
        /// Rs0Std: noise flag of the analog value
        /// </summary>
        public NoiseFlag Rs0StdAnalogNF
        {
            get { return _traceCollectionRowBaseLte.Rs0StdAdditional.AnalogNF; }
        }

        /// <summary>
        /// Rs0Std: total
        /// </summary>
        public float Rs0StdTotal
        {
            get { return _traceCollectionRowBaseLte.Rs0StdAdditional.TotalValue; }
        }

        /// <summary>
        /// Rs1Std: value
        /// </summary>
        public float Rs1Std
        {
            get { return _traceCollectionRowBaseLte.Rs1Std.TraceValue; }
        }

        /// <summary>
        /// Rs1Std: analog value
        /// </summary>
        public float Rs1StdAnalog
        {
            get { return _traceCollectionRowBaseLte.Rs1StdAdditional.AnalogValue; }
        }

        /// <summary>
        /// Rs1Std: noise flag of the analog value
        /// </summary>
        public NoiseFlag Rs1StdAnalogNF
        {
            get { return _traceCollectionRowBaseLte.Rs1StdAdditional.AnalogNF; }
        }

        /// <summary>
        /// Rs1Std: total
        /// </summary>
        public float Rs1StdTotal
        {
            get { return _traceCollectionRowBaseLte.Rs1StdAdditional.TotalValue; }
        }

        /// <summary>
        /// Rs2Std: value
        /// </summary>
        public float Rs2Std
        {
            get { return _traceCollectionRowBaseLte.Rs2Std.TraceValue; }
        }

        /// <summary>
        /// Rs2Std: analog value
        /// </summary>
        public float Rs2StdAnalog
        {
            get { return _traceCollectionRowBaseLte.Rs2StdAdditional.AnalogValue; }
        }

        /// <summary>
        /// Rs2Std: noise flag of the analog value
        /// </summary>
        public NoiseFlag Rs2StdAnalogNF
        {
            get { return _traceCollectionRowBaseLte.Rs2StdAdditional.AnalogNF; }
        }

        /// <summary>
        /// Rs2Std: total
        /// </summary>
        public float Rs2StdTotal
        {
            get { return _traceCollectionRowBaseLte.Rs2StdAdditional.TotalValue; }
        }

        /// <summary>
        /// Rs3Std: value
        /// </summary>
        public float Rs3Std
        {
            get { return _traceCollectionRowBaseLte.Rs3Std.TraceValue; }
        }

        /// <summary>
        /// Rs3Std: analog value
        /// </summary>
        public float Rs3StdAnalog
        {
            get { return _traceCollectionRowBaseLte.Rs3StdAdditional.AnalogValue; }
        }

        /// <summary>
        /// Rs3Std: noise flag of the analog value
        /// </summary>
        public NoiseFlag Rs3StdAnalogNF
        {
            get { return _traceCollectionRowBaseLte.Rs3StdAdditional.AnalogNF; }
        }

        /// <summary>
        /// Rs3Std: total
        /// </summary>
        public float Rs3StdTotal
        {
            get { return _traceCollectionRowBaseLte.Rs3StdAdditional.TotalValue; }
        }

        /// <summary>
        /// RsAvgStd: value
        /// </summary>
        public float RsAvgStd
        {
            get { return _traceCollectionRowBaseLte.RsAvgStd.TraceValue; }
        }

        /// <summary>
        /// RsAvgStd: analog value
        /// </summary>
        public float RsAvgStdAnalog
        {
            get { return _traceCollectionRowBaseLte.RsAvgStdAdditional.AnalogValue; }
        }

        /// <summary>
        /// RsAvgStd: noise flag of the analog value
        /// </summary>
        public NoiseFlag RsAvgStdAnalogNF
        {
            get { return _traceCollectionRowBaseLte.RsAvgStdAdditional.AnalogNF; }
        }

        /// <summary>
        /// RsAvgStd: total
        /// </summary>
        public float RsAvgStdTotal
        {
            get { return _traceCollectionRowBaseLte.RsAvgStdAdditional.TotalValue; }
        }

        /// <summary>
        /// RsMaxStd: value
        /// </summary>
        public float RsMaxStd
        {
            get { return _traceCollectionRowBaseLte.RsMaxStd.TraceValue; }
        }

        /// <summary>
        /// RsMaxStd: analog value
        /// </summary>
        public float RsMaxStdAnalog
        {
            get { return _traceCollectionRowBaseLte.RsMaxStdAdditional.AnalogValue; }
        }

        /// <summary>
        /// RsMaxStd: noise flag of the analog value
        /// </summary>
        public NoiseFlag RsMaxStdAnalogNF
        {
            get { return _traceCollectionRowBaseLte.RsMaxStdAdditional.AnalogNF; }
        }

        /// <summary>
        /// RsMaxStd: total
        /// </summary>
        public float RsMaxStdTotal
        {
            get { return _traceCollectionRowBaseLte.RsMaxStdAdditional.TotalValue; }
        }

        /// <summary>
        /// RsSumStd: value
        /// </summary>
        public float RsSumStd
        {
            get { return _traceCollectionRowBaseLte.RsSumStd.TraceValue; }
        }

        /// <summary>
        /// RsSumStd: analog value
        /// </summary>
        public float RsSumStdAnalog
        {
            get { return _traceCollectionRowBaseLte.RsSumStdAdditional.AnalogValue; }
        }

        /// <summary>
        /// RsSumStd: noise flag of the analog value
        /// </summary>
        public NoiseFlag RsSumStdAnalogNF
        {
            get { return _traceCollectionRowBaseLte.RsSumStdAdditional.AnalogNF; }
        }

        /// <summary>
        /// RsSumStd: total
        /// </summary>
        public float RsSumStdTotal
        {
            get { return _traceCollectionRowBaseLte.RsSumStdAdditional.TotalValue; }
        }

        /// <summary>
        /// SssStd: value
        /// </summary>
        public float SssStd
        {
            get { return _traceCollectionRowBaseLte.SssStd.TraceValue; }
        }

        /// <summary>
        /// SssStd: analog value
        /// </summary>
        public float SssStdAnalog
        {
            get { return _traceCollectionRowBaseLte.SssStdAdditional.AnalogValue; }
        }

        /// <summary>
        /// SssStd: noise flag of the analog value
        /// </summary>
        public NoiseFlag SssStdAnalogNF
        {
            get { return _traceCollectionRowBaseLte.SssStdAdditional.AnalogNF; }
        }

        /// <summary>
        /// SssStd: total
        /// </summary>
        public float SssStdTotal
        {
            get { return _traceCollectionRowBaseLte.SssStdAdditional.TotalValue; }
        }
    }
}
