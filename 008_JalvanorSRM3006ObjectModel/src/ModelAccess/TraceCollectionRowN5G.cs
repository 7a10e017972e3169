using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess
{
    /// <summary>
    /// A row of the 5G NR table: for one cell its id, selection and antennas and, for each signal and
    /// statistic, the value, the analog value (with its noise flag) and the total.
    /// </summary>
    public class TraceCollectionRowN5G : ITraceCollectionRowN5G
    {
        /// <summary>
        /// Index of the cell
        /// </summary>
        protected readonly int _rowIndex;

        private readonly ITraceCollectionRowBaseN5G _traceCollectionRowBaseN5G;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aTraceCollection">traces of the dataset</param>
        /// <param name="aRowIndex">index of the cell</param>
        public TraceCollectionRowN5G(ITraceCollectionN5G aTraceCollection, int aRowIndex)
        {
            _rowIndex = aRowIndex;
            _traceCollectionRowBaseN5G = new TraceCollectionRowBaseN5G(aTraceCollection, aRowIndex);
        }

        /// <summary>
        /// Id of the cell
        /// </summary>
        public short CellId
        {
            get { return _traceCollectionRowBaseN5G.CellId; }
        }

        /// <summary>
        /// The cell is selected
        /// </summary>
        public bool IsSelected
        {
            get { return _traceCollectionRowBaseN5G.IsSelected; }
        }

        /// <summary>
        /// Number of antennas of the cell
        /// </summary>
        public short NoOfAntennas
        {
            get { return _traceCollectionRowBaseN5G.NoOfAntennas; }
        }

        /// <summary>
        /// SssMax Act: value
        /// </summary>
        public float SssMaxAct
        {
            get { return _traceCollectionRowBaseN5G.SssMaxAct.TraceValue; }
        }

        /// <summary>
        /// SssMax Act: analog value
        /// </summary>
        public float SssMaxActAnalog
        {
            get { return _traceCollectionRowBaseN5G.SssMaxActAdditional.AnalogValue; }
        }

        /// <summary>
        /// SssMax Act: noise flag of the analog value
        /// </summary>
        public NoiseFlag SssMaxActAnalogNF
        {
            get { return _traceCollectionRowBaseN5G.SssMaxActAdditional.AnalogNF; }
        }

        /// <summary>
        /// SssMax Act: total
        /// </summary>
        public float SssMaxActTotal
        {
            get { return _traceCollectionRowBaseN5G.SssMaxActAdditional.TotalValue; }
        }

        /// <summary>
        /// SssSum Act: value
        /// </summary>
        public float SssSumAct
        {
            get { return _traceCollectionRowBaseN5G.SssSumAct.TraceValue; }
        }

        /// <summary>
        /// SssSum Act: analog value
        /// </summary>
        public float SssSumActAnalog
        {
            get { return _traceCollectionRowBaseN5G.SssSumActAdditional.AnalogValue; }
        }

        /// <summary>
        /// SssSum Act: noise flag of the analog value
        /// </summary>
        public NoiseFlag SssSumActAnalogNF
        {
            get { return _traceCollectionRowBaseN5G.SssSumActAdditional.AnalogNF; }
        }

        /// <summary>
        /// SssSum Act: total
        /// </summary>
        public float SssSumActTotal
        {
            get { return _traceCollectionRowBaseN5G.SssSumActAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss0 Act: value
        /// </summary>
        public float Sss0Act
        {
            get { return _traceCollectionRowBaseN5G.Sss0Act.TraceValue; }
        }

        /// <summary>
        /// Sss0 Act: analog value
        /// </summary>
        public float Sss0ActAnalog
        {
            get { return _traceCollectionRowBaseN5G.Sss0ActAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss0 Act: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss0ActAnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss0ActAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss0 Act: total
        /// </summary>
        public float Sss0ActTotal
        {
            get { return _traceCollectionRowBaseN5G.Sss0ActAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss1 Act: value
        /// </summary>
        public float Sss1Act
        {
            get { return _traceCollectionRowBaseN5G.Sss1Act.TraceValue; }
        }

        /// <summary>
        /// Sss1 Act: analog value
        /// </summary>
        public float Sss1ActAnalog
        {
            get { return _traceCollectionRowBaseN5G.Sss1ActAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss1 Act: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss1ActAnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss1ActAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss1 Act: total
        /// </summary>
        public float Sss1ActTotal
        {
            get { return _traceCollectionRowBaseN5G.Sss1ActAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss2 Act: value
        /// </summary>
        public float Sss2Act
        {
            get { return _traceCollectionRowBaseN5G.Sss2Act.TraceValue; }
        }

        /// <summary>
        /// Sss2 Act: analog value
        /// </summary>
        public float Sss2ActAnalog
        {
            get { return _traceCollectionRowBaseN5G.Sss2ActAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss2 Act: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss2ActAnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss2ActAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss2 Act: total
        /// </summary>
        public float Sss2ActTotal
        {
            get { return _traceCollectionRowBaseN5G.Sss2ActAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss3 Act: value
        /// </summary>
        public float Sss3Act
        {
            get { return _traceCollectionRowBaseN5G.Sss3Act.TraceValue; }
        }

        /// <summary>
        /// Sss3 Act: analog value
        /// </summary>
        public float Sss3ActAnalog
        {
            get { return _traceCollectionRowBaseN5G.Sss3ActAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss3 Act: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss3ActAnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss3ActAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss3 Act: total
        /// </summary>
        public float Sss3ActTotal
        {
            get { return _traceCollectionRowBaseN5G.Sss3ActAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss4 Act: value
        /// </summary>
        public float Sss4Act
        {
            get { return _traceCollectionRowBaseN5G.Sss4Act.TraceValue; }
        }

        /// <summary>
        /// Sss4 Act: analog value
        /// </summary>
        public float Sss4ActAnalog
        {
            get { return _traceCollectionRowBaseN5G.Sss4ActAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss4 Act: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss4ActAnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss4ActAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss4 Act: total
        /// </summary>
        public float Sss4ActTotal
        {
            get { return _traceCollectionRowBaseN5G.Sss4ActAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss5 Act: value
        /// </summary>
        public float Sss5Act
        {
            get { return _traceCollectionRowBaseN5G.Sss5Act.TraceValue; }
        }

        /// <summary>
        /// Sss5 Act: analog value
        /// </summary>
        public float Sss5ActAnalog
        {
            get { return _traceCollectionRowBaseN5G.Sss5ActAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss5 Act: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss5ActAnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss5ActAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss5 Act: total
        /// </summary>
        public float Sss5ActTotal
        {
            get { return _traceCollectionRowBaseN5G.Sss5ActAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss6 Act: value
        /// </summary>
        public float Sss6Act
        {
            get { return _traceCollectionRowBaseN5G.Sss6Act.TraceValue; }
        }

        /// <summary>
        /// Sss6 Act: analog value
        /// </summary>
        public float Sss6ActAnalog
        {
            get { return _traceCollectionRowBaseN5G.Sss6ActAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss6 Act: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss6ActAnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss6ActAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss6 Act: total
        /// </summary>
        public float Sss6ActTotal
        {
            get { return _traceCollectionRowBaseN5G.Sss6ActAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss7 Act: value
        /// </summary>
        public float Sss7Act
        {
            get { return _traceCollectionRowBaseN5G.Sss7Act.TraceValue; }
        }

        /// <summary>
        /// Sss7 Act: analog value
        /// </summary>
        public float Sss7ActAnalog
        {
            get { return _traceCollectionRowBaseN5G.Sss7ActAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss7 Act: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss7ActAnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss7ActAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss7 Act: total
        /// </summary>
        public float Sss7ActTotal
        {
            get { return _traceCollectionRowBaseN5G.Sss7ActAdditional.TotalValue; }
        }

        /// <summary>
        /// SssMax Avg: value
        /// </summary>
        public float SssMaxAvg
        {
            get { return _traceCollectionRowBaseN5G.SssMaxAvg.TraceValue; }
        }

        /// <summary>
        /// SssMax Avg: analog value
        /// </summary>
        public float SssMaxAvgAnalog
        {
            get { return _traceCollectionRowBaseN5G.SssMaxAvgAdditional.AnalogValue; }
        }

        /// <summary>
        /// SssMax Avg: noise flag of the analog value
        /// </summary>
        public NoiseFlag SssMaxAvgAnalogNF
        {
            get { return _traceCollectionRowBaseN5G.SssMaxAvgAdditional.AnalogNF; }
        }

        /// <summary>
        /// SssMax Avg: total
        /// </summary>
        public float SssMaxAvgTotal
        {
            get { return _traceCollectionRowBaseN5G.SssMaxAvgAdditional.TotalValue; }
        }

        /// <summary>
        /// SssSum Avg: value
        /// </summary>
        public float SssSumAvg
        {
            get { return _traceCollectionRowBaseN5G.SssSumAvg.TraceValue; }
        }

        /// <summary>
        /// SssSum Avg: analog value
        /// </summary>
        public float SssSumAvgAnalog
        {
            get { return _traceCollectionRowBaseN5G.SssSumAvgAdditional.AnalogValue; }
        }

        /// <summary>
        /// SssSum Avg: noise flag of the analog value
        /// </summary>
        public NoiseFlag SssSumAvgAnalogNF
        {
            get { return _traceCollectionRowBaseN5G.SssSumAvgAdditional.AnalogNF; }
        }

        /// <summary>
        /// SssSum Avg: total
        /// </summary>
        public float SssSumAvgTotal
        {
            get { return _traceCollectionRowBaseN5G.SssSumAvgAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss0 Avg: value
        /// </summary>
        public float Sss0Avg
        {
            get { return _traceCollectionRowBaseN5G.Sss0Avg.TraceValue; }
        }

        /// <summary>
        /// Sss0 Avg: analog value
        /// </summary>
        public float Sss0AvgAnalog
        {
            get { return _traceCollectionRowBaseN5G.Sss0AvgAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss0 Avg: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss0AvgAnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss0AvgAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss0 Avg: total
        /// </summary>
        public float Sss0AvgTotal
        {
            get { return _traceCollectionRowBaseN5G.Sss0AvgAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss1 Avg: value
        /// </summary>
        public float Sss1Avg
        {
            get { return _traceCollectionRowBaseN5G.Sss1Avg.TraceValue; }
        }

        /// <summary>
        /// Sss1 Avg: analog value
        /// </summary>
        public float Sss1AvgAnalog
        {
            get { return _traceCollectionRowBaseN5G.Sss1AvgAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss1 Avg: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss1AvgAnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss1AvgAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss1 Avg: total
        /// </summary>
        public float Sss1AvgTotal
        {
            get { return _traceCollectionRowBaseN5G.Sss1AvgAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss2 Avg: value
        /// </summary>
        public float Sss2Avg
        {
            get { return _traceCollectionRowBaseN5G.Sss2Avg.TraceValue; }
        }

        /// <summary>
        /// Sss2 Avg: analog value
        /// </summary>
        public float Sss2AvgAnalog
        {
            get { return _traceCollectionRowBaseN5G.Sss2AvgAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss2 Avg: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss2AvgAnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss2AvgAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss2 Avg: total
        /// </summary>
        public float Sss2AvgTotal
        {
            get { return _traceCollectionRowBaseN5G.Sss2AvgAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss3 Avg: value
        /// </summary>
        public float Sss3Avg
        {
            get { return _traceCollectionRowBaseN5G.Sss3Avg.TraceValue; }
        }

        /// <summary>
        /// Sss3 Avg: analog value
        /// </summary>
        public float Sss3AvgAnalog
        {
            get { return _traceCollectionRowBaseN5G.Sss3AvgAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss3 Avg: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss3AvgAnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss3AvgAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss3 Avg: total
        /// </summary>
        public float Sss3AvgTotal
        {
            get { return _traceCollectionRowBaseN5G.Sss3AvgAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss4 Avg: value
        /// </summary>
        public float Sss4Avg
        {
            get { return _traceCollectionRowBaseN5G.Sss4Avg.TraceValue; }
        }

        /// <summary>
        /// Sss4 Avg: analog value
        /// </summary>
        public float Sss4AvgAnalog
        {
            get { return _traceCollectionRowBaseN5G.Sss4AvgAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss4 Avg: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss4AvgAnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss4AvgAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss4 Avg: total
        /// </summary>
        public float Sss4AvgTotal
        {
            get { return _traceCollectionRowBaseN5G.Sss4AvgAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss5 Avg: value
        /// </summary>
        public float Sss5Avg
        {
            get { return _traceCollectionRowBaseN5G.Sss5Avg.TraceValue; }
        }

        /// <summary>
        /// Sss5 Avg: analog value
        /// </summary>
        public float Sss5AvgAnalog
        {
            get { return _traceCollectionRowBaseN5G.Sss5AvgAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss5 Avg: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss5AvgAnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss5AvgAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss5 Avg: total
        /// </summary>
        public float Sss5AvgTotal
        {
            get { return _traceCollectionRowBaseN5G.Sss5AvgAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss6 Avg: value
        /// </summary>
        public float Sss6Avg
        {
            get { return _traceCollectionRowBaseN5G.Sss6Avg.TraceValue; }
        }

        /// <summary>
        /// Sss6 Avg: analog value
        /// </summary>
        public float Sss6AvgAnalog
        {
            get { return _traceCollectionRowBaseN5G.Sss6AvgAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss6 Avg: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss6AvgAnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss6AvgAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss6 Avg: total
        /// </summary>
        public float Sss6AvgTotal
        {
            get { return _traceCollectionRowBaseN5G.Sss6AvgAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss7 Avg: value
        /// </summary>
        public float Sss7Avg
        {
            get { return _traceCollectionRowBaseN5G.Sss7Avg.TraceValue; }
        }

        /// <summary>
        /// Sss7 Avg: analog value
        /// </summary>
        public float Sss7AvgAnalog
        {
            get { return _traceCollectionRowBaseN5G.Sss7AvgAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss7 Avg: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss7AvgAnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss7AvgAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss7 Avg: total
        /// </summary>
        public float Sss7AvgTotal
        {
            get { return _traceCollectionRowBaseN5G.Sss7AvgAdditional.TotalValue; }
        }

        /// <summary>
        /// SssMax Max: value
        /// </summary>
        public float SssMaxMax
        {
            get { return _traceCollectionRowBaseN5G.SssMaxMax.TraceValue; }
        }

        /// <summary>
        /// SssMax Max: analog value
        /// </summary>
        public float SssMaxMaxAnalog
        {
            get { return _traceCollectionRowBaseN5G.SssMaxMaxAdditional.AnalogValue; }
        }

        /// <summary>
        /// SssMax Max: noise flag of the analog value
        /// </summary>
        public NoiseFlag SssMaxMaxAnalogNF
        {
            get { return _traceCollectionRowBaseN5G.SssMaxMaxAdditional.AnalogNF; }
        }

        /// <summary>
        /// SssMax Max: total
        /// </summary>
        public float SssMaxMaxTotal
        {
            get { return _traceCollectionRowBaseN5G.SssMaxMaxAdditional.TotalValue; }
        }

        /// <summary>
        /// SssSum Max: value
        /// </summary>
        public float SssSumMax
        {
            get { return _traceCollectionRowBaseN5G.SssSumMax.TraceValue; }
        }

        /// <summary>
        /// SssSum Max: analog value
        /// </summary>
        public float SssSumMaxAnalog
        {
            get { return _traceCollectionRowBaseN5G.SssSumMaxAdditional.AnalogValue; }
        }

        /// <summary>
        /// SssSum Max: noise flag of the analog value
        /// </summary>
        public NoiseFlag SssSumMaxAnalogNF
        {
            get { return _traceCollectionRowBaseN5G.SssSumMaxAdditional.AnalogNF; }
        }

        /// <summary>
        /// SssSum Max: total
        /// </summary>
        public float SssSumMaxTotal
        {
            get { return _traceCollectionRowBaseN5G.SssSumMaxAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss0 Max: value
        /// </summary>
        public float Sss0Max
        {
            get { return _traceCollectionRowBaseN5G.Sss0Max.TraceValue; }
        }

        /// <summary>
        /// Sss0 Max: analog value
        /// </summary>
        public float Sss0MaxAnalog
        {
            get { return _traceCollectionRowBaseN5G.Sss0MaxAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss0 Max: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss0MaxAnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss0MaxAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss0 Max: total
        /// </summary>
        public float Sss0MaxTotal
        {
            get { return _traceCollectionRowBaseN5G.Sss0MaxAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss1 Max: value
        /// </summary>
        public float Sss1Max
        {
            get { return _traceCollectionRowBaseN5G.Sss1Max.TraceValue; }
        }

        /// <summary>
        /// Sss1 Max: analog value
        /// </summary>
        public float Sss1MaxAnalog
        {
            get { return _traceCollectionRowBaseN5G.Sss1MaxAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss1 Max: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss1MaxAnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss1MaxAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss1 Max: total
        /// </summary>
        public float Sss1MaxTotal
        {
            get { return _traceCollectionRowBaseN5G.Sss1MaxAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss2 Max: value
        /// </summary>
        public float Sss2Max
        {
            get { return _traceCollectionRowBaseN5G.Sss2Max.TraceValue; }
        }

        /// <summary>
        /// Sss2 Max: analog value
        /// </summary>
        public float Sss2MaxAnalog
        {
            get { return _traceCollectionRowBaseN5G.Sss2MaxAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss2 Max: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss2MaxAnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss2MaxAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss2 Max: total
        /// </summary>
        public float Sss2MaxTotal
        {
            get { return _traceCollectionRowBaseN5G.Sss2MaxAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss3 Max: value
        /// </summary>
        public float Sss3Max
        {
            get { return _traceCollectionRowBaseN5G.Sss3Max.TraceValue; }
        }

        /// <summary>
        /// Sss3 Max: analog value
        /// </summary>
        public float Sss3MaxAnalog
        {
            get { return _traceCollectionRowBaseN5G.Sss3MaxAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss3 Max: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss3MaxAnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss3MaxAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss3 Max: total
        /// </summary>
        public float Sss3MaxTotal
        {
            get { return _traceCollectionRowBaseN5G.Sss3MaxAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss4 Max: value
        /// </summary>
        public float Sss4Max
        {
            get { return _traceCollectionRowBaseN5G.Sss4Max.TraceValue; }
        }

        /// <summary>
        /// Sss4 Max: analog value
        /// </summary>
        public float Sss4MaxAnalog
        {
            get { return _traceCollectionRowBaseN5G.Sss4MaxAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss4 Max: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss4MaxAnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss4MaxAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss4 Max: total
        /// </summary>
        public float Sss4MaxTotal
        {
            get { return _traceCollectionRowBaseN5G.Sss4MaxAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss5 Max: value
        /// </summary>
        public float Sss5Max
        {
            get { return _traceCollectionRowBaseN5G.Sss5Max.TraceValue; }
        }

        /// <summary>
        /// Sss5 Max: analog value
        /// </summary>
        public float Sss5MaxAnalog
        {
            get { return _traceCollectionRowBaseN5G.Sss5MaxAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss5 Max: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss5MaxAnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss5MaxAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss5 Max: total
        /// </summary>
        public float Sss5MaxTotal
        {
            get { return _traceCollectionRowBaseN5G.Sss5MaxAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss6 Max: value
        /// </summary>
        public float Sss6Max
        {
            get { return _traceCollectionRowBaseN5G.Sss6Max.TraceValue; }
        }

        /// <summary>
        /// Sss6 Max: analog value
        /// </summary>
        public float Sss6MaxAnalog
        {
            get { return _traceCollectionRowBaseN5G.Sss6MaxAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss6 Max: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss6MaxAnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss6MaxAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss6 Max: total
        /// </summary>
        public float Sss6MaxTotal
        {
            get { return _traceCollectionRowBaseN5G.Sss6MaxAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss7 Max: value
        /// </summary>
        public float Sss7Max
        {
            get { return _traceCollectionRowBaseN5G.Sss7Max.TraceValue; }
        }

        /// <summary>
        /// Sss7 Max: analog value
        /// </summary>
        public float Sss7MaxAnalog
        {
            get { return _traceCollectionRowBaseN5G.Sss7MaxAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss7 Max: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss7MaxAnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss7MaxAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss7 Max: total
        /// </summary>
        public float Sss7MaxTotal
        {
            get { return _traceCollectionRowBaseN5G.Sss7MaxAdditional.TotalValue; }
        }

        /// <summary>
        /// SssMax Min: value
        /// </summary>
        public float SssMaxMin
        {
            get { return _traceCollectionRowBaseN5G.SssMaxMin.TraceValue; }
        }

        /// <summary>
        /// SssMax Min: analog value
        /// </summary>
        public float SssMaxMinAnalog
        {
            get { return _traceCollectionRowBaseN5G.SssMaxMinAdditional.AnalogValue; }
        }

        /// <summary>
        /// SssMax Min: noise flag of the analog value
        /// </summary>
        public NoiseFlag SssMaxMinAnalogNF
        {
            get { return _traceCollectionRowBaseN5G.SssMaxMinAdditional.AnalogNF; }
        }

        /// <summary>
        /// SssMax Min: total
        /// </summary>
        public float SssMaxMinTotal
        {
            get { return _traceCollectionRowBaseN5G.SssMaxMinAdditional.TotalValue; }
        }

        /// <summary>
        /// SssSum Min: value
        /// </summary>
        public float SssSumMin
        {
            get { return _traceCollectionRowBaseN5G.SssSumMin.TraceValue; }
        }

        /// <summary>
        /// SssSum Min: analog value
        /// </summary>
        public float SssSumMinAnalog
        {
            get { return _traceCollectionRowBaseN5G.SssSumMinAdditional.AnalogValue; }
        }

        /// <summary>
        /// SssSum Min: noise flag of the analog value
        /// </summary>
        public NoiseFlag SssSumMinAnalogNF
        {
            get { return _traceCollectionRowBaseN5G.SssSumMinAdditional.AnalogNF; }
        }

        /// <summary>
        /// SssSum Min: total
        /// </summary>
        public float SssSumMinTotal
        {
            get { return _traceCollectionRowBaseN5G.SssSumMinAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss0 Min: value
        /// </summary>
        public float Sss0Min
        {
            get { return _traceCollectionRowBaseN5G.Sss0Min.TraceValue; }
        }

        /// <summary>
        /// Sss0 Min: analog value
        /// </summary>
        public float Sss0MinAnalog
        {
            get { return _traceCollectionRowBaseN5G.Sss0MinAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss0 Min: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss0MinAnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss0MinAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss0 Min: total
        /// </summary>
        public float Sss0MinTotal
        {
            get { return _traceCollectionRowBaseN5G.Sss0MinAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss1 Min: value
        /// </summary>
        public float Sss1Min
        {
            get { return _traceCollectionRowBaseN5G.Sss1Min.TraceValue; }
        }

        /// <summary>
        /// Sss1 Min: analog value
        /// </summary>
        public float Sss1MinAnalog
        {
            get { return _traceCollectionRowBaseN5G.Sss1MinAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss1 Min: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss1MinAnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss1MinAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss1 Min: total
        /// </summary>
        public float Sss1MinTotal
        {
            get { return _traceCollectionRowBaseN5G.Sss1MinAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss2 Min: value
        /// </summary>
        public float Sss2Min
        {
            get { return _traceCollectionRowBaseN5G.Sss2Min.TraceValue; }
        }

        /// <summary>
        /// Sss2 Min: analog value
        /// </summary>
        public float Sss2MinAnalog
        {
            get { return _traceCollectionRowBaseN5G.Sss2MinAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss2 Min: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss2MinAnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss2MinAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss2 Min: total
        /// </summary>
        public float Sss2MinTotal
        {
            get { return _traceCollectionRowBaseN5G.Sss2MinAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss3 Min: value
        /// </summary>
        public float Sss3Min
        {
            get { return _traceCollectionRowBaseN5G.Sss3Min.TraceValue; }
        }

        /// <summary>
        /// Sss3 Min: analog value
        /// </summary>
        public float Sss3MinAnalog
        {
            get { return _traceCollectionRowBaseN5G.Sss3MinAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss3 Min: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss3MinAnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss3MinAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss3 Min: total
        /// </summary>
        public float Sss3MinTotal
        {
            get { return _traceCollectionRowBaseN5G.Sss3MinAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss4 Min: value
        /// </summary>
        public float Sss4Min
        {
            get { return _traceCollectionRowBaseN5G.Sss4Min.TraceValue; }
        }

        /// <summary>
        /// Sss4 Min: analog value
        /// </summary>
        public float Sss4MinAnalog
        {
            get { return _traceCollectionRowBaseN5G.Sss4MinAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss4 Min: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss4MinAnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss4MinAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss4 Min: total
        /// </summary>
        public float Sss4MinTotal
        {
            get { return _traceCollectionRowBaseN5G.Sss4MinAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss5 Min: value
        /// </summary>
        public float Sss5Min
        {
            get { return _traceCollectionRowBaseN5G.Sss5Min.TraceValue; }
        }

        /// <summary>
        /// Sss5 Min: analog value
        /// </summary>
        public float Sss5MinAnalog
        {
            get { return _traceCollectionRowBaseN5G.Sss5MinAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss5 Min: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss5MinAnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss5MinAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss5 Min: total
        /// </summary>
        public float Sss5MinTotal
        {
            get { return _traceCollectionRowBaseN5G.Sss5MinAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss6 Min: value
        /// </summary>
        public float Sss6Min
        {
            get { return _traceCollectionRowBaseN5G.Sss6Min.TraceValue; }
        }

        /// <summary>
        /// Sss6 Min: analog value
        /// </summary>
        public float Sss6MinAnalog
        {
            get { return _traceCollectionRowBaseN5G.Sss6MinAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss6 Min: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss6MinAnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss6MinAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss6 Min: total
        /// </summary>
        public float Sss6MinTotal
        {
            get { return _traceCollectionRowBaseN5G.Sss6MinAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss7 Min: value
        /// </summary>
        public float Sss7Min
        {
            get { return _traceCollectionRowBaseN5G.Sss7Min.TraceValue; }
        }

        /// <summary>
        /// Sss7 Min: analog value
        /// </summary>
        public float Sss7MinAnalog
        {
            get { return _traceCollectionRowBaseN5G.Sss7MinAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss7 Min: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss7MinAnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss7MinAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss7 Min: total
        /// </summary>
        public float Sss7MinTotal
        {
            get { return _traceCollectionRowBaseN5G.Sss7MinAdditional.TotalValue; }
        }

        /// <summary>
        /// SssMax MnA: value
        /// </summary>
        public float SssMaxMnA
        {
            get { return _traceCollectionRowBaseN5G.SssMaxMnA.TraceValue; }
        }

        /// <summary>
        /// SssMax MnA: analog value
        /// </summary>
        public float SssMaxMnA_Analog
        {
            get { return _traceCollectionRowBaseN5G.SssMaxMnAAdditional.AnalogValue; }
        }

        /// <summary>
        /// SssMax MnA: noise flag of the analog value
        /// </summary>
        public NoiseFlag SssMaxMnA_AnalogNF
        {
            get { return _traceCollectionRowBaseN5G.SssMaxMnAAdditional.AnalogNF; }
        }

        /// <summary>
        /// SssMax MnA: total
        /// </summary>
        public float SssMaxMnATotal
        {
            get { return _traceCollectionRowBaseN5G.SssMaxMnAAdditional.TotalValue; }
        }

        /// <summary>
        /// SssSum MnA: value
        /// </summary>
        public float SssSumMnA
        {
            get { return _traceCollectionRowBaseN5G.SssSumMnA.TraceValue; }
        }

        /// <summary>
        /// SssSum MnA: analog value
        /// </summary>
        public float SssSumMnA_Analog
        {
            get { return _traceCollectionRowBaseN5G.SssSumMnAAdditional.AnalogValue; }
        }

        /// <summary>
        /// SssSum MnA: noise flag of the analog value
        /// </summary>
        public NoiseFlag SssSumMnA_AnalogNF
        {
            get { return _traceCollectionRowBaseN5G.SssSumMnAAdditional.AnalogNF; }
        }

        /// <summary>
        /// SssSum MnA: total
        /// </summary>
        public float SssSumMnATotal
        {
            get { return _traceCollectionRowBaseN5G.SssSumMnAAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss0 MnA: value
        /// </summary>
        public float Sss0MnA
        {
            get { return _traceCollectionRowBaseN5G.Sss0MnA.TraceValue; }
        }

        /// <summary>
        /// Sss0 MnA: analog value
        /// </summary>
        public float Sss0MnA_Analog
        {
            get { return _traceCollectionRowBaseN5G.Sss0MnAAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss0 MnA: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss0MnA_AnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss0MnAAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss0 MnA: total
        /// </summary>
        public float Sss0MnATotal
        {
            get { return _traceCollectionRowBaseN5G.Sss0MnAAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss1 MnA: value
        /// </summary>
        public float Sss1MnA
        {
            get { return _traceCollectionRowBaseN5G.Sss1MnA.TraceValue; }
        }

        /// <summary>
        /// Sss1 MnA: analog value
        /// </summary>
        public float Sss1MnA_Analog
        {
            get { return _traceCollectionRowBaseN5G.Sss1MnAAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss1 MnA: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss1MnA_AnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss1MnAAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss1 MnA: total
        /// </summary>
        public float Sss1MnATotal
        {
            get { return _traceCollectionRowBaseN5G.Sss1MnAAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss2 MnA: value
        /// </summary>
        public float Sss2MnA
        {
            get { return _traceCollectionRowBaseN5G.Sss2MnA.TraceValue; }
        }

        /// <summary>
        /// Sss2 MnA: analog value
        /// </summary>
        public float Sss2MnA_Analog
        {
            get { return _traceCollectionRowBaseN5G.Sss2MnAAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss2 MnA: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss2MnA_AnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss2MnAAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss2 MnA: total
        /// </summary>
        public float Sss2MnATotal
        {
            get { return _traceCollectionRowBaseN5G.Sss2MnAAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss3 MnA: value
        /// </summary>
        public float Sss3MnA
        {
            get { return _traceCollectionRowBaseN5G.Sss3MnA.TraceValue; }
        }

        /// <summary>
        /// Sss3 MnA: analog value
        /// </summary>
        public float Sss3MnA_Analog
        {
            get { return _traceCollectionRowBaseN5G.Sss3MnAAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss3 MnA: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss3MnA_AnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss3MnAAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss3 MnA: total
        /// </summary>
        public float Sss3MnATotal
        {
            get { return _traceCollectionRowBaseN5G.Sss3MnAAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss4 MnA: value
        /// </summary>
        public float Sss4MnA
        {
            get { return _traceCollectionRowBaseN5G.Sss4MnA.TraceValue; }
        }

        /// <summary>
        /// Sss4 MnA: analog value
        /// </summary>
        public float Sss4MnA_Analog
        {
            get { return _traceCollectionRowBaseN5G.Sss4MnAAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss4 MnA: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss4MnA_AnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss4MnAAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss4 MnA: total
        /// </summary>
        public float Sss4MnATotal
        {
            get { return _traceCollectionRowBaseN5G.Sss4MnAAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss5 MnA: value
        /// </summary>
        public float Sss5MnA
        {
            get { return _traceCollectionRowBaseN5G.Sss5MnA.TraceValue; }
        }

        /// <summary>
        /// Sss5 MnA: analog value
        /// </summary>
        public float Sss5MnA_Analog
        {
            get { return _traceCollectionRowBaseN5G.Sss5MnAAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss5 MnA: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss5MnA_AnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss5MnAAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss5 MnA: total
        /// </summary>
        public float Sss5MnATotal
        {
            get { return _traceCollectionRowBaseN5G.Sss5MnAAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss6 MnA: value
        /// </summary>
        public float Sss6MnA
        {
            get { return _traceCollectionRowBaseN5G.Sss6MnA.TraceValue; }
        }

        /// <summary>
        /// Sss6 MnA: analog value
        /// </summary>
        public float Sss6MnA_Analog
        {
            get { return _traceCollectionRowBaseN5G.Sss6MnAAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss6 MnA: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss6MnA_AnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss6MnAAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss6 MnA: total
        /// </summary>
        public float Sss6MnATotal
        {
            get { return _traceCollectionRowBaseN5G.Sss6MnAAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss7 MnA: value
        /// </summary>
        public float Sss7MnA
        {
            get { return _traceCollectionRowBaseN5G.Sss7MnA.TraceValue; }
        }

        /// <summary>
        /// Sss7 MnA: analog value
        /// </summary>
        public float Sss7MnA_Analog
        {
            get { return _traceCollectionRowBaseN5G.Sss7MnAAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss7 MnA: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss7MnA_AnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss7MnAAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss7 MnA: total
        /// </summary>
        public float Sss7MnATotal
        {
            get { return _traceCollectionRowBaseN5G.Sss7MnAAdditional.TotalValue; }
        }

        /// <summary>
        /// SssMax MxA: value
        /// </summary>
        public float SssMaxMxA
        {
            get { return _traceCollectionRowBaseN5G.SssMaxMxA.TraceValue; }
        }

        /// <summary>
        /// SssMax MxA: analog value
        /// </summary>
        public float SssMaxMxA_Analog
        {
            get { return _traceCollectionRowBaseN5G.SssMaxMxAAdditional.AnalogValue; }
        }

        /// <summary>
        /// SssMax MxA: noise flag of the analog value
        /// </summary>
        public NoiseFlag SssMaxMxA_AnalogNF
        {
            get { return _traceCollectionRowBaseN5G.SssMaxMxAAdditional.AnalogNF; }
        }

        /// <summary>
        /// SssMax MxA: total
        /// </summary>
        public float SssMaxMxATotal
        {
            get { return _traceCollectionRowBaseN5G.SssMaxMxAAdditional.TotalValue; }
        }

        /// <summary>
        /// SssSum MxA: value
        /// </summary>
        public float SssSumMxA
        {
            get { return _traceCollectionRowBaseN5G.SssSumMxA.TraceValue; }
        }

        /// <summary>
        /// SssSum MxA: analog value
        /// </summary>
        public float SssSumMxA_Analog
        {
            get { return _traceCollectionRowBaseN5G.SssSumMxAAdditional.AnalogValue; }
        }

        /// <summary>
        /// SssSum MxA: noise flag of the analog value
        /// </summary>
        public NoiseFlag SssSumMxA_AnalogNF
        {
            get { return _traceCollectionRowBaseN5G.SssSumMxAAdditional.AnalogNF; }
        }

        /// <summary>
        /// SssSum MxA: total
        /// </summary>
        public float SssSumMxATotal
        {
            get { return _traceCollectionRowBaseN5G.SssSumMxAAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss0 MxA: value
        /// </summary>
        public float Sss0MxA
        {
            get { return _traceCollectionRowBaseN5G.Sss0MxA.TraceValue; }
        }

        /// <summary>
        /// Sss0 MxA: analog value
        /// </summary>
        public float Sss0MxA_Analog
        {
            get { return _traceCollectionRowBaseN5G.Sss0MxAAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss0 MxA: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss0MxA_AnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss0MxAAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss0 MxA: total
        /// </summary>
        public float Sss0MxATotal
        {
            get { return _traceCollectionRowBaseN5G.Sss0MxAAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss1 MxA: value
        /// </summary>
        public float Sss1MxA
        {
            get { return _traceCollectionRowBaseN5G.Sss1MxA.TraceValue; }
        }

        /// <summary>
        /// Sss1 MxA: analog value
        /// </summary>
        public float Sss1MxA_Analog
        {
            get { return _traceCollectionRowBaseN5G.Sss1MxAAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss1 MxA: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss1MxA_AnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss1MxAAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss1 MxA: total
        /// </summary>
        public float Sss1MxATotal
        {
            get { return _traceCollectionRowBaseN5G.Sss1MxAAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss2 MxA: value
        /// </summary>
        public float Sss2MxA
        {
            get { return _traceCollectionRowBaseN5G.Sss2MxA.TraceValue; }
        }

        /// <summary>
        /// Sss2 MxA: analog value
        /// </summary>
        public float Sss2MxA_Analog
        {
            get { return _traceCollectionRowBaseN5G.Sss2MxAAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss2 MxA: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss2MxA_AnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss2MxAAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss2 MxA: total
        /// </summary>
        public float Sss2MxATotal
        {
            get { return _traceCollectionRowBaseN5G.Sss2MxAAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss3 MxA: value
        /// </summary>
        public float Sss3MxA
        {
            get { return _traceCollectionRowBaseN5G.Sss3MxA.TraceValue; }
        }

        /// <summary>
        /// Sss3 MxA: analog value
        /// </summary>
        public float Sss3MxA_Analog
        {
            get { return _traceCollectionRowBaseN5G.Sss3MxAAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss3 MxA: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss3MxA_AnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss3MxAAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss3 MxA: total
        /// </summary>
        public float Sss3MxATotal
        {
            get { return _traceCollectionRowBaseN5G.Sss3MxAAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss4 MxA: value
        /// </summary>
        public float Sss4MxA
        {
            get { return _traceCollectionRowBaseN5G.Sss4MxA.TraceValue; }
        }

        /// <summary>
        /// Sss4 MxA: analog value
        /// </summary>
        public float Sss4MxA_Analog
        {
            get { return _traceCollectionRowBaseN5G.Sss4MxAAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss4 MxA: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss4MxA_AnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss4MxAAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss4 MxA: total
        /// </summary>
        public float Sss4MxATotal
        {
            get { return _traceCollectionRowBaseN5G.Sss4MxAAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss5 MxA: value
        /// </summary>
        public float Sss5MxA
        {
            get { return _traceCollectionRowBaseN5G.Sss5MxA.TraceValue; }
        }

        /// <summary>
        /// Sss5 MxA: analog value
        /// </summary>
        public float Sss5MxA_Analog
        {
            get { return _traceCollectionRowBaseN5G.Sss5MxAAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss5 MxA: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss5MxA_AnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss5MxAAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss5 MxA: total
        /// </summary>
        public float Sss5MxATotal
        {
            get { return _traceCollectionRowBaseN5G.Sss5MxAAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss6 MxA: value
        /// </summary>
        public float Sss6MxA
        {
            get { return _traceCollectionRowBaseN5G.Sss6MxA.TraceValue; }
        }

        /// <summary>
        /// Sss6 MxA: analog value
        /// </summary>
        public float Sss6MxA_Analog
        {
            get { return _traceCollectionRowBaseN5G.Sss6MxAAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss6 MxA: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss6MxA_AnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss6MxAAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss6 MxA: total
        /// </summary>
        public float Sss6MxATotal
        {
            get { return _traceCollectionRowBaseN5G.Sss6MxAAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss7 MxA: value
        /// </summary>
        public float Sss7MxA
        {
            get { return _traceCollectionRowBaseN5G.Sss7MxA.TraceValue; }
        }

        /// <summary>
        /// Sss7 MxA: analog value
        /// </summary>
        public float Sss7MxA_Analog
        {
            get { return _traceCollectionRowBaseN5G.Sss7MxAAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss7 MxA: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss7MxA_AnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss7MxAAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss7 MxA: total
        /// </summary>
        public float Sss7MxATotal
        {
            get { return _traceCollectionRowBaseN5G.Sss7MxAAdditional.TotalValue; }
        }

        /// <summary>
        /// SssMax Std: value
        /// </summary>
        public float SssMaxStd
        {
            get { return _traceCollectionRowBaseN5G.SssMaxStd.TraceValue; }
        }

        /// <summary>
        /// SssMax Std: analog value
        /// </summary>
        public float SssMaxStdAnalog
        {
            get { return _traceCollectionRowBaseN5G.SssMaxStdAdditional.AnalogValue; }
        }

        /// <summary>
        /// SssMax Std: noise flag of the analog value
        /// </summary>
        public NoiseFlag SssMaxStdAnalogNF
        {
            get { return _traceCollectionRowBaseN5G.SssMaxStdAdditional.AnalogNF; }
        }

        /// <summary>
        /// SssMax Std: total
        /// </summary>
        public float SssMaxStdTotal
        {
            get { return _traceCollectionRowBaseN5G.SssMaxStdAdditional.TotalValue; }
        }

        /// <summary>
        /// SssSum Std: value
        /// </summary>
        public float SssSumStd
        {
            get { return _traceCollectionRowBaseN5G.SssSumStd.TraceValue; }
        }

        /// <summary>
        /// SssSum Std: analog value
        /// </summary>
        public float SssSumStdAnalog
        {
            get { return _traceCollectionRowBaseN5G.SssSumStdAdditional.AnalogValue; }
        }

        /// <summary>
        /// SssSum Std: noise flag of the analog value
        /// </summary>
        public NoiseFlag SssSumStdAnalogNF
        {
            get { return _traceCollectionRowBaseN5G.SssSumStdAdditional.AnalogNF; }
        }

        /// <summary>
        /// SssSum Std: total
        /// </summary>
        public float SssSumStdTotal
        {
            get { return _traceCollectionRowBaseN5G.SssSumStdAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss0 Std: value
        /// </summary>
        public float Sss0Std
        {
            get { return _traceCollectionRowBaseN5G.Sss0Std.TraceValue; }
        }

        /// <summary>
        /// Sss0 Std: analog value
        /// </summary>
        public float Sss0StdAnalog
        {
            get { return _traceCollectionRowBaseN5G.Sss0StdAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss0 Std: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss0StdAnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss0StdAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss0 Std: total
        /// </summary>
        public float Sss0StdTotal
        {
            get { return _traceCollectionRowBaseN5G.Sss0StdAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss1 Std: value
        /// </summary>
        public float Sss1Std
        {
            get { return _traceCollectionRowBaseN5G.Sss1Std.TraceValue; }
        }

        /// <summary>
        /// Sss1 Std: analog value
        /// </summary>
        public float Sss1StdAnalog
        {
            get { return _traceCollectionRowBaseN5G.Sss1StdAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss1 Std: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss1StdAnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss1StdAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss1 Std: total
        /// </summary>
        public float Sss1StdTotal
        {
            get { return _traceCollectionRowBaseN5G.Sss1StdAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss2 Std: value
        /// </summary>
        public float Sss2Std
        {
            get { return _traceCollectionRowBaseN5G.Sss2Std.TraceValue; }
        }

        /// <summary>
        /// Sss2 Std: analog value
        /// </summary>
        public float Sss2StdAnalog
        {
            get { return _traceCollectionRowBaseN5G.Sss2StdAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss2 Std: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss2StdAnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss2StdAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss2 Std: total
        /// </summary>
        public float Sss2StdTotal
        {
            get { return _traceCollectionRowBaseN5G.Sss2StdAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss3 Std: value
        /// </summary>
        public float Sss3Std
        {
            get { return _traceCollectionRowBaseN5G.Sss3Std.TraceValue; }
        }

        /// <summary>
        /// Sss3 Std: analog value
        /// </summary>
        public float Sss3StdAnalog
        {
            get { return _traceCollectionRowBaseN5G.Sss3StdAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss3 Std: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss3StdAnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss3StdAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss3 Std: total
        /// </summary>
        public float Sss3StdTotal
        {
            get { return _traceCollectionRowBaseN5G.Sss3StdAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss4 Std: value
        /// </summary>
        public float Sss4Std
        {
            get { return _traceCollectionRowBaseN5G.Sss4Std.TraceValue; }
        }

        /// <summary>
        /// Sss4 Std: analog value
        /// </summary>
        public float Sss4StdAnalog
        {
            get { return _traceCollectionRowBaseN5G.Sss4StdAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss4 Std: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss4StdAnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss4StdAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss4 Std: total
        /// </summary>
        public float Sss4StdTotal
        {
            get { return _traceCollectionRowBaseN5G.Sss4StdAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss5 Std: value
        /// </summary>
        public float Sss5Std
        {
            get { return _traceCollectionRowBaseN5G.Sss5Std.TraceValue; }
        }

        /// <summary>
        /// Sss5 Std: analog value
        /// </summary>
        public float Sss5StdAnalog
        {
            get { return _traceCollectionRowBaseN5G.Sss5StdAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss5 Std: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss5StdAnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss5StdAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss5 Std: total
        /// </summary>
        public float Sss5StdTotal
        {
            get { return _traceCollectionRowBaseN5G.Sss5StdAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss6 Std: value
        /// </summary>
        public float Sss6Std
        {
            get { return _traceCollectionRowBaseN5G.Sss6Std.TraceValue; }
        }

        /// <summary>
        /// Sss6 Std: analog value
        /// </summary>
        public float Sss6StdAnalog
        {
            get { return _traceCollectionRowBaseN5G.Sss6StdAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss6 Std: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss6StdAnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss6StdAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss6 Std: total
        /// </summary>
        public float Sss6StdTotal
        {
            get { return _traceCollectionRowBaseN5G.Sss6StdAdditional.TotalValue; }
        }

        /// <summary>
        /// Sss7 Std: value
        /// </summary>
        public float Sss7Std
        {
            get { return _traceCollectionRowBaseN5G.Sss7Std.TraceValue; }
        }

        /// <summary>
        /// Sss7 Std: analog value
        /// </summary>
        public float Sss7StdAnalog
        {
            get { return _traceCollectionRowBaseN5G.Sss7StdAdditional.AnalogValue; }
        }

        /// <summary>
        /// Sss7 Std: noise flag of the analog value
        /// </summary>
        public NoiseFlag Sss7StdAnalogNF
        {
            get { return _traceCollectionRowBaseN5G.Sss7StdAdditional.AnalogNF; }
        }

        /// <summary>
        /// Sss7 Std: total
        /// </summary>
        public float Sss7StdTotal
        {
            get { return _traceCollectionRowBaseN5G.Sss7StdAdditional.TotalValue; }
        }
    }
}
