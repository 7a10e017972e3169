/*
 * Presents one spectrum-peaks row as the text cells of an IDisplayTableRow by wrapping an
 * ITraceCollectionRowSpectrumPeaks rather than inheriting from a trace-row class. The frequency
 * and level of the point come from casting that row to ItsEVAL_MEAS_POINT (rdX and rfY), and the
 * statistics come from casting it to ITraceCollectionRowSpectrum. Every value is read again on
 * each get, and level values pass through this class's own ConvertAndFormatLevel, which reads the
 * current view options and evaluation set. Rows are numbered from one, and columns the peaks list
 * has no data for return string.Empty.
 */
using Jalvanor.SRM3006.ObjectModel.ModelAccess;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.Database.Views.RegistersView.GenericTable.Interfaces;
using Jalvanor.SRM3006.Database.Services;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;

namespace Jalvanor.SRM3006.Database.Views.RegistersView.GenericTable.DataAccess
{
  /// <summary>
  /// Holds its row rather than deriving from it, so it can format both the point data and the
  /// statistics of the one object passed in.
  /// </summary>
  public class DisplayTableRowSpectrumPeaks : IDisplayTableRow
  {
    /// <summary>
    /// Declared as ITraceCollectionRowSpectrumPeaks, but the getters cast it to ItsEVAL_MEAS_POINT
    /// and to ITraceCollectionRowSpectrum. An object that lacks either interface is accepted by the
    /// constructor and only throws InvalidCastException when a cell needing that cast is read.
    /// </summary>
    ITraceCollectionRowSpectrumPeaks _rowSpectrumPeaks;
    /// <summary>
    /// Kept zero-based as passed in; only Index adds one for display.
    /// </summary>
    int _index;
    /// <summary>
    /// Provides the view options and evaluation set that ConvertAndFormatLevel and StdFormatted
    /// read on every call.
    /// </summary>
    IDatasetComplete _datasetComplete;

    /// <summary>
    /// Stores its three arguments without checking them, so a null dataset or row shows up later as
    /// a NullReferenceException in the first getter that uses it, not here.
    /// </summary>
    public DisplayTableRowSpectrumPeaks(IDatasetComplete aDatasetComplete, ITraceCollectionRowSpectrumPeaks aRowSpectrumPeaks, int aIndex) 
    {
      _rowSpectrumPeaks = aRowSpectrumPeaks;
      _index = aIndex;
      _datasetComplete = aDatasetComplete;
    }

    public string Index
    {
      // Turns the zero-based position into a one-based label: _index 0 shows "1" and _index 9
      // shows "10". The int is formatted with the current culture.
      get { return (_index + 1).ToString(); }
    }

    public string Identifier
    {
      get { return string.Empty; /* intentionally */ }
    }

    /// <summary>
    /// The wrapped row is cast and read on every get, so unlike the spectrum row's cached start
    /// frequency, this cell follows any change to rdX at once.
    /// </summary>
    public string FminFormatted
    {
			// rdX is divided by 1 000 000, so it is treated as Hz and shown in MHz. This row
			// formats the frequency itself instead of using JalvanorConverter.FormatToMHz, so a
			// change to one does not change the other. The six zero placeholders always print six
			// fraction digits, split by a literal space. For example, rdX 433 920 000 gives
			// 433.92, shown with the fraction 920 000 and the MHz suffix. The decimal separator
			// follows the current culture.
			get { return (((ItsEVAL_MEAS_POINT)_rowSpectrumPeaks).rdX / 1000000.0).ToString ("## ##0.000 000 MHz"); }
    }

    /// <summary>
    /// The Fmax column of a peaks row holds the point's level rfY and not a frequency. It goes
    /// through the same extrapolation and unit conversion as the statistics.
    /// </summary>
    public string FmaxFormatted
    {
			get { return ConvertAndFormatLevel(((ItsEVAL_MEAS_POINT)_rowSpectrumPeaks).rfY);}
    }

    public string RbwFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    /// <summary>
    /// The statistic getters reach the values through ITraceCollectionRowSpectrum, so the wrapped
    /// object must implement that interface as well as ITraceCollectionRowSpectrumPeaks.
    /// </summary>
    public string ActFormatted
    {
			get { return ConvertAndFormatLevel(((ITraceCollectionRowSpectrum)_rowSpectrumPeaks).Act); }
    }

    public string MaxFormatted
    {
			get { return ConvertAndFormatLevel(((ITraceCollectionRowSpectrum)_rowSpectrumPeaks).Max); }
    }

    public string MxAFormatted
    {
			get { return ConvertAndFormatLevel(((ITraceCollectionRowSpectrum)_rowSpectrumPeaks).MxA); }
    }

    public string AvgFormatted
    {
			get { return ConvertAndFormatLevel(((ITraceCollectionRowSpectrum)_rowSpectrumPeaks).Avg); }
    }

    public string MnAFormatted
    {
			get { return ConvertAndFormatLevel(((ITraceCollectionRowSpectrum)_rowSpectrumPeaks).MnA); }
    }

    public string MinFormatted
    {
			get { return ConvertAndFormatLevel(((ITraceCollectionRowSpectrum)_rowSpectrumPeaks).Min); }
    }

    public string SpAFormatted
    {
			get { return ConvertAndFormatLevel(((ITraceCollectionRowSpectrum)_rowSpectrumPeaks).SpA); }
    }

    /// <summary>
    /// Like the spectrum row, Std skips ConvertAndFormatLevel and passes a fixed 1.0f where the
    /// other levels pass the extrapolation factor, while it still converts from the result unit to
    /// the display unit.
    /// </summary>
    public string StdFormatted
    {
			get
			{
				var viewOptionsModel = _datasetComplete.DatasetAdorned.ViewOptionsModel;
				float fStd = JalvanorConverter.ToFloat(((ITraceCollectionRowSpectrum)_rowSpectrumPeaks).Std, 1.0f, viewOptionsModel.ResultUnitLevel, viewOptionsModel.DisplayUnitLevel);
				return JalvanorConverter.ToLevelString(fStd, viewOptionsModel.DisplayUnitLevel);
			}
    }

    /// <summary>
    /// A peaks row has no Rel or NoOfAnt value, so these cells are blank.
    /// </summary>
    public string RelFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string NoOfAntFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    /// <summary>
    /// The Pss group's seven statistic cells (Act, Max, MxA, Avg, MnA, Min, Std) are empty for
    /// peaks rows, as in DisplayTableRowSpectrum.
    /// </summary>
    public string PssActFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string PssMaxFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string PssMxAFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string PssAvgFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string PssMnAFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string PssMinFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string PssStdFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    /// <summary>
    /// Rs0 to Rs3, seven cells each, return string.Empty here too; both row classes must keep the
    /// full member set that IDisplayTableRow requires.
    /// </summary>
    public string Rs0ActFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Rs0MaxFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Rs0MxAFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Rs0AvgFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Rs0MnAFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Rs0MinFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Rs0StdFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Rs1ActFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Rs1MaxFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Rs1MxAFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Rs1AvgFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Rs1MnAFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Rs1MinFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Rs1StdFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Rs2ActFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Rs2MaxFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Rs2MxAFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Rs2AvgFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Rs2MnAFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Rs2MinFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Rs2StdFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Rs3ActFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Rs3MaxFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Rs3MxAFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Rs3AvgFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Rs3MnAFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Rs3MinFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Rs3StdFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    /// <summary>
    /// The RsAvg, RsMax and RsSum aggregate groups have no source for a peak and stay blank.
    /// </summary>
    public string RsAvgActFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string RsAvgMaxFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string RsAvgMxAFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string RsAvgAvgFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string RsAvgMnAFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string RsAvgMinFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string RsAvgStdFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string RsMaxActFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string RsMaxMaxFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string RsMaxMxAFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string RsMaxAvgFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string RsMaxMnAFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string RsMaxMinFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string RsMaxStdFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string RsSumActFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string RsSumMaxFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string RsSumMxAFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string RsSumAvgFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string RsSumMnAFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string RsSumMinFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string RsSumStdFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    /// <summary>
    /// The Sss, SssMax and SssSum aggregates follow the same seven-cell layout and are empty for
    /// this row type.
    /// </summary>
    public string SssActFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string SssMaxFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string SssMxAFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string SssAvgFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string SssMnAFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string SssMinFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string SssStdFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string SssMaxActFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string SssMaxMaxFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string SssMaxMxAFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string SssMaxAvgFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string SssMaxMnAFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string SssMaxMinFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string SssMaxStdFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string SssSumActFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string SssSumMaxFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string SssSumMxAFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string SssSumAvgFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string SssSumMnAFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string SssSumMinFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string SssSumStdFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    /// <summary>
    /// Sss0 to Sss7 make up 56 more blank getters; a new column in IDisplayTableRow needs a getter
    /// here as well as in the spectrum row.
    /// </summary>
    public string Sss0ActFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Sss0MaxFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Sss0MxAFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Sss0AvgFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Sss0MnAFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Sss0MinFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Sss0StdFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Sss1ActFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Sss1MaxFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Sss1MxAFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Sss1AvgFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Sss1MnAFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Sss1MinFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Sss1StdFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Sss2ActFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Sss2MaxFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Sss2MxAFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Sss2AvgFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Sss2MnAFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Sss2MinFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Sss2StdFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Sss3ActFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Sss3MaxFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Sss3MxAFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Sss3AvgFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Sss3MnAFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Sss3MinFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Sss3StdFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Sss4ActFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Sss4MaxFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Sss4MxAFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Sss4AvgFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Sss4MnAFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Sss4MinFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Sss4StdFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Sss5ActFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Sss5MaxFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Sss5MxAFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Sss5AvgFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Sss5MnAFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Sss5MinFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Sss5StdFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Sss6ActFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Sss6MaxFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Sss6MxAFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Sss6AvgFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Sss6MnAFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Sss6MinFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Sss6StdFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Sss7ActFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Sss7MaxFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Sss7MxAFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Sss7AvgFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Sss7MnAFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Sss7MinFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    /// <summary>
    /// Last of the blank Sss7 cells, mirroring the end of DisplayTableRowSpectrum.
    /// </summary>
    public string Sss7StdFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

		/// <summary>
		/// Used by Fmax and by every statistic getter other than Std. It is a copy of the method in
		/// DisplayTableRowSpectrum rather than a shared call, so changing the conversion in one
		/// class leaves the other unchanged.
		/// </summary>
		private string ConvertAndFormatLevel(float aValue)
		{
			IViewOptionsModel viewOptionsModel = _datasetComplete.DatasetAdorned.ViewOptionsModel;

			// Passes the same arguments in the same order as the spectrum version: the raw value,
			// the extrapolation factor, the result unit and the display unit. It reads the
			// evaluation set inline, so a missing PostprocessingDescriptor throws on each cell
			// read.
			float fVal = JalvanorConverter.ToFloat(aValue, _datasetComplete.DatasetAdorned.EvaluationSetModel.PostprocessingDescriptor.ExtrapolationFactorPostprocessing, viewOptionsModel.ResultUnitLevel, viewOptionsModel.DisplayUnitLevel);
			// The display unit given to ToLevelString is the same one ToFloat received, taken from
			// the single viewOptionsModel read above.
			return JalvanorConverter.ToLevelString(fVal, viewOptionsModel.DisplayUnitLevel);
		}
  }
}
