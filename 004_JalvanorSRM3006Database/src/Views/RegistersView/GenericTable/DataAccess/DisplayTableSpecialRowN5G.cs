/*
 * Supplies the cell texts for a table row that is labelled by a fixed name instead of an index.
 * Almost every column returns empty text; only the SssMax, SssSum and Sss0 to Sss7 column groups
 * read values from the ITraceCollectionRowN5G given to the constructor. Each of those getters
 * passes a total value, an analog value, its SignalTypes group and the analog noise flag to
 * SpecialRowValueAsString, which chooses by row name. A "Total" row formats the total with the
 * postprocessing extrapolation factor; an "Analog" row formats the analog value with a factor of
 * 1, and only for the group equal to FirstDisplayedSignalType; any other name gives empty text.
 * Unit settings are read from the dataset's ViewOptionsModel on every call, so the row needs no
 * rebuilding when those options change.
 */
using Jalvanor.SRM3006.Database.Services;
using Jalvanor.SRM3006.Database.Views.RegistersView.GenericTable.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;

namespace Jalvanor.SRM3006.Database.Views.RegistersView.GenericTable.DataAccess
{
   public class DisplayTableSpecialRowN5G : IDisplayTableRow
   {
      /// <summary>
      /// Row name, shown as Identifier and also compared in SpecialRowValueAsString against "Total"
      /// and "Analog" to pick the formatting branch. Any other name leaves every value column
      /// empty. A null name would throw on the first value getter, because _name.Equals is an
      /// instance call.
      /// </summary>
      private string _name;
      /// <summary>
      /// Source of every non-empty cell. Getters read from it on each access and never cache, so
      /// the cells always show the values the object holds at display time.
      /// </summary>
      private ITraceCollectionRowN5G _traceCollectionRowN5G;
      /// <summary>
      /// Gives access to the view options (result and display unit) and the evaluation set's
      /// postprocessing descriptor. Both are looked up again on each formatting call rather than
      /// stored here.
      /// </summary>
      private IDatasetComplete _datasetComplete;
      /// <summary>
      /// SignalTypes group whose analog values an "Analog" row shows; every other group's analog
      /// cells stay empty. It has no effect on a "Total" row.
      /// </summary>
      private SignalTypes _firstSignalType;

      /// <summary>
      /// Stores the references as given, with no checks. A null trace row or dataset only fails
      /// later, when a value getter for one of the Sss groups runs.
      /// </summary>
      public DisplayTableSpecialRowN5G(string aName, ITraceCollectionRowN5G aTraceCollectionRowN5G, IDatasetComplete aDatasetComplete, SignalTypes aFirstSignalType)
      {
         _name = aName;
         _traceCollectionRowN5G = aTraceCollectionRowN5G;
         _datasetComplete = aDatasetComplete;
         _firstSignalType = aFirstSignalType;
      }

      /// <summary>
      /// the current signal type is used for formatting the special columns of the analog signal type
      /// let us save us a function call since we call the format function eg 36 times.
      /// </summary>
      internal SignalTypes FirstDisplayedSignalType
      {
         get { return _firstSignalType; }
         // The setter only stores the value; nothing in this class announces the change, so the
         // caller has to redraw the row to show the newly selected group.
         set { _firstSignalType = value; }
      }

      // common properties that have no value for special rows:
      public string Index
      {
         // Index stays empty even though the row has a name; the label is carried only by
         // Identifier.
         get { return string.Empty; }
      }

      public string Identifier
      {
         // Returns the same string that SpecialRowValueAsString compares, so renaming a row also
         // changes how its value columns are filled.
         get { return _name; }
      }

      /// <summary>
      /// From here through the Rs and RsSum groups, every column is a constant empty string
      /// whatever the row name, trace values or selected signal type.
      /// </summary>
      public string FminFormatted
      {
         get { return string.Empty; }
      }

      public string FmaxFormatted
      {
         get { return string.Empty; }
      }

      public string RbwFormatted
      {
         get { return string.Empty; }
      }

      public string ActFormatted
      {
         get { return string.Empty; }
      }

      public string MaxFormatted
      {
         get { return string.Empty; }
      }

      public string MxAFormatted
      {
         get { return string.Empty; }
      }

      public string AvgFormatted
      {
         get { return string.Empty; }
      }

      public string MnAFormatted
      {
         get { return string.Empty; }
      }

      public string MinFormatted
      {
         get { return string.Empty; }
      }

      public string SpAFormatted
      {
         get { return string.Empty; }
      }

      public string StdFormatted
      {
         get { return string.Empty; }
      }

      public string RelFormatted
      {
         get { return string.Empty; }
      }

      public string NoOfAntFormatted
      {
         get { return string.Empty; }
      }

      public string PssActFormatted
      {
         get { return string.Empty; }
      }

      public string PssMaxFormatted
      {
         get { return string.Empty; }
      }

      public string PssMxAFormatted
      {
         get { return string.Empty; }
      }

      public string PssAvgFormatted
      {
         get { return string.Empty; }
      }

      public string PssMnAFormatted
      {
         get { return string.Empty; }
      }

      public string PssMinFormatted
      {
         get { return string.Empty; }
      }

      public string PssStdFormatted
      {
         get { return string.Empty; }
      }

      public string Rs0ActFormatted
      {
         get { return string.Empty; }
      }

      public string Rs0MaxFormatted
      {
         get { return string.Empty; }
      }

      public string Rs0MxAFormatted
      {
         get { return string.Empty; }
      }

      public string Rs0AvgFormatted
      {
         get { return string.Empty; }
      }

      public string Rs0MnAFormatted
      {
         get { return string.Empty; }
      }

      public string Rs0MinFormatted
      {
         get { return string.Empty; }
      }

      public string Rs0StdFormatted
      {
         get { return string.Empty; }
      }

      public string Rs1ActFormatted
      {
         get { return string.Empty; }
      }

      public string Rs1MaxFormatted
      {
         get { return string.Empty; }
      }

      public string Rs1MxAFormatted
      {
         get { return string.Empty; }
      }

      public string Rs1AvgFormatted
      {
         get { return string.Empty; }
      }

      public string Rs1MnAFormatted
      {
         get { return string.Empty; }
      }

      public string Rs1MinFormatted
      {
         get { return string.Empty; }
      }

      public string Rs1StdFormatted
      {
         get { return string.Empty; }
      }

      public string Rs2ActFormatted
      {
         get { return string.Empty; }
      }

      public string Rs2MaxFormatted
      {
         get { return string.Empty; }
      }

      public string Rs2MxAFormatted
      {
         get { return string.Empty; }
      }

      public string Rs2AvgFormatted
      {
         get { return string.Empty; }
      }

      public string Rs2MnAFormatted
      {
         get { return string.Empty; }
      }

      public string Rs2MinFormatted
      {
         get { return string.Empty; }
      }

      public string Rs2StdFormatted
      {
         get { return string.Empty; }
      }

      public string Rs3ActFormatted
      {
         get { return string.Empty; }
      }

      public string Rs3MaxFormatted
      {
         get { return string.Empty; }
      }

      public string Rs3MxAFormatted
      {
         get { return string.Empty; }
      }

      public string Rs3AvgFormatted
      {
         get { return string.Empty; }
      }

      public string Rs3MnAFormatted
      {
         get { return string.Empty; }
      }

      public string Rs3MinFormatted
      {
         get { return string.Empty; }
      }

      public string Rs3StdFormatted
      {
         get { return string.Empty; }
      }

      public string RsAvgActFormatted
      {
         get { return string.Empty; }
      }

      public string RsAvgMaxFormatted
      {
         get { return string.Empty; }
      }

      public string RsAvgMxAFormatted
      {
         get { return string.Empty; }
      }

      public string RsAvgAvgFormatted
      {
         get { return string.Empty; }
      }

      public string RsAvgMnAFormatted
      {
         get { return string.Empty; }
      }

      public string RsAvgMinFormatted
      {
         get { return string.Empty; }
      }

      public string RsAvgStdFormatted
      {
         get { return string.Empty; }
      }

      public string RsMaxActFormatted
      {
         get { return string.Empty; }
      }

      public string RsMaxMaxFormatted
      {
         get { return string.Empty; }
      }

      public string RsMaxMxAFormatted
      {
         get { return string.Empty; }
      }

      public string RsMaxAvgFormatted
      {
         get { return string.Empty; }
      }

      public string RsMaxMnAFormatted
      {
         get { return string.Empty; }
      }

      public string RsMaxMinFormatted
      {
         get { return string.Empty; }
      }

      public string RsMaxStdFormatted
      {
         get { return string.Empty; }
      }

      public string RsSumActFormatted
      {
         get { return string.Empty; }
      }

      public string RsSumMaxFormatted
      {
         get { return string.Empty; }
      }

      public string RsSumMxAFormatted
      {
         get { return string.Empty; }
      }

      public string RsSumAvgFormatted
      {
         get { return string.Empty; }
      }

      public string RsSumMnAFormatted
      {
         get { return string.Empty; }
      }

      public string RsSumMinFormatted
      {
         get { return string.Empty; }
      }

      public string RsSumStdFormatted
      {
         get { return string.Empty; }
      }

      /// <summary>
      /// The plain Sss group is also empty. Value columns begin with the SssMax group below, which
      /// is the first group to call SpecialRowValueAsString.
      /// </summary>
      public string SssActFormatted
      {
         get { return string.Empty; }
      }

      public string SssMaxFormatted
      {
         get { return string.Empty; }
      }

      public string SssMxAFormatted
      {
         get { return string.Empty; }
      }

      public string SssAvgFormatted
      {
         get { return string.Empty; }
      }

      public string SssMnAFormatted
      {
         get { return string.Empty; }
      }

      public string SssMinFormatted
      {
         get { return string.Empty; }
      }

      public string SssStdFormatted
      {
         get { return string.Empty; }
      }
      // SssMax: 10

      public string SssMaxActFormatted
      {
         // Pattern for all seventy value getters: the Total and Analog arguments and the noise
         // flag come from the same column and group, and the SignalTypes literal names that group.
         // If the literal does not match the properties, an "Analog" row would show this column
         // under the wrong selected group.
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.SssMaxActTotal, _traceCollectionRowN5G.SssMaxActAnalog, SignalTypes.SssMax, _traceCollectionRowN5G.SssMaxActAnalogNF); }
      }

      public string SssMaxMaxFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.SssMaxMaxTotal, _traceCollectionRowN5G.SssMaxMaxAnalog, SignalTypes.SssMax, _traceCollectionRowN5G.SssMaxMaxAnalogNF); }
      }

      public string SssMaxMxAFormatted
      {
         // The MxA and MnA columns use property names with an underscore (SssMaxMxA_Analog,
         // SssMaxMxA_AnalogNF), unlike Act, Max, Avg, Min and Std. New groups have to follow the
         // same naming.
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.SssMaxMxATotal, _traceCollectionRowN5G.SssMaxMxA_Analog, SignalTypes.SssMax, _traceCollectionRowN5G.SssMaxMxA_AnalogNF); }
      }

      public string SssMaxAvgFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.SssMaxAvgTotal, _traceCollectionRowN5G.SssMaxAvgAnalog, SignalTypes.SssMax, _traceCollectionRowN5G.SssMaxAvgAnalogNF); }
      }

      public string SssMaxMnAFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.SssMaxMnATotal, _traceCollectionRowN5G.SssMaxMnA_Analog, SignalTypes.SssMax, _traceCollectionRowN5G.SssMaxMnA_AnalogNF); }
      }

      public string SssMaxMinFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.SssMaxMinTotal, _traceCollectionRowN5G.SssMaxMinAnalog, SignalTypes.SssMax, _traceCollectionRowN5G.SssMaxMinAnalogNF); }
      }

      public string SssMaxStdFormatted
      {
         // Std goes through the same level conversion as the other statistics, so it is shown in
         // the display unit like every other value.
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.SssMaxStdTotal, _traceCollectionRowN5G.SssMaxStdAnalog, SignalTypes.SssMax, _traceCollectionRowN5G.SssMaxStdAnalogNF); }
      }

      // Sss Sum: 11

      public string SssSumActFormatted
      {
         // Example: on an "Analog" row with FirstDisplayedSignalType set to SssSum, this getter
         // formats SssSumActAnalog, while SssMaxActFormatted on the same row returns empty text
         // because its literal is SssMax.
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.SssSumActTotal, _traceCollectionRowN5G.SssSumActAnalog, SignalTypes.SssSum, _traceCollectionRowN5G.SssSumActAnalogNF); }
      }

      public string SssSumMaxFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.SssSumMaxTotal, _traceCollectionRowN5G.SssSumMaxAnalog, SignalTypes.SssSum, _traceCollectionRowN5G.SssSumMaxAnalogNF); }
      }

      public string SssSumMxAFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.SssSumMxATotal, _traceCollectionRowN5G.SssSumMxA_Analog, SignalTypes.SssSum, _traceCollectionRowN5G.SssSumMxA_AnalogNF); }
      }

      public string SssSumAvgFormatted
      {
         // The noise flag passed here is the one paired with the analog average. It is only looked
         // at on the "Analog" branch and never changes a "Total" cell.
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.SssSumAvgTotal, _traceCollectionRowN5G.SssSumAvgAnalog, SignalTypes.SssSum, _traceCollectionRowN5G.SssSumAvgAnalogNF); }
      }

      public string SssSumMnAFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.SssSumMnATotal, _traceCollectionRowN5G.SssSumMnA_Analog, SignalTypes.SssSum, _traceCollectionRowN5G.SssSumMnA_AnalogNF); }
      }

      public string SssSumMinFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.SssSumMinTotal, _traceCollectionRowN5G.SssSumMinAnalog, SignalTypes.SssSum, _traceCollectionRowN5G.SssSumMinAnalogNF); }
      }

      public string SssSumStdFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.SssSumStdTotal, _traceCollectionRowN5G.SssSumStdAnalog, SignalTypes.SssSum, _traceCollectionRowN5G.SssSumStdAnalogNF); }
      }

      // Sss0: 12

      public string Sss0ActFormatted
      {
         // Sss0 group. On a "Total" row all seven cells are filled from the Total properties,
         // whatever FirstDisplayedSignalType holds.
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss0ActTotal, _traceCollectionRowN5G.Sss0ActAnalog, SignalTypes.Sss0, _traceCollectionRowN5G.Sss0ActAnalogNF); }
      }

      public string Sss0MaxFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss0MaxTotal, _traceCollectionRowN5G.Sss0MaxAnalog, SignalTypes.Sss0, _traceCollectionRowN5G.Sss0MaxAnalogNF); }
      }

      public string Sss0MxAFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss0MxATotal, _traceCollectionRowN5G.Sss0MxA_Analog, SignalTypes.Sss0, _traceCollectionRowN5G.Sss0MxA_AnalogNF); }
      }

      public string Sss0AvgFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss0AvgTotal, _traceCollectionRowN5G.Sss0AvgAnalog, SignalTypes.Sss0, _traceCollectionRowN5G.Sss0AvgAnalogNF); }
      }

      public string Sss0MnAFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss0MnATotal, _traceCollectionRowN5G.Sss0MnA_Analog, SignalTypes.Sss0, _traceCollectionRowN5G.Sss0MnA_AnalogNF); }
      }

      public string Sss0MinFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss0MinTotal, _traceCollectionRowN5G.Sss0MinAnalog, SignalTypes.Sss0, _traceCollectionRowN5G.Sss0MinAnalogNF); }
      }

      public string Sss0StdFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss0StdTotal, _traceCollectionRowN5G.Sss0StdAnalog, SignalTypes.Sss0, _traceCollectionRowN5G.Sss0StdAnalogNF); }
      }

      // Sss1: 13

      public string Sss1ActFormatted
      {
         // Sss1 group, built the same way; only the property names and the SignalTypes.Sss1
         // literal differ from the group above.
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss1ActTotal, _traceCollectionRowN5G.Sss1ActAnalog, SignalTypes.Sss1, _traceCollectionRowN5G.Sss1ActAnalogNF); }
      }

      public string Sss1MaxFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss1MaxTotal, _traceCollectionRowN5G.Sss1MaxAnalog, SignalTypes.Sss1, _traceCollectionRowN5G.Sss1MaxAnalogNF); }
      }

      public string Sss1MxAFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss1MxATotal, _traceCollectionRowN5G.Sss1MxA_Analog, SignalTypes.Sss1, _traceCollectionRowN5G.Sss1MxA_AnalogNF); }
      }

      public string Sss1AvgFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss1AvgTotal, _traceCollectionRowN5G.Sss1AvgAnalog, SignalTypes.Sss1, _traceCollectionRowN5G.Sss1AvgAnalogNF); }
      }

      public string Sss1MnAFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss1MnATotal, _traceCollectionRowN5G.Sss1MnA_Analog, SignalTypes.Sss1, _traceCollectionRowN5G.Sss1MnA_AnalogNF); }
      }

      public string Sss1MinFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss1MinTotal, _traceCollectionRowN5G.Sss1MinAnalog, SignalTypes.Sss1, _traceCollectionRowN5G.Sss1MinAnalogNF); }
      }

      public string Sss1StdFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss1StdTotal, _traceCollectionRowN5G.Sss1StdAnalog, SignalTypes.Sss1, _traceCollectionRowN5G.Sss1StdAnalogNF); }
      }

      // Sss2: 14

      public string Sss2ActFormatted
      {
         // Sss2 group. With FirstDisplayedSignalType set to Sss2, these seven cells are the only
         // non-empty ones on an "Analog" row.
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss2ActTotal, _traceCollectionRowN5G.Sss2ActAnalog, SignalTypes.Sss2, _traceCollectionRowN5G.Sss2ActAnalogNF); }
      }

      public string Sss2MaxFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss2MaxTotal, _traceCollectionRowN5G.Sss2MaxAnalog, SignalTypes.Sss2, _traceCollectionRowN5G.Sss2MaxAnalogNF); }
      }

      public string Sss2MxAFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss2MxATotal, _traceCollectionRowN5G.Sss2MxA_Analog, SignalTypes.Sss2, _traceCollectionRowN5G.Sss2MxA_AnalogNF); }
      }

      public string Sss2AvgFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss2AvgTotal, _traceCollectionRowN5G.Sss2AvgAnalog, SignalTypes.Sss2, _traceCollectionRowN5G.Sss2AvgAnalogNF); }
      }

      public string Sss2MnAFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss2MnATotal, _traceCollectionRowN5G.Sss2MnA_Analog, SignalTypes.Sss2, _traceCollectionRowN5G.Sss2MnA_AnalogNF); }
      }

      public string Sss2MinFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss2MinTotal, _traceCollectionRowN5G.Sss2MinAnalog, SignalTypes.Sss2, _traceCollectionRowN5G.Sss2MinAnalogNF); }
      }

      public string Sss2StdFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss2StdTotal, _traceCollectionRowN5G.Sss2StdAnalog, SignalTypes.Sss2, _traceCollectionRowN5G.Sss2StdAnalogNF); }
      }

      // Sss3: 15

      public string Sss3ActFormatted
      {
         // Sss3 group. Its Total properties are converted with the extrapolation factor; its
         // Analog properties are converted with a factor of 1.
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss3ActTotal, _traceCollectionRowN5G.Sss3ActAnalog, SignalTypes.Sss3, _traceCollectionRowN5G.Sss3ActAnalogNF); }
      }

      public string Sss3MaxFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss3MaxTotal, _traceCollectionRowN5G.Sss3MaxAnalog, SignalTypes.Sss3, _traceCollectionRowN5G.Sss3MaxAnalogNF); }
      }

      public string Sss3MxAFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss3MxATotal, _traceCollectionRowN5G.Sss3MxA_Analog, SignalTypes.Sss3, _traceCollectionRowN5G.Sss3MxA_AnalogNF); }
      }

      public string Sss3AvgFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss3AvgTotal, _traceCollectionRowN5G.Sss3AvgAnalog, SignalTypes.Sss3, _traceCollectionRowN5G.Sss3AvgAnalogNF); }
      }

      public string Sss3MnAFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss3MnATotal, _traceCollectionRowN5G.Sss3MnA_Analog, SignalTypes.Sss3, _traceCollectionRowN5G.Sss3MnA_AnalogNF); }
      }

      public string Sss3MinFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss3MinTotal, _traceCollectionRowN5G.Sss3MinAnalog, SignalTypes.Sss3, _traceCollectionRowN5G.Sss3MinAnalogNF); }
      }

      public string Sss3StdFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss3StdTotal, _traceCollectionRowN5G.Sss3StdAnalog, SignalTypes.Sss3, _traceCollectionRowN5G.Sss3StdAnalogNF); }
      }

      // Sss4: 16

      public string Sss4ActFormatted
      {
         // Sss4 group. Each getter call runs a full conversion and formatting, so reading the same
         // cell repeatedly repeats that work.
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss4ActTotal, _traceCollectionRowN5G.Sss4ActAnalog, SignalTypes.Sss4, _traceCollectionRowN5G.Sss4ActAnalogNF); }
      }

      public string Sss4MaxFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss4MaxTotal, _traceCollectionRowN5G.Sss4MaxAnalog, SignalTypes.Sss4, _traceCollectionRowN5G.Sss4MaxAnalogNF); }
      }

      public string Sss4MxAFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss4MxATotal, _traceCollectionRowN5G.Sss4MxA_Analog, SignalTypes.Sss4, _traceCollectionRowN5G.Sss4MxA_AnalogNF); }
      }

      public string Sss4AvgFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss4AvgTotal, _traceCollectionRowN5G.Sss4AvgAnalog, SignalTypes.Sss4, _traceCollectionRowN5G.Sss4AvgAnalogNF); }
      }

      public string Sss4MnAFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss4MnATotal, _traceCollectionRowN5G.Sss4MnA_Analog, SignalTypes.Sss4, _traceCollectionRowN5G.Sss4MnA_AnalogNF); }
      }

      public string Sss4MinFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss4MinTotal, _traceCollectionRowN5G.Sss4MinAnalog, SignalTypes.Sss4, _traceCollectionRowN5G.Sss4MinAnalogNF); }
      }

      public string Sss4StdFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss4StdTotal, _traceCollectionRowN5G.Sss4StdAnalog, SignalTypes.Sss4, _traceCollectionRowN5G.Sss4StdAnalogNF); }
      }

      // Sss5: 17
      public string Sss5ActFormatted
      {
         // Sss5 group, same mapping as the groups before it.
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss5ActTotal, _traceCollectionRowN5G.Sss5ActAnalog, SignalTypes.Sss5, _traceCollectionRowN5G.Sss5ActAnalogNF); }
      }

      public string Sss5MaxFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss5MaxTotal, _traceCollectionRowN5G.Sss5MaxAnalog, SignalTypes.Sss5, _traceCollectionRowN5G.Sss5MaxAnalogNF); }
      }

      public string Sss5MxAFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss5MxATotal, _traceCollectionRowN5G.Sss5MxA_Analog, SignalTypes.Sss5, _traceCollectionRowN5G.Sss5MxA_AnalogNF); }
      }

      public string Sss5AvgFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss5AvgTotal, _traceCollectionRowN5G.Sss5AvgAnalog, SignalTypes.Sss5, _traceCollectionRowN5G.Sss5AvgAnalogNF); }
      }

      public string Sss5MnAFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss5MnATotal, _traceCollectionRowN5G.Sss5MnA_Analog, SignalTypes.Sss5, _traceCollectionRowN5G.Sss5MnA_AnalogNF); }
      }

      public string Sss5MinFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss5MinTotal, _traceCollectionRowN5G.Sss5MinAnalog, SignalTypes.Sss5, _traceCollectionRowN5G.Sss5MinAnalogNF); }
      }

      public string Sss5StdFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss5StdTotal, _traceCollectionRowN5G.Sss5StdAnalog, SignalTypes.Sss5, _traceCollectionRowN5G.Sss5StdAnalogNF); }
      }

      // Sss6: 18
      public string Sss6ActFormatted
      {
         // Sss6 group, same mapping; the literal SignalTypes.Sss6 ties these cells to that
         // selection on an "Analog" row.
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss6ActTotal, _traceCollectionRowN5G.Sss6ActAnalog, SignalTypes.Sss6, _traceCollectionRowN5G.Sss6ActAnalogNF); }
      }

      public string Sss6MaxFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss6MaxTotal, _traceCollectionRowN5G.Sss6MaxAnalog, SignalTypes.Sss6, _traceCollectionRowN5G.Sss6MaxAnalogNF); }
      }

      public string Sss6MxAFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss6MxATotal, _traceCollectionRowN5G.Sss6MxA_Analog, SignalTypes.Sss6, _traceCollectionRowN5G.Sss6MxA_AnalogNF); }
      }

      public string Sss6AvgFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss6AvgTotal, _traceCollectionRowN5G.Sss6AvgAnalog, SignalTypes.Sss6, _traceCollectionRowN5G.Sss6AvgAnalogNF); }
      }

      public string Sss6MnAFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss6MnATotal, _traceCollectionRowN5G.Sss6MnA_Analog, SignalTypes.Sss6, _traceCollectionRowN5G.Sss6MnA_AnalogNF); }
      }

      public string Sss6MinFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss6MinTotal, _traceCollectionRowN5G.Sss6MinAnalog, SignalTypes.Sss6, _traceCollectionRowN5G.Sss6MinAnalogNF); }
      }

      public string Sss6StdFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss6StdTotal, _traceCollectionRowN5G.Sss6StdAnalog, SignalTypes.Sss6, _traceCollectionRowN5G.Sss6StdAnalogNF); }
      }

      // Sss7: 19
      public string Sss7ActFormatted
      {
         // Sss7 group, the last group with value columns; it uses the same SpecialRowValueAsString
         // branching.
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss7ActTotal, _traceCollectionRowN5G.Sss7ActAnalog, SignalTypes.Sss7, _traceCollectionRowN5G.Sss7ActAnalogNF); }
      }

      public string Sss7MaxFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss7MaxTotal, _traceCollectionRowN5G.Sss7MaxAnalog, SignalTypes.Sss7, _traceCollectionRowN5G.Sss7MaxAnalogNF); }
      }

      public string Sss7MxAFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss7MxATotal, _traceCollectionRowN5G.Sss7MxA_Analog, SignalTypes.Sss7, _traceCollectionRowN5G.Sss7MxA_AnalogNF); }
      }

      public string Sss7AvgFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss7AvgTotal, _traceCollectionRowN5G.Sss7AvgAnalog, SignalTypes.Sss7, _traceCollectionRowN5G.Sss7AvgAnalogNF); }
      }

      public string Sss7MnAFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss7MnATotal, _traceCollectionRowN5G.Sss7MnA_Analog, SignalTypes.Sss7, _traceCollectionRowN5G.Sss7MnA_AnalogNF); }
      }

      public string Sss7MinFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss7MinTotal, _traceCollectionRowN5G.Sss7MinAnalog, SignalTypes.Sss7, _traceCollectionRowN5G.Sss7MinAnalogNF); }
      }

      public string Sss7StdFormatted
      {
         get { return SpecialRowValueAsString(_traceCollectionRowN5G.Sss7StdTotal, _traceCollectionRowN5G.Sss7StdAnalog, SignalTypes.Sss7, _traceCollectionRowN5G.Sss7StdAnalogNF); }
      }

      /// <summary>
      /// Chooses the cell text from the row name. "Total" is tested first and ignores both
      /// aSignalType and the noise flag. "Analog" needs the name to match and aSignalType to equal
      /// _firstSignalType. Every other case gives empty text. Example: name "Analog", selected
      /// group Sss2, called from Sss2AvgFormatted with NoiseFlag.Low: if the formatted level is X,
      /// the cell reads "&lt; X".
      /// </summary>
      private string SpecialRowValueAsString(float aTotalValue, float aAnalogValue, SignalTypes aSignalType, NoiseFlag aAnalogNoiseFlag)
      {
         string returnValue;
         // string.Equals(string) compares ordinally and is case-sensitive, so a row named "total"
         // or "Total " falls through to the empty branch.
         if (_name.Equals("Total"))
         {
            returnValue = ConvertAndFormatLevel(aTotalValue);
         }
         else
         {
            // Both conditions are needed. Without the signal type test, an "Analog" row would fill
            // all ten groups at once instead of the single selected one.
            if (_name.Equals("Analog") && aSignalType == _firstSignalType)
            {
               // The analog value is formatted without the postprocessing extrapolation factor,
               // unlike the total in the branch above.
               returnValue = ConvertAndFormatLevel_nonExtrapolated(aAnalogValue);
               // The marker is added after formatting, so the converter only ever sees the plain
               // number. Noise flag values other than Low leave the text unchanged.
               if (aAnalogNoiseFlag == NoiseFlag.Low)
               {
                  returnValue = "< " + returnValue;
               }
            }
            else
            {
               // Also covers an "Analog" row whose selected group is not this getter's group; both
               // cases show a blank cell rather than a zero.
               returnValue = string.Empty;
            }
         }
         return returnValue;
      }

      /// <summary>
      /// Converts a total value from the result unit to the display unit, applying the
      /// extrapolation factor, and then formats it in that display unit. The options are fetched
      /// once, so the conversion and the formatting use the same options object.
      /// </summary>
      private string ConvertAndFormatLevel(float aValue)
      {
         IViewOptionsModel currentOptions = _datasetComplete.DatasetAdorned.ViewOptionsModel;

         // The extrapolation factor comes from the evaluation set's postprocessing descriptor. Its
         // effect on the level depends on JalvanorConverter, whose code is not part of this class.
         float convertedValue = JalvanorConverter.ToFloat(aValue, _datasetComplete.DatasetAdorned.EvaluationSetModel.PostprocessingDescriptor.ExtrapolationFactorPostprocessing,
                                   currentOptions.ResultUnitLevel, currentOptions.DisplayUnitLevel);

         // Formatting has to use the same DisplayUnitLevel that the conversion targeted; otherwise
         // the number and its unit would not match.
         return JalvanorConverter.ToLevelString(convertedValue, currentOptions.DisplayUnitLevel);
      }

      /// <summary>
      /// Same as ConvertAndFormatLevel, except that the extrapolation factor is fixed, which is why
      /// analog cells are not scaled by the postprocessing setting.
      /// </summary>
      private string ConvertAndFormatLevel_nonExtrapolated(float aValue)
      {
         IViewOptionsModel currentOptions = _datasetComplete.DatasetAdorned.ViewOptionsModel;

         // A factor of 1f takes the place of the descriptor's ExtrapolationFactorPostprocessing.
         // This path does not read the evaluation set, so it only needs
         // DatasetAdorned.ViewOptionsModel.
         float convertedValue = JalvanorConverter.ToFloat(aValue, 1f, currentOptions.ResultUnitLevel, currentOptions.DisplayUnitLevel);

         // Formatted in the display unit from the same options object as the conversion on the
         // line above.
         return JalvanorConverter.ToLevelString(convertedValue, currentOptions.DisplayUnitLevel);
      }
   }
}
