/*
 * Turns the rows of a generic table into one block of delimited text: a line of column titles,
 * then one line per row, with one or two fields for each included column. The constructor wraps
 * the service's current complete dataset in GenericTableData and stores four caller-supplied
 * strings that frame lines and fields. CreateDataOutString reads the rows and the column-flag
 * dictionary and writes an opening line end. If there is at least one row, it calls
 * CreateDataOutHeader, then walks every row column by column. Each column, chosen by key, becomes
 * either one raw field or a number field plus a unit field. CreateDataOutHeader walks the same
 * dictionary with the same filter, giving each column one or two separators so that titles line up
 * with the fields the row loop writes.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Jalvanor.SRM3006.Database.Views.RegistersView.GenericTable.Interfaces;
using Jalvanor.SRM3006.Database.Services;

using Jalvanor.SRM3006.Database.Views.RegistersView.GenericTable.DataAccess;

using Jalvanor.SRM3006.ObjectModel.Services.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.Database.DataOut
    {
    /// <summary>
    /// Holds one table wrapper and four framing strings, all fixed at construction; each method
    /// call builds its text fresh from the wrapper, the stored strings and the MeasurementType
    /// argument, and keeps nothing between calls.
    /// </summary>
    public class DataOutFormatter
        {
        /// <summary>
        /// Built once in the constructor and read by both methods for rows, column flags, column
        /// titles and the disabled check, so header and rows always come from the same wrapper.
        /// </summary>
        IGenericTableData _generictabledata;

        /// <summary>
        /// Written in front of every data field, ahead of the number or the single value; the
        /// header never uses it, so titles carry no leading text while data fields do.
        /// </summary>
        string _postfix = "";
        /// <summary>
        /// Written after every field, in rows and header alike, so it acts as the field terminator;
        /// a two-field column ends with it twice. Example with ";" here and an empty _postfix: a
        /// number 12 with unit dB becomes 12;dB; and its title Max becomes Max;;.
        /// </summary>
        string _prefix = "";
        /// <summary>
        /// Line terminator: written once at the very start of CreateDataOutString, once at the end
        /// of the header and once after every data row.
        /// </summary>
        string _endofline = "";
        /// <summary>
        /// Written at the start of every data row only; the header line does not begin with it.
        /// </summary>
        string _beginofline = "";


        /// <summary>
        /// Needs a non-null service whose DatasetCompleteCurrent and
        /// DatasetCompleteActive.MeasurementFrame can be reached, since both are dereferenced here.
        /// The bol and eol arguments are stored in _beginofline and _endofline, and postfix and
        /// prefix in the fields of the same names.
        /// </summary>
        public DataOutFormatter(IObjectModelServiceDatasetAccess objectModelService, string postfix, string prefix, string bol, string eol)
            {
            // The wrapper is made from DatasetCompleteCurrent, while the check below reads
            // DatasetCompleteActive, a different property of the same service.
            _generictabledata = new GenericTableData(objectModelService.DatasetCompleteCurrent); 
            
            // Only for a frame of type DatasetMeasurementAndSpectrum does the constructor read
            // DisplayTable here; the list goes into a local and is not stored on the instance, and
            // the methods below read DisplayTable again themselves.
            if (objectModelService.DatasetCompleteActive.MeasurementFrame.MeasurementFrameDataType == MeasurementFrameDataType.DatasetMeasurementAndSpectrum)
                {
                IList<IDisplayTableRow> displaytable = _generictabledata.DisplayTable;
                }

            // The framing strings are stored exactly as given; a null is not replaced, and both
            // string concatenation and StringBuilder.Append treat a null string as empty text, so
            // a null argument just adds nothing.
            _postfix = postfix;
            _prefix = prefix;
            _endofline = eol;
            _beginofline = bol;
            }


        /// <summary>
        /// Builds the whole export text for the given MeasurementType. With no rows the result is
        /// only _endofline: the header is skipped and the row loop never runs. With rows it is
        /// _endofline, the header line, then per row _beginofline, that row's fields and
        /// _endofline. The MeasurementType changes row output only for the FminFormatted column; it
        /// matters more in the header.
        /// </summary>
        public string CreateDataOutString(MeasurementType aMeasurementType)
            {


            // Rows are read again on every call; the loop below takes them by position, so the
            // output row order is the list order, and Count decides whether a header is written.
            IList<IDisplayTableRow> displaytable = _generictabledata.DisplayTable; 
            // Keys are the column identifiers that the switch matches; the bool is the column's
            // active flag. The enumeration order of this dictionary sets the field order of every
            // row, and the header enumerates the same property in the same way.
            Dictionary<string, bool> currentcolumnattributes = _generictabledata.ColumnsAttributes;

            // Scratch values for the converter's return and out parameter; every two-field case
            // assigns both before writing them, and the single-field cases do not touch them, so
            // nothing from one column can appear in another.
            string unit = string.Empty;
            string number = string.Empty;
            
            // Every piece is appended to one builder and turned into a string once at the end, so
            // large tables do not cause a new string copy per field.
            StringBuilder stringBuilder = new StringBuilder();

            //Add end of line - here only for the first line
            stringBuilder.Append(_endofline);

            //At first add the header
            if (displaytable.Count != 0)
                {
                // The header ends with its own _endofline, so the first data row starts on a new
                // line right after it; for an empty table this call is skipped and no title line
                // appears at all.
                stringBuilder.Append(CreateDataOutHeader(aMeasurementType));
                }

            // One output line per row; for example a table of 3 rows gives 3 lines after the
            // header, each opened with _beginofline and closed with _endofline.
            for (int j = 0; j < displaytable.Count; j++)
                {

                //add begin of line
                stringBuilder.Append(_beginofline);

                // Columns are walked in dictionary order with the same include test as
                // CreateDataOutHeader, which is what keeps each written field under its own title.
                foreach (KeyValuePair<string, bool> keyValuePair in currentcolumnattributes)
                    {
                    //if column is activated
                    if (keyValuePair.Value == true || _generictabledata.IsColumnDisabled(keyValuePair.Key) == true)
                        {

                        // The key is matched by the switch with an exact, case-sensitive
                        // comparison; an included key with no case below falls to default and
                        // writes placeholder fields instead of a value.
                        string s = keyValuePair.Key;
                        // Inside this switch, continue ends the case and moves the foreach to the
                        // next column; every case ends with it, and any new case must also end
                        // with continue or break, since C# does not let one case fall into the
                        // next.
                        switch (s)
                            {
                            // Index is one of the three single-field columns: one field and no
                            // unit, to match the single separator the header gives it. Example
                            // with _postfix empty and _prefix ";": an index of 7 is written as 7;.
                            case "Index":
                                stringBuilder.Append(_postfix + displaytable[j].Index.ToString() + _prefix);
                                continue;
                            // Identifier is written as it stands, without conversion and without
                            // quoting or escaping, so any _prefix text inside the identifier shows
                            // up as an extra separator in the line.
                            case "Identifier":
                                stringBuilder.Append(_postfix + displaytable[j].Identifier + _prefix);
                                continue;
                            // FminFormatted is the only column whose conversion depends on the
                            // MeasurementType argument; both branches write the same two fields,
                            // number then unit, so the field count of the row stays the same for
                            // every type.
                            case "FminFormatted":
                                // For Spectrum the minimum value is written whole, unit included, in
                                // the number field; the unit field stays empty, so the row keeps the
                                // two fields that the header gives this column.
                                if (aMeasurementType == MeasurementType.Spectrum)
                                    {
                                    // Spectrum rows go through GetFormattedValueOnlyScope in place
                                    // of GetFormattedValueOnly; its return value and its out unit
                                    // fill the same two fields as in the other branch.
                                    number = JalvanorConverter.GetFormattedValueOnlyScope(displaytable[j].FminFormatted, out unit);
                                    // If the unit comes back empty, with _postfix empty and
                                    // _prefix ";" a number 100 is written as 100;; and so still
                                    // spans two fields.
                                    stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                    }
                                else
                                    {
                                    // Every other MeasurementType uses GetFormattedValueOnly, the
                                    // same split that all remaining two-field columns use.
                                    number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].FminFormatted, out unit);
                                    // Example: if the converter returns 2.5 and sets unit to GHz,
                                    // with _postfix empty and _prefix ";" this writes 2.5;GHz;.
                                    stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                    }
                                continue;
                            // From FmaxFormatted on, every converted column follows one pattern
                            // regardless of MeasurementType: split the formatted text into number
                            // and unit, then write them as two fields.
                            case "FmaxFormatted":
                                // The row property read must be the one named by the case label;
                                // reading a different property would put another column's value
                                // under this title without any error.
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].FmaxFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            // Adding a new exported column takes three matching pieces: its key in
                            // the column flags, its title in ColumnsHeaders, and a case here with
                            // the same spelling.
                            case "RbwFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].RbwFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "ActFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].ActFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            // The relative order of case labels has no effect on output; field
                            // order comes only from the column dictionary enumeration.
                            case "MaxFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].MaxFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "MxAFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].MxAFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "AvgFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].AvgFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "MnAFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].MnAFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "MinFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].MinFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            // A case removed from this switch does not drop its column: while the
                            // key is still included it lands in default and writes ---; and an
                            // empty field.
                            case "StdFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].StdFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "RelFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].RelFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            // SpAFormatted is the last converted column before NoOfAntFormatted,
                            // the one converted-looking key that is written raw.
                            case "SpAFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].SpAFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            // NoOfAntFormatted is written in one field without the converter,
                            // matching the single separator CreateDataOutHeader gives it; writing
                            // two fields here would shift every later field one title to the
                            // right.
                            case "NoOfAntFormatted":
                                stringBuilder.Append(_postfix + displaytable[j].NoOfAntFormatted + _prefix);
                                continue;
                            // The seven Pss cases (Act, Max, MxA, Avg, MnA, Min, Std) each write
                            // number then unit as two fields.
                            case "PssActFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].PssActFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "PssMaxFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].PssMaxFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "PssMxAFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].PssMxAFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "PssAvgFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].PssAvgFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "PssMnAFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].PssMnAFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            // Each property here is assumed by the converter to hold formatted
                            // text that it can split; whatever the converter does with an empty or
                            // null value decides what these fields contain.
                            case "PssMinFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].PssMinFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "PssStdFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].PssStdFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            // Rs0 to Rs3 each repeat the same seven suffixes; the digit only picks
                            // a different row property, and the output shape is identical.
                            case "Rs0ActFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Rs0ActFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Rs0MaxFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Rs0MaxFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Rs0MxAFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Rs0MxAFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Rs0AvgFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Rs0AvgFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Rs0MnAFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Rs0MnAFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Rs0MinFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Rs0MinFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Rs0StdFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Rs0StdFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Rs1ActFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Rs1ActFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Rs1MaxFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Rs1MaxFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Rs1MxAFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Rs1MxAFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Rs1AvgFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Rs1AvgFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Rs1MnAFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Rs1MnAFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Rs1MinFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Rs1MinFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Rs1StdFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Rs1StdFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            // Rs2 cases: same two-field shape as Rs0 and Rs1.
                            case "Rs2ActFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Rs2ActFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Rs2MaxFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Rs2MaxFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Rs2MxAFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Rs2MxAFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Rs2AvgFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Rs2AvgFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Rs2MnAFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Rs2MnAFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Rs2MinFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Rs2MinFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Rs2StdFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Rs2StdFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Rs3ActFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Rs3ActFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Rs3MaxFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Rs3MaxFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Rs3MxAFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Rs3MxAFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Rs3AvgFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Rs3AvgFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Rs3MnAFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Rs3MnAFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Rs3MinFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Rs3MinFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Rs3StdFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Rs3StdFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            // RsAvg, RsMax and RsSum repeat the seven-suffix set once more, two
                            // fields each.
                            case "RsAvgActFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].RsAvgActFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "RsAvgMaxFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].RsAvgMaxFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "RsAvgMxAFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].RsAvgMxAFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "RsAvgAvgFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].RsAvgAvgFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "RsAvgMnAFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].RsAvgMnAFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "RsAvgMinFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].RsAvgMinFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "RsAvgStdFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].RsAvgStdFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            // RsMax group: seven two-field cases with the same suffix order as
                            // RsAvg.
                            case "RsMaxActFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].RsMaxActFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "RsMaxMaxFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].RsMaxMaxFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "RsMaxMxAFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].RsMaxMxAFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "RsMaxAvgFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].RsMaxAvgFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "RsMaxMnAFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].RsMaxMnAFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "RsMaxMinFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].RsMaxMinFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "RsMaxStdFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].RsMaxStdFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            // RsSum group: the last of the Rs groups, same seven suffixes.
                            case "RsSumActFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].RsSumActFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "RsSumMaxFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].RsSumMaxFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "RsSumMxAFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].RsSumMxAFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "RsSumAvgFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].RsSumAvgFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "RsSumMnAFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].RsSumMnAFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "RsSumMinFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].RsSumMinFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "RsSumStdFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].RsSumStdFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            // The first Sss group keeps the Act, Max, MxA, Avg, MnA, Min, Std
                            // order of the groups above.
                            case "SssActFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].SssActFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "SssMaxFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].SssMaxFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "SssMxAFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].SssMxAFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "SssAvgFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].SssAvgFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "SssMnAFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].SssMnAFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "SssMinFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].SssMinFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "SssStdFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].SssStdFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            // From SssMaxActFormatted on, labels are listed as Act, Avg, Max, Min,
                            // MnA, MxA, Std; this changes nothing in the output, because field
                            // order comes from the column dictionary.
                            case "SssMaxActFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].SssMaxActFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "SssMaxAvgFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].SssMaxAvgFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "SssMaxMaxFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].SssMaxMaxFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "SssMaxMinFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].SssMaxMinFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "SssMaxMnAFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].SssMaxMnAFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "SssMaxMxAFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].SssMaxMxAFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "SssMaxStdFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].SssMaxStdFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            // SssSum group: seven two-field cases, same suffix order as SssMax.
                            case "SssSumActFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].SssSumActFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "SssSumAvgFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].SssSumAvgFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "SssSumMaxFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].SssSumMaxFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "SssSumMinFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].SssSumMinFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "SssSumMnAFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].SssSumMnAFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "SssSumMxAFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].SssSumMxAFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "SssSumStdFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].SssSumStdFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            // Sss0 to Sss7 add eight more seven-case groups; each label must match
                            // its dictionary key exactly, or that column falls to default.
                            case "Sss0ActFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss0ActFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Sss0AvgFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss0AvgFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Sss0MaxFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss0MaxFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Sss0MinFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss0MinFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Sss0MnAFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss0MnAFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Sss0MxAFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss0MxAFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Sss0StdFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss0StdFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Sss1ActFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss1ActFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Sss1AvgFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss1AvgFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Sss1MaxFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss1MaxFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Sss1MinFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss1MinFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Sss1MnAFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss1MnAFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Sss1MxAFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss1MxAFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Sss1StdFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss1StdFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            // Sss2 cases: same shape, only the row property changes.
                            case "Sss2ActFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss2ActFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Sss2AvgFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss2AvgFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Sss2MaxFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss2MaxFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Sss2MinFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss2MinFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Sss2MnAFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss2MnAFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Sss2MxAFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss2MxAFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Sss2StdFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss2StdFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Sss3ActFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss3ActFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Sss3AvgFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss3AvgFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Sss3MaxFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss3MaxFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Sss3MinFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss3MinFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Sss3MnAFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss3MnAFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Sss3MxAFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss3MxAFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Sss3StdFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss3StdFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            // Sss4 cases: same two-field shape.
                            case "Sss4ActFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss4ActFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Sss4AvgFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss4AvgFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Sss4MaxFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss4MaxFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Sss4MinFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss4MinFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Sss4MnAFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss4MnAFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Sss4MxAFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss4MxAFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Sss4StdFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss4StdFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Sss5ActFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss5ActFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Sss5AvgFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss5AvgFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Sss5MaxFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss5MaxFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Sss5MinFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss5MinFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Sss5MnAFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss5MnAFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Sss5MxAFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss5MxAFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Sss5StdFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss5StdFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            // Sss6 cases: same two-field shape.
                            case "Sss6ActFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss6ActFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Sss6AvgFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss6AvgFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Sss6MaxFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss6MaxFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Sss6MinFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss6MinFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Sss6MnAFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss6MnAFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Sss6MxAFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss6MxAFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Sss6StdFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss6StdFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Sss7ActFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss7ActFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Sss7AvgFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss7AvgFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Sss7MaxFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss7MaxFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Sss7MinFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss7MinFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Sss7MnAFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss7MnAFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            case "Sss7MxAFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss7MxAFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                            // Sss7StdFormatted is the last named case; any key after it in the
                            // dictionary that is not listed goes to default.
                            case "Sss7StdFormatted":
                                number = JalvanorConverter.GetFormattedValueOnly(displaytable[j].Sss7StdFormatted, out unit);
                                stringBuilder.Append(_postfix + number + _prefix + unit + _prefix);
                                continue;
                                
                            // Any included key without a case lands here and still writes two
                            // fields, so the row keeps step with the two separators the header
                            // gives every non-special column.
                            default:
                                // The placeholder is stored in unit but written first, in the
                                // place where other cases write the number, and the second field
                                // stays empty.
                                unit = "---";
                                number = string.Empty;
                                // With _postfix empty and _prefix ";" this writes ---;; for the
                                // column.
                                stringBuilder.Append(_postfix + unit + _prefix + number + _prefix);
                                continue;
                            }
                        }
                    }
                //End of line
                stringBuilder.Append(_endofline);
                }
            // The only conversion of the builder to a string; for an empty table it holds just the
            // leading _endofline.
            return stringBuilder.ToString();
            } //End of CreateDataOutString()


        //Create the column header for DataOut
        public string CreateDataOutHeader(MeasurementType aMeasurementType)
            {
            // Built by string concatenation into one line of titles ended by _endofline, with no
            // _beginofline in front. CreateDataOutString calls it only when there are rows, but it
            // is public and can be called alone.
            string dataoutheader = "";

            // Same flag dictionary and same include test as the row loop, so the titles come out
            // in the same column order as the fields.
            Dictionary<string, bool> currentcolumnattributes = _generictabledata.ColumnsAttributes;

            // Maps column key to title text; the Dictionary indexer used below throws
            // KeyNotFoundException for any included key that has no entry here.
            Dictionary<string, string> currentcolumnheaders = _generictabledata.ColumnsHeaders;

            // Assigned anew for every non-special column before use, so a Time match never carries
            // over to the next column.
            bool time = false;

            // One pass per column key, in dictionary order; excluded columns add nothing here,
            // just as they add no field in the rows.
            foreach (KeyValuePair<string, bool> keyValuePair in currentcolumnattributes)
                {
                //if column is activated
                if (keyValuePair.Value == true || _generictabledata.IsColumnDisabled(keyValuePair.Key) == true)
                    {
                    // These three keys are the ones the row loop writes as a single field, so
                    // their titles get one separator; this list must stay in step with the
                    // single-field cases in CreateDataOutString.
                    if (keyValuePair.Key.Equals("Index")
                        || keyValuePair.Key.Equals("Identifier")
                        || keyValuePair.Key.Equals("NoOfAntFormatted"))
                        {
                        // Example with _prefix ";" and title Idx: writes Idx;.
                        dataoutheader += currentcolumnheaders[keyValuePair.Key.ToString()] + _prefix;
                        }
                    else
                        {
                        // True only when the title is exactly Time, compared ordinally and
                        // case-sensitively; a title such as time or Time (s) does not match.
                        time = currentcolumnheaders[keyValuePair.Key.ToString()].Equals("Time") ? true : false;

                        // This if stands apart from the if-else below, so for Spectrum a Time
                        // column gets its title here and then again from the else branch.
                        if (aMeasurementType == MeasurementType.Spectrum)
                            {
                            // Trace with _prefix ";" and title Time under Spectrum: this adds
                            // Time; and the else branch adds Time;;, so the header holds
                            // Time;Time;; for this column.
                            if (time)
                                dataoutheader += currentcolumnheaders[keyValuePair.Key.ToString()] + _prefix; 
                            }

                        // For Unknown the title is written with two separators, like any other
                        // type, and then every CR LF pair is removed from the header text built so
                        // far.
                        if (aMeasurementType == MeasurementType.Unknown)
                            {
                            dataoutheader += currentcolumnheaders[keyValuePair.Key.ToString()] + _prefix + _prefix;
                            // The replace runs over the whole string accumulated so far, not just
                            // this title, so CR LF in earlier titles or in _prefix is removed too;
                            // titles added after the last non-special column skip it, and
                            // _endofline is appended after the loop, so it keeps any CR LF it
                            // contains.
                            dataoutheader = dataoutheader.Replace("\r\n" , string.Empty) ;
                            }
                        else
                            {
                            // Every other type, Spectrum included: title plus two separators, one
                            // for the number field and one for the unit field. Example: title Max
                            // with _prefix ";" gives Max;;.
                            dataoutheader += currentcolumnheaders[keyValuePair.Key.ToString()] + _prefix + _prefix;
                            }
                        }

                    } //End if column activated 


                } //End foreach


            // Ends the header line; CreateDataOutString relies on this so the first row starts on
            // its own line.
            dataoutheader += _endofline;

            // With no included columns the header is just _endofline.
            return dataoutheader;
            } //End of CreateDataOutHeader  

        }
    }
