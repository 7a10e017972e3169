/*
 * Turns one row of a spectrum sub-measurement's trace collection into the text cells of an
 * IDisplayTableRow. The constructor casts the dataset to ISubMeasurementSpectrum, hands its trace
 * collection and the row index to TraceCollectionRowSpectrum, and copies the start frequency and
 * frequency step once so the row's frequency can be computed from the index alone. The level
 * getters read the raw statistic from the base class on every call and pass it through
 * ConvertAndFormatLevel, which looks up the current view options and evaluation set each time.
 * Columns this row type has no data for return string.Empty.
 */
using Microsoft.Practices.CompositeUI;
using Jalvanor.SRM3006.Database.Services;
using Jalvanor.SRM3006.Database.Views.RegistersView.GenericTable.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;
using System;

namespace Jalvanor.SRM3006.Database.Views.RegistersView.GenericTable.DataAccess
{
  /// <summary>
  /// Gets its raw per-row statistics (Act, Max, MxA, Avg, MnA, Min, SpA, Std) by inheriting from
  /// TraceCollectionRowSpectrum, and meets IDisplayTableRow by turning those values into strings;
  /// DisplayTableRowSpectrumPeaks instead wraps its row in a field.
  /// </summary>
  public class DisplayTableRowSpectrum :
                         TraceCollectionRowSpectrum,
                         IDisplayTableRow
  {
    /// <summary>
    /// Held for the life of the row and read on every level getter, never cached further, so a
    /// change to DatasetAdorned's view options or evaluation set appears the next time a cell is
    /// read.
    /// </summary>
    IDatasetComplete _datasetComplete;
    /// <summary>
    /// _fMin and _deltaFreq are copied once in the constructor; if the setup or the trace
    /// parameters change afterwards, FminFormatted keeps showing the old grid until the row is
    /// built again.
    /// </summary>
    private double _fMin;
    private double _deltaFreq;

    /// <summary>
    /// The base initializer runs before this body and casts aDatasetComplete.Dataset to
    /// ISubMeasurementSpectrum, so a dataset of any other type throws InvalidCastException before
    /// any field is set. A null aDatasetComplete fails in the same place with a
    /// NullReferenceException.
    /// </summary>
    public DisplayTableRowSpectrum(IDatasetComplete aDatasetComplete, int aIndex) :
             base(((ISubMeasurementSpectrum)(aDatasetComplete.Dataset)).TraceCollectionSpectrum, aIndex)
    {
      _datasetComplete = aDatasetComplete;
      // _rowIndex is not declared in this class, so it comes from TraceCollectionRowSpectrum;
      // FminFormatted reads it to place the row on the frequency axis.
      _rowIndex = aIndex;

      // The same cast as in the base initializer, repeated here because a base-call expression
      // cannot leave a local variable for the constructor body to use.
      var subMeasurementSpectrum = (ISubMeasurementSpectrum)(_datasetComplete.Dataset);
      _fMin = subMeasurementSpectrum.SetupSpectrum.Fmin;      
      _deltaFreq = subMeasurementSpectrum.TraceCollectionSpectrum.TraceCollectionParamsSpectrum.DeltaFrequency;
    }

    /// <summary>
    /// Spectrum rows leave the Index cell blank, while DisplayTableRowSpectrumPeaks numbers its
    /// rows from one.
    /// </summary>
    public string Index
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string Identifier
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string FminFormatted
    {
      get
      {
				// The row frequency is a linear step from the start value: with _fMin 100 and
				// _deltaFreq 0.5, row 4 gives 100 + 4 × 0.5 = 102. The int index is promoted to
				// double before the multiplication, so large indexes do not overflow int here.
				double f = _fMin + _rowIndex * _deltaFreq;
				// Formatting is delegated to JalvanorConverter.FormatToMHz, whereas the peaks row
				// builds its own MHz string, so the two frequency columns can differ in layout.
				return JalvanorConverter.FormatToMHz (f);
      }      
    }

    public string FmaxFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

    public string RbwFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

		/// <summary>
		/// Each of the level getters reads its base-class value fresh on every access and sends it
		/// through the same ConvertAndFormatLevel step, so all these cells share one scaling factor
		/// and one display unit.
		/// </summary>
		public string ActFormatted
		{
			get { return ConvertAndFormatLevel (base.Act); }
		}

		public string MaxFormatted
		{
			get { return ConvertAndFormatLevel (base.Max); }
		}

		public string MxAFormatted
		{
			get { return ConvertAndFormatLevel (base.MxA); }
		}

		public string AvgFormatted
		{
			get { return ConvertAndFormatLevel (base.Avg); }
		}

    public string MnAFormatted
    {
			get { return ConvertAndFormatLevel (base.MnA); }
    }

    public string MinFormatted
    {
			get { return ConvertAndFormatLevel (base.Min); }
    }

    public string SpAFormatted
    {
			get { return ConvertAndFormatLevel (base.SpA); }
    }

    /// <summary>
    /// Std is converted without ConvertAndFormatLevel: it passes a fixed 1.0f where the other
    /// levels pass the evaluation set's extrapolation factor, and it still takes the result and
    /// display units from the current view options.
    /// </summary>
    public string StdFormatted
    {
			get
			{
				var viewOptionsModel = _datasetComplete.DatasetAdorned.ViewOptionsModel;
				float fStd = JalvanorConverter.ToFloat(base.Std, 1.0f, viewOptionsModel.ResultUnitLevel, viewOptionsModel.DisplayUnitLevel);
				return JalvanorConverter.ToLevelString(fStd, viewOptionsModel.DisplayUnitLevel);
			}
    }

    /// <summary>
    /// Rel and NoOfAnt have no source in a spectrum row; returning string.Empty keeps the
    /// IDisplayTableRow contract without throwing when a table asks for them.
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
    /// The Pss block holds seven cells, one per statistic (Act, Max, MxA, Avg, MnA, Min, Std). That
    /// same seven-cell pattern repeats for every group below, and each cell is blank for this row
    /// type.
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
    /// Rs0 to Rs3 each have the same seven statistic cells; a spectrum row has no per-Rs values, so
    /// all 28 stay empty.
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
    /// The RsAvg, RsMax and RsSum aggregates follow the same seven-cell layout and are left empty
    /// here.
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
    /// The Sss, SssMax and SssSum aggregate groups are blank for spectrum rows, like the Rs groups
    /// above.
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
    /// Sss0 to Sss7 add eight more seven-cell groups, 56 getters in all, every one returning
    /// string.Empty for this row type.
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
    /// Last of the blank Sss7 cells; any column added to IDisplayTableRow needs a matching getter
    /// here and in DisplayTableRowSpectrumPeaks.
    /// </summary>
    public string Sss7StdFormatted
    {
      get { return string.Empty; /* intentionally */ }
    }

		/// <summary>
		/// Shared by the seven statistic getters other than Std. It takes the view options and
		/// evaluation set from _datasetComplete on each call, so the converted value always uses
		/// the settings in force when the cell is read.
		/// </summary>
		private string ConvertAndFormatLevel(float aValue)
		{
			IViewOptionsModel viewOptionsModel = _datasetComplete.DatasetAdorned.ViewOptionsModel;
			IEvaluationSetModel evaluationSetModel = _datasetComplete.DatasetAdorned.EvaluationSetModel;

			// Arguments go in this order: the raw value, the post-processing extrapolation factor,
			// the unit the result is stored in, and the unit to display. A null
			// PostprocessingDescriptor or ViewOptionsModel would throw here on the first cell
			// read.
			float fVal = JalvanorConverter.ToFloat (aValue, evaluationSetModel.PostprocessingDescriptor.ExtrapolationFactorPostprocessing, viewOptionsModel.ResultUnitLevel, viewOptionsModel.DisplayUnitLevel);
			// ToLevelString gets the same DisplayUnitLevel that ToFloat received as its last
			// argument, so both steps use the one view-options object read at the top of the
			// method.
			return JalvanorConverter.ToLevelString (fVal, viewOptionsModel.DisplayUnitLevel);
		}

  }
}
