/*
 * Presents one row of a safety trace collection as display strings for a generic table through
 * IDisplayTableRow. Raw values such as service, frequency limits, bandwidth, level statistics and
 * noise flags come from the TraceCollectionRowSafety base. _datasetComplete supplies the view
 * options, postprocessing factor and evaluation settings used to convert them. Level columns go
 * through ConvertAndFormatLevel, which converts from the result unit to the display unit and marks
 * values flagged NoiseFlag.Low. RelFormatted builds the collection's last row as a total and
 * expresses this row as a percentage of it through Distribution. The Pss, Rs and Sss column groups
 * all return empty strings, and every value is recomputed on each read.
 */
using System;
using Jalvanor.SRM3006.Database.Views.RegistersView.GenericTable.AdditionalStatistics;
using Jalvanor.SRM3006.Database.Views.RegistersView.GenericTable.Interfaces;
using Jalvanor.SRM3006.Database.Services;
using Jalvanor.SRM3006.ObjectModel.Model;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelTypes;
using SrmWin = Jalvanor.SRM3006.Windows.Forms;



namespace Jalvanor.SRM3006.Database.Views.RegistersView.GenericTable.DataAccess 
{
  public class DisplayTableRowSafety :TraceCollectionRowSafety, 
    IDisplayTableRow
  {
    #region constructor 

    /// <summary>
    /// aDatasetComplete.Dataset must implement ISubMeasurementSafety; otherwise the explicit cast
    /// throws InvalidCastException, and a null aDatasetComplete fails before the base constructor
    /// runs. aIndex is handed to the base together with that trace collection.
    /// </summary>
    public DisplayTableRowSafety(IDatasetComplete aDatasetComplete, 
      int aIndex):
      base (((ISubMeasurementSafety)aDatasetComplete.Dataset).TraceCollectionSafety, aIndex )
    {
      // The object is kept for later reads. The formatted properties look up units, factors and
      // the total row through it when read, so a change to the view options shows on the next
      // read.
      _datasetComplete = aDatasetComplete;
    }

    #endregion

    #region IDisplayTableRow           

    /// <summary>
    /// Returns the base row index as text, except for rows whose Service is exactly "Others" or
    /// "Total". string.Equals is ordinal and case-sensitive here, so a service named "total" would
    /// still show an index.
    /// </summary>
    public string Index
    {
      get
      {
        if ((Service.Equals("Others"))
          || (Service.Equals("Total")))
        {
          return String.Empty;
        }
        return _rowIndex.ToString();
      }
    }

    /// <summary>
    /// Zero counts as no value and gives an empty cell. Any other value is divided by one million
    /// and printed with six fixed decimals split into groups of three by a literal space, followed
    /// by MHz, using the current culture's decimal separator. For example, 98 500 000 gives the
    /// fraction part 500 000.
    /// </summary>
    public string FminFormatted
    {
      get
      {
        double fmin = Fmin;
        if (fmin == 0)
          return String.Empty;
        return
          (fmin/1000000.0).ToString("## ##0.000 000 MHz");;
      }
    }

    /// <summary>
    /// Identifier is the same text as Service, including the "Others" and "Total" rows.
    /// </summary>
    public string Identifier
    {
      get
      {
        return Service;
      }
    }

    /// <summary>
    /// Same zero rule and MHz format as FminFormatted, applied to Fmax.
    /// </summary>
    public string FmaxFormatted
    {
      get
      {
        double fmax = Fmax;
        if (fmax == 0)
          return String.Empty;
        return
          (fmax / 1000000.0).ToString("## ##0.000 000 MHz");
      }
    }

    /// <summary>
    /// A zero bandwidth gives an empty cell; any other value is formatted by
    /// JalvanorConverter.FormatAsRbw.
    /// </summary>
    public string RbwFormatted
    {
      get
      {
        double rbw = base.Rbw;
        if (rbw == 0)
          return String.Empty;
        return JalvanorConverter.FormatAsRbw(Rbw);
      }
    }

    /// <summary>
    /// The six statistics Act, Max, MxA, Avg, MnA and Min each pass their value and their matching
    /// noise flag to ConvertAndFormatLevel. They therefore share one unit conversion, one
    /// extrapolation factor and the same "&lt; " marking.
    /// </summary>
    public string ActFormatted
    {
      get
      {
        return ConvertAndFormatLevel(Act, ActNF);
      }
    }

    public string MaxFormatted
    {
      get
      {
        return ConvertAndFormatLevel(Max, MaxNF);
      }
    }

    public string MxAFormatted
    {
      get
      {
        return ConvertAndFormatLevel(MxA, MxANF);
      }
    }

    public string AvgFormatted
    {
      get
      {
        return ConvertAndFormatLevel(Avg, AvgNF);
      }
    }

    public string MnAFormatted
    {
      get
      {
        return ConvertAndFormatLevel(MnA, MnANF);
      }
    }

    public string MinFormatted
    {
      get
      {
        return ConvertAndFormatLevel(Min, MinNF);
      }
    }

    public string SpAFormatted
    {
      get
      {
        return ConvertAndFormatLevel(SpA, SpANF);
      }
    }

    /// <summary>
    /// Std uses no noise flag and is converted with a factor of 1.0 instead of the postprocessing
    /// extrapolation factor used by the other level columns. It is then formatted in the display
    /// unit.
    /// </summary>
    public string StdFormatted
    {
      get
      {
        IViewOptionsModel vom = _datasetComplete.DatasetAdorned.ViewOptionsModel;
        float originalValue = JalvanorConverter.ToFloat(base.Std, 1.0f, vom.ResultUnitLevel, vom.DisplayUnitLevel);
        return JalvanorConverter.ToLevelString(originalValue, vom.DisplayUnitLevel);
      }
    }

    /// <summary>
    /// Gives this row's value as a percentage of the total row, for the trace type chosen in the
    /// additional result set.
    /// </summary>
    public string RelFormatted
    {
      get
      {
        TraceTypes relTraceType = _datasetComplete.DatasetAdorned.EvaluationSetModel.AdditionalResultSet.TraceType;
        // The total row is the last row: its index is the entry count of the first trace in the
        // collection minus one, so 12 entries give index 11. A new row object is built on every
        // read.
        int rowIndexTotal = ((ISubMeasurementSafety)_datasetComplete.Dataset).TraceCollectionSafety[0].Count - 1;
        ITraceCollectionRowSafety rowTotal = new TraceCollectionRowSafety(((ISubMeasurementSafety)_datasetComplete.Dataset).TraceCollectionSafety,
          rowIndexTotal);

        // Each case pairs this row's statistic with the same statistic of the total row, for
        // example Avg with rowTotal.Avg.
        switch (relTraceType)
        {

          case TraceTypes.Act:
            return Distribution(Act, rowTotal.Act);

          case TraceTypes.Max:
            return Distribution(Max, rowTotal.Max);

          case TraceTypes.MxA:
            return Distribution(MxA, rowTotal.MxA);

          case TraceTypes.Avg:
            return Distribution(Avg, rowTotal.Avg);

          case TraceTypes.MnA:
            return Distribution(MnA, rowTotal.MnA);

          case TraceTypes.Min:
            return Distribution(Min, rowTotal.Min);

          // Any trace type outside these six yields null rather than an empty string.
          default:
            return null;
        }
      }
    }

    /// <summary>
    /// NoOfAntFormatted always returns an empty string for this row type.
    /// </summary>
    public string NoOfAntFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    /// <summary>
    /// From here to the end of the region, every column returns an empty string, so this row fills
    /// only the columns above. This covers Pss, Rs0 to Rs3, RsAvg, RsMax, RsSum, Sss, SssMax,
    /// SssSum and Sss0 to Sss7, each with Act, Max, MxA, Avg, MnA, Min and Std.
    /// </summary>
    public string PssActFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string PssMaxFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string PssMxAFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string PssAvgFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string PssMnAFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string PssMinFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string PssStdFormatted
    {
      get
      {
        return String.Empty;
      }
    }


    /// <summary>
    /// Rs0 group: all seven columns return an empty string.
    /// </summary>
    public string Rs0ActFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Rs0MaxFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Rs0MxAFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Rs0AvgFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Rs0MnAFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Rs0MinFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Rs0StdFormatted
    {
      get
      {
        return String.Empty;
      }
    }


    /// <summary>
    /// Rs1 group: all seven columns return an empty string, as with Rs0.
    /// </summary>
    public string Rs1ActFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Rs1MaxFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Rs1MxAFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Rs1AvgFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Rs1MnAFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Rs1MinFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Rs1StdFormatted
    {
      get
      {
        return String.Empty;
      }
    }


    /// <summary>
    /// Rs2 group: all seven columns return an empty string.
    /// </summary>
    public string Rs2ActFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Rs2MaxFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Rs2MxAFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Rs2AvgFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Rs2MnAFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Rs2MinFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Rs2StdFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    /// <summary>
    /// Rs3 group: all seven columns return an empty string.
    /// </summary>
    public string Rs3ActFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Rs3MaxFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Rs3MxAFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Rs3AvgFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Rs3MnAFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Rs3MinFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Rs3StdFormatted
    {
      get
      {
        return String.Empty;
      }
    }


    /// <summary>
    /// RsAvg group: all seven columns return an empty string.
    /// </summary>
    public string RsAvgActFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string RsAvgMaxFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string RsAvgMxAFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string RsAvgAvgFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string RsAvgMnAFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string RsAvgMinFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string RsAvgStdFormatted
    {
      get
      {
        return String.Empty;
      }
    }


    /// <summary>
    /// RsMax group: all seven columns return an empty string.
    /// </summary>
    public string RsMaxActFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string RsMaxMaxFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string RsMaxMxAFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string RsMaxAvgFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string RsMaxMnAFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string RsMaxMinFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string RsMaxStdFormatted
    {
      get
      {
        return String.Empty;
      }
    }


    /// <summary>
    /// RsSum group: all seven columns return an empty string.
    /// </summary>
    public string RsSumActFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string RsSumMaxFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string RsSumMxAFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string RsSumAvgFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string RsSumMnAFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string RsSumMinFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string RsSumStdFormatted
    {
      get
      {
        return String.Empty;
      }
    }



    /// <summary>
    /// Sss group: all seven columns return an empty string.
    /// </summary>
    public string SssActFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string SssMaxFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string SssMxAFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string SssAvgFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string SssMnAFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string SssMinFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string SssStdFormatted
    {
      get
      {
        return String.Empty;
      }
    }


    /// <summary>
    /// SssMax group: all seven columns return an empty string.
    /// </summary>
    public string SssMaxActFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string SssMaxMaxFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string SssMaxMxAFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string SssMaxAvgFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string SssMaxMnAFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string SssMaxMinFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string SssMaxStdFormatted
    {
      get
      {
        return String.Empty;
      }
    }


    /// <summary>
    /// SssSum group: all seven columns return an empty string.
    /// </summary>
    public string SssSumActFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string SssSumMaxFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string SssSumMxAFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string SssSumAvgFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string SssSumMnAFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string SssSumMinFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string SssSumStdFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    /// <summary>
    /// Sss0 group: all seven columns return an empty string, as do Sss1 to Sss7 below.
    /// </summary>
    public string Sss0ActFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Sss0MaxFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Sss0MxAFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Sss0AvgFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Sss0MnAFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Sss0MinFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Sss0StdFormatted
    {
      get
      {
        return String.Empty;
      }
    }


    /// <summary>
    /// Sss1 group: all seven columns return an empty string.
    /// </summary>
    public string Sss1ActFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Sss1MaxFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Sss1MxAFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Sss1AvgFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Sss1MnAFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Sss1MinFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Sss1StdFormatted
    {
      get
      {
        return String.Empty;
      }
    }


    /// <summary>
    /// Sss2 group: all seven columns return an empty string.
    /// </summary>
    public string Sss2ActFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Sss2MaxFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Sss2MxAFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Sss2AvgFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Sss2MnAFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Sss2MinFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Sss2StdFormatted
    {
      get
      {
        return String.Empty;
      }
    }


    /// <summary>
    /// Sss3 group: all seven columns return an empty string.
    /// </summary>
    public string Sss3ActFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Sss3MaxFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Sss3MxAFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Sss3AvgFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Sss3MnAFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Sss3MinFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Sss3StdFormatted
    {
      get
      {
        return String.Empty;
      }
    }


    /// <summary>
    /// Sss4 group: all seven columns return an empty string.
    /// </summary>
    public string Sss4ActFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Sss4MaxFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Sss4MxAFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Sss4AvgFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Sss4MnAFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Sss4MinFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Sss4StdFormatted
    {
      get
      {
        return String.Empty;
      }
    }


    /// <summary>
    /// Sss5 group: all seven columns return an empty string.
    /// </summary>
    public string Sss5ActFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Sss5MaxFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Sss5MxAFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Sss5AvgFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Sss5MnAFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Sss5MinFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Sss5StdFormatted
    {
      get
      {
        return String.Empty;
      }
    }


    /// <summary>
    /// Sss6 group: all seven columns return an empty string.
    /// </summary>
    public string Sss6ActFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Sss6MaxFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Sss6MxAFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Sss6AvgFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Sss6MnAFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Sss6MinFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Sss6StdFormatted
    {
      get
      {
        return String.Empty;
      }
    }


    /// <summary>
    /// Sss7 group: all seven columns return an empty string, closing the blank columns.
    /// </summary>
    public string Sss7ActFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Sss7MaxFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Sss7MxAFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Sss7AvgFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Sss7MnAFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Sss7MinFormatted
    {
      get
      {
        return String.Empty;
      }
    }

    public string Sss7StdFormatted
    {
      get
      {
        return String.Empty;
      }
    }          
    #endregion

    #region private methods

    /// <summary>
    /// Convert trace value from Base unit to DisplayUnitLevel (selected in additional settings)
    /// and format it to string
    /// </summary>
    /// <param name="aValue">Trace value in Base unit</param>
    private string ConvertAndFormatLevel(float aValue, NoiseFlag aNoiseFlag)
    {
      // The extrapolation factor comes from the postprocessing descriptor and is applied together
      // with the unit change from ResultUnitLevel to DisplayUnitLevel. Both are read anew on every
      // call.
      IViewOptionsModel vom = _datasetComplete.DatasetAdorned.ViewOptionsModel;
      float factor = _datasetComplete.DatasetAdorned.EvaluationSetModel.PostprocessingDescriptor.ExtrapolationFactorPostprocessing;
      float originalValue = JalvanorConverter.ToFloat(aValue, factor, vom.ResultUnitLevel, vom.DisplayUnitLevel);
      string valueDisplay = JalvanorConverter.ToLevelString(originalValue, vom.DisplayUnitLevel);
      // A Low noise flag turns a level formatted as X into "< X"; any other flag leaves the text
      // unchanged.
      if (aNoiseFlag == NoiseFlag.Low)
      {
        valueDisplay = "< " + valueDisplay;
      }
      return valueDisplay;
    }

    /// <summary>
    /// GetLevelRatio computes the ratio in the result unit. It is scaled by 100 and narrowed to
    /// float for FormatToPercent, so a ratio of 0.25 is passed as 25.
    /// </summary>
    private string Distribution(float aValue, float aTotalValue)
    {
      IViewOptionsModel vom = _datasetComplete.DatasetAdorned.ViewOptionsModel;
      double ratio = 100.0 * JalvanorConverter.GetLevelRatio(aValue, aTotalValue, vom.ResultUnitLevel);
      return JalvanorConverter.FormatToPercent((float)ratio);
    }
    #endregion

    #region private fields

    /// <summary>
    /// Set only in the constructor. It is the source of the dataset, its adornments, the view
    /// options and the trace collection that holds the total row.
    /// </summary>
    private ObjectModel.ModelAccess.Interfaces.IDatasetComplete _datasetComplete;
    #endregion
  }
}
