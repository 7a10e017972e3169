/*
 * Adapts one row of an LTE trace collection to the display-table row interface, so a generic
 * register table can show per-cell LTE level values as text. The constructor takes the LTE trace
 * collection from the given dataset and passes it, with the row index, to the inherited row class.
 * It keeps the whole dataset so that formatting can reach its view options and post-processing
 * settings later. Each level getter passes one inherited value and its matching noise flag to
 * ConvertAndFormatLevel, which reads those settings on every call, so the text follows the options
 * in force at read time. Columns this row does not fill return empty strings.
 */
namespace Jalvanor.SRM3006.Database.Views.RegistersView.GenericTable.DataAccess
{
  public class DisplayTableRowLte : Jalvanor.SRM3006.ObjectModel.ModelAccess.TraceCollectionRowLte, Jalvanor.SRM3006.Database.Views.RegistersView.GenericTable.Interfaces.IDisplayTableRow
  {
    /// <summary>
    /// Kept for the lifetime of the row and read on every formatted level. Its DatasetAdorned
    /// supplies the view options (result and display units) and the extrapolation factor. It must
    /// not be null, or every level getter throws when first read.
    /// </summary>
    private Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces.IDatasetComplete _datasetComplete;

    /// <summary>
    /// The cast to ISubMeasurementLte runs before the constructor body. A dataset that does not
    /// implement it throws InvalidCastException before _datasetComplete is assigned. aIndex goes to
    /// the base unchanged and is never range-checked here.
    /// </summary>
    public DisplayTableRowLte(Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces.IDatasetComplete aDatasetComplete, int aIndex) : base(((Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ISubMeasurementLte)(aDatasetComplete.Dataset)).TraceCollectionLte, aIndex) {
      _datasetComplete = aDatasetComplete;
    }

    /// <summary>
    /// The inherited _rowIndex is zero-based, and the table shows a one-based number: row 0
    /// displays as "1" and row 4 as "5". The value is rebuilt as a new string on each read.
    /// </summary>
    public string Index
    {
      get
      {
        return (_rowIndex + 1).ToString();
      }
    }

    /// <summary>
    /// The row is identified by the inherited cell id alone, turned to text with plain ToString and
    /// no unit conversion or noise marking.
    /// </summary>
    public string Identifier
    {
      get
      {
        return base.CellId.ToString();
      }
    }

    /// <summary>
    /// From here through RelFormatted, each generic spectrum column (frequency limits, bandwidth
    /// and the plain statistics) returns an empty string, so those cells stay blank for an LTE row
    /// instead of showing zero.
    /// </summary>
    public string FminFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string FmaxFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string RbwFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string ActFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string MaxFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string MxAFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string AvgFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string MnAFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string MinFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string SpAFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string StdFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string RelFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    /// <summary>
    /// The antenna count is shown as a plain integer string and does not go through level
    /// conversion, since it is a count and not a level.
    /// </summary>
    public string NoOfAntFormatted
    {
      get
      {
        return base.NoOfAntennas.ToString();
      }
    }

    /// <summary>
    /// Each Pss getter from here on pairs a level with the noise flag of the same statistic. Act,
    /// Max, MxA, Avg, MnA, Min and Std each have their own flag, so a wrong pairing would put the
    /// "&lt; " marker on the wrong cell.
    /// </summary>
    public string PssActFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.PssAct, base.PssActAnalogNF);
      }
    }

    public string PssMaxFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.PssMax, base.PssMaxAnalogNF);
      }
    }

    /// <summary>
    /// The flags for MxA and MnA use the underscore form (PssMxA_AnalogNF, PssMnA_AnalogNF), unlike
    /// the other five statistics. The same naming holds for every Rs and Sss group below.
    /// </summary>
    public string PssMxAFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.PssMxA, base.PssMxA_AnalogNF);
      }
    }

    public string PssAvgFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.PssAvg, base.PssAvgAnalogNF);
      }
    }

    public string PssMnAFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.PssMnA, base.PssMnA_AnalogNF);
      }
    }

    public string PssMinFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.PssMin, base.PssMinAnalogNF);
      }
    }

    public string PssStdFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.PssStd, base.PssStdAnalogNF);
      }
    }

    /// <summary>
    /// Rs0 uses the same seven-statistic pattern as Pss. Each value is converted from the result
    /// unit to the display unit, and marked when its own flag is Low.
    /// </summary>
    public string Rs0ActFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.Rs0Act, base.Rs0ActAnalogNF);
      }
    }

    public string Rs0MaxFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.Rs0Max, base.Rs0MaxAnalogNF);
      }
    }

    public string Rs0MxAFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.Rs0MxA, base.Rs0MxA_AnalogNF);
      }
    }

    public string Rs0AvgFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.Rs0Avg, base.Rs0AvgAnalogNF);
      }
    }

    public string Rs0MnAFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.Rs0MnA, base.Rs0MnA_AnalogNF);
      }
    }

    public string Rs0MinFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.Rs0Min, base.Rs0MinAnalogNF);
      }
    }

    public string Rs0StdFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.Rs0Std, base.Rs0StdAnalogNF);
      }
    }

    /// <summary>
    /// Rs1 repeats the Rs0 pattern against the Rs1 values and flags of the inherited row.
    /// </summary>
    public string Rs1ActFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.Rs1Act, base.Rs1ActAnalogNF);
      }
    }

    public string Rs1MaxFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.Rs1Max, base.Rs1MaxAnalogNF);
      }
    }

    public string Rs1MxAFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.Rs1MxA, base.Rs1MxA_AnalogNF);
      }
    }

    public string Rs1AvgFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.Rs1Avg, base.Rs1AvgAnalogNF);
      }
    }

    public string Rs1MnAFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.Rs1MnA, base.Rs1MnA_AnalogNF);
      }
    }

    public string Rs1MinFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.Rs1Min, base.Rs1MinAnalogNF);
      }
    }

    public string Rs1StdFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.Rs1Std, base.Rs1StdAnalogNF);
      }
    }

    /// <summary>
    /// Rs2 repeats the pattern. Each getter still makes its own call, so reading all seven Rs2
    /// cells reads the view options seven times.
    /// </summary>
    public string Rs2ActFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.Rs2Act, base.Rs2ActAnalogNF);
      }
    }

    public string Rs2MaxFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.Rs2Max, base.Rs2MaxAnalogNF);
      }
    }

    public string Rs2MxAFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.Rs2MxA, base.Rs2MxA_AnalogNF);
      }
    }

    public string Rs2AvgFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.Rs2Avg, base.Rs2AvgAnalogNF);
      }
    }

    public string Rs2MnAFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.Rs2MnA, base.Rs2MnA_AnalogNF);
      }
    }

    public string Rs2MinFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.Rs2Min, base.Rs2MinAnalogNF);
      }
    }

    public string Rs2StdFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.Rs2Std, base.Rs2StdAnalogNF);
      }
    }

    /// <summary>
    /// Rs3 repeats the pattern against the Rs3 values and flags.
    /// </summary>
    public string Rs3ActFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.Rs3Act, base.Rs3ActAnalogNF);
      }
    }

    public string Rs3MaxFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.Rs3Max, base.Rs3MaxAnalogNF);
      }
    }

    public string Rs3MxAFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.Rs3MxA, base.Rs3MxA_AnalogNF);
      }
    }

    public string Rs3AvgFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.Rs3Avg, base.Rs3AvgAnalogNF);
      }
    }

    public string Rs3MnAFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.Rs3MnA, base.Rs3MnA_AnalogNF);
      }
    }

    public string Rs3MinFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.Rs3Min, base.Rs3MinAnalogNF);
      }
    }

    public string Rs3StdFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.Rs3Std, base.Rs3StdAnalogNF);
      }
    }

    /// <summary>
    /// RsAvg is formatted the same way as the per-index Rs groups. It is the inherited value as
    /// stored, and no averaging is done here.
    /// </summary>
    public string RsAvgActFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.RsAvgAct, base.RsAvgActAnalogNF);
      }
    }

    public string RsAvgMaxFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.RsAvgMax, base.RsAvgMaxAnalogNF);
      }
    }

    public string RsAvgMxAFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.RsAvgMxA, base.RsAvgMxA_AnalogNF);
      }
    }

    public string RsAvgAvgFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.RsAvgAvg, base.RsAvgAvgAnalogNF);
      }
    }

    public string RsAvgMnAFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.RsAvgMnA, base.RsAvgMnA_AnalogNF);
      }
    }

    public string RsAvgMinFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.RsAvgMin, base.RsAvgMinAnalogNF);
      }
    }

    public string RsAvgStdFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.RsAvgStd, base.RsAvgStdAnalogNF);
      }
    }

    /// <summary>
    /// RsMax is passed through as stored in the base row. The display unit is applied only at
    /// format time.
    /// </summary>
    public string RsMaxActFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.RsMaxAct, base.RsMaxActAnalogNF);
      }
    }

    public string RsMaxMaxFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.RsMaxMax, base.RsMaxMaxAnalogNF);
      }
    }

    public string RsMaxMxAFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.RsMaxMxA, base.RsMaxMxA_AnalogNF);
      }
    }

    public string RsMaxAvgFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.RsMaxAvg, base.RsMaxAvgAnalogNF);
      }
    }

    public string RsMaxMnAFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.RsMaxMnA, base.RsMaxMnA_AnalogNF);
      }
    }

    public string RsMaxMinFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.RsMaxMin, base.RsMaxMinAnalogNF);
      }
    }

    public string RsMaxStdFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.RsMaxStd, base.RsMaxStdAnalogNF);
      }
    }

    /// <summary>
    /// RsSum is converted with the same extrapolation factor and units as every other level.
    /// Whatever summing it reflects is already in the inherited value.
    /// </summary>
    public string RsSumActFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.RsSumAct, base.RsSumActAnalogNF);
      }
    }

    public string RsSumMaxFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.RsSumMax, base.RsSumMaxAnalogNF);
      }
    }

    public string RsSumMxAFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.RsSumMxA, base.RsSumMxA_AnalogNF);
      }
    }

    public string RsSumAvgFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.RsSumAvg, base.RsSumAvgAnalogNF);
      }
    }

    public string RsSumMnAFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.RsSumMnA, base.RsSumMnA_AnalogNF);
      }
    }

    public string RsSumMinFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.RsSumMin, base.RsSumMinAnalogNF);
      }
    }

    public string RsSumStdFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.RsSumStd, base.RsSumStdAnalogNF);
      }
    }

    /// <summary>
    /// The Sss group covers the last set of levels converted in this row. Every Sss-prefixed column
    /// after it returns an empty string.
    /// </summary>
    public string SssActFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.SssAct, base.SssActAnalogNF);
      }
    }

    public string SssMaxFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.SssMax, base.SssMaxAnalogNF);
      }
    }

    public string SssMxAFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.SssMxA, base.SssMxA_AnalogNF);
      }
    }

    public string SssAvgFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.SssAvg, base.SssAvgAnalogNF);
      }
    }

    public string SssMnAFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.SssMnA, base.SssMnA_AnalogNF);
      }
    }

    public string SssMinFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.SssMin, base.SssMinAnalogNF);
      }
    }

    public string SssStdFormatted
    {
      get
      {
        return ConvertAndFormatLevel(base.SssStd, base.SssStdAnalogNF);
      }
    }

    /// <summary>
    /// SssMax getters return empty strings, so these columns stay blank even though the interface
    /// exposes them.
    /// </summary>
    public string SssMaxActFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string SssMaxMaxFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string SssMaxMxAFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string SssMaxAvgFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string SssMaxMnAFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string SssMaxMinFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string SssMaxStdFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    /// <summary>
    /// SssSum getters return empty strings in the same way as SssMax.
    /// </summary>
    public string SssSumActFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string SssSumMaxFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string SssSumMxAFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string SssSumAvgFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string SssSumMnAFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string SssSumMinFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string SssSumStdFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    /// <summary>
    /// The indexed Sss columns (Sss0 through Sss7) all return empty strings. This differs from Rs0
    /// to Rs3, where each index maps to inherited values.
    /// </summary>
    public string Sss0ActFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string Sss0MaxFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string Sss0MxAFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string Sss0AvgFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string Sss0MnAFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string Sss0MinFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string Sss0StdFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    /// <summary>
    /// Sss1 columns are blank, the same as Sss0.
    /// </summary>
    public string Sss1ActFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string Sss1MaxFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string Sss1MxAFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string Sss1AvgFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string Sss1MnAFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string Sss1MinFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string Sss1StdFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string Sss2ActFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string Sss2MaxFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string Sss2MxAFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string Sss2AvgFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string Sss2MnAFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string Sss2MinFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string Sss2StdFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    /// <summary>
    /// Sss3 columns are blank. Adding real values here would mean mapping them to inherited values
    /// and flags, as the Rs groups do.
    /// </summary>
    public string Sss3ActFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string Sss3MaxFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string Sss3MxAFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string Sss3AvgFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string Sss3MnAFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string Sss3MinFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string Sss3StdFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string Sss4ActFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string Sss4MaxFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string Sss4MxAFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string Sss4AvgFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string Sss4MnAFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string Sss4MinFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string Sss4StdFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    /// <summary>
    /// Sss5 columns are blank.
    /// </summary>
    public string Sss5ActFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string Sss5MaxFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string Sss5MxAFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string Sss5AvgFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string Sss5MnAFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string Sss5MinFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string Sss5StdFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string Sss6ActFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string Sss6MaxFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string Sss6MxAFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string Sss6AvgFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string Sss6MnAFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string Sss6MinFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string Sss6StdFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    /// <summary>
    /// Sss7 is the last indexed group, and all seven of its statistics return empty strings.
    /// </summary>
    public string Sss7ActFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string Sss7MaxFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string Sss7MxAFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string Sss7AvgFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string Sss7MnAFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string Sss7MinFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    public string Sss7StdFormatted
    {
      get
      {
        return string.Empty;
      }
    }

    /// <summary>
    /// Converts one stored level to the current display unit and formats it; a value at the noise
    /// floor (NoiseFlag.Low) is marked with a leading "< ".
    /// </summary>
    private string ConvertAndFormatLevel(float aValue, Jalvanor.SRM3006.ObjectModel.Model.Interfaces.NoiseFlag aNoiseFlag) {
      // The view options are fetched fresh on each call and not cached, so a change of display
      // unit shows up on the next read of any level column.
      Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces.IViewOptionsModel viewOptionsModel = _datasetComplete.DatasetAdorned.ViewOptionsModel;
      // Conversion takes the stored value, the post-processing extrapolation factor, the unit the
      // value was stored in and the unit to show. Both unit arguments come from the same options
      // object, so they stay consistent within one call.
      float convertedValue = Jalvanor.SRM3006.Database.Services.JalvanorConverter.ToFloat(aValue, _datasetComplete.DatasetAdorned.EvaluationSetModel.PostprocessingDescriptor.ExtrapolationFactorPostprocessing, viewOptionsModel.ResultUnitLevel, viewOptionsModel.DisplayUnitLevel);
      // Formatting uses the display unit again, so the text matches the unit the value was just
      // converted into.
      string valueDisplay = Jalvanor.SRM3006.Database.Services.JalvanorConverter.ToLevelString(convertedValue, viewOptionsModel.DisplayUnitLevel);
      // Only NoiseFlag.Low changes the output. Any other flag value returns the formatted level
      // unchanged.
      if (aNoiseFlag == Jalvanor.SRM3006.ObjectModel.Model.Interfaces.NoiseFlag.Low)
      {
        // The marker is added after conversion and formatting, so it never affects the number. For
        // example, if ToLevelString returns "X", the cell shows "< X".
        valueDisplay = "< " + valueDisplay;
      }
      // The result is never null here as long as ToLevelString returns a string, and string
      // concatenation treats a null operand as empty.
      return valueDisplay;
    }
  }
}
