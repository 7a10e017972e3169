/*
 * Reads one cable and its calibration points from a delimited text stream. Import picks the column
 * separator and reads an optional header block that starts with a LONGNAME row and has nine rows
 * in fixed order. A calibration-point header whose second column must contain [DB] follows, then
 * one frequency/attenuation row per line to the end of the stream. Without a LONGNAME row, an
 * unnamed ThirdPartyCable is created and the first line is read as the calibration-point header.
 * Any failure returns null; the overload with lineIndex also catches exceptions and reports the
 * progress counter that each step updates.
 */
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryCable;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryCable.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Persistency.ImportLibraryBase.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.CableAttenuationFactorUnit.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitConverter;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitConverter.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;

namespace Jalvanor.SRM3006.ObjectModel.Persistency.ImportLibraryBase
{
    public class CableImportStrategy : ILibraryBaseImportStrategy
    {
        /// <summary>
        /// Set at the start of Import so the TrimStartEnd calls in the helpers know whether to trim
        /// fields; both fields belong to the instance, so two imports running at once on one
        /// instance would overwrite each other.
        /// </summary>
        private ColumnSeperator _colSeperator;
        /// <summary>
        /// Progress counter raised by each reading step and reported by the overload with lineIndex
        /// when an import fails; the header steps reset it, so it does not always equal the
        /// physical line number.
        /// </summary>
        private int _lineIndex;

        public IItemLongNameBase Import(StreamReader reader, ColumnSeperator colSeperator, DecimalSeperator decSeperator)
        {
            _colSeperator = colSeperator;
            ICable cable;
            char[] seperator;
            // A space splits a calibration row's first column into the number and an optional
            // unit, as in 100 MHz.
            char[] innerSeperator = new char[] { ' ' };
            IUnitCableAttenuationFactor cabAteUnit;
            _lineIndex = 1;

            // An unsupported column separator ends the import with null before any line is read.
            if (!ImportHelper.SetCsvColumnSeperator(colSeperator, out seperator))
            {
                return null;
            }

            List<string> headerFileContentList = new List<string>();
            List<string> headerIdNameList = new List<string>();

            InitHeaderIdList(headerIdNameList);
            headerFileContentList.Clear();

            //lesen von der Datei
            string line = reader.ReadLine();

            // An empty stream yields null.
            if (line == null)
            {
                return null;
            }

            // On success, line holds the first line after the header block, or the unchanged first
            // line when there is no LONGNAME row; that line is then read as the calibration-point
            // header.
            if (!ReadHeader(headerIdNameList, headerFileContentList, reader, ref line, seperator, out cable))
            {
                return null;
            }

            //Kabel vorhanden, jetzt KalPunkte auslesen
            if (!ReadCalibrationPointHeader(line, seperator, out cabAteUnit))
            {
                return null;
            }

            if (!ReadCalibrationPoints(reader, seperator, cable, innerSeperator, decSeperator, cabAteUnit))
            {
                return null;
            }

            return cable;
        }

        /// <summary>
        /// Tab-separated fields are returned untouched; for other separators each field is trimmed,
        /// so with a semicolon " LONGNAME ; Cable A " becomes LONGNAME and Cable A. A field of only
        /// spaces survives RemoveEmptyEntries and ends up as an empty string.
        /// </summary>
        private string[] TrimStartEnd(string[] data, ColumnSeperator seperator)
        {
            if (seperator == ColumnSeperator.Tab)
            {
                return data;
            }

            if (data.Length < 1)
            {
                return data;
            }

            List<string> newData = new List<string>();

            for (int i = 0; i < data.Length; i++)
            {
                newData.Add(data[i].Trim());
            }

            return newData.ToArray();
        }

        /// <summary>
        /// Wraps Import: lineIndex stays 0 on success and takes the last _lineIndex when Import
        /// returns null or throws; after an exception the result is null, since importedItem was
        /// never assigned.
        /// </summary>
        public IItemLongNameBase Import(StreamReader reader, ColumnSeperator colSeparator,
            DecimalSeperator decSeparator, out int lineIndex)
        {
            lineIndex = 0;
            IItemLongNameBase importedItem = null;
            try
            {
                importedItem = Import(reader, colSeparator, decSeparator);
            }
            catch (System.Exception)
            {
                lineIndex = _lineIndex;
                return importedItem;
            }

            if (importedItem == null)
            {
                lineIndex = _lineIndex;
            }

            return importedItem;
        }

        private bool ReadHeader(List<string> headerIdNameList, List<string> headerFileContentList, StreamReader reader,
            ref string line, char[] seperator, out ICable cable)
        {
            cable = null;
            _lineIndex = 1;
            string[] splitted = TrimStartEnd(line.Split(seperator, StringSplitOptions.RemoveEmptyEntries), _colSeperator);

            if (splitted.Length < 1)
            {
                return false;
            }

            // The header block is recognized only when the first field of the first line is
            // LONGNAME, in any letter case.
            if (splitted[0].ToUpper() == HeaderImportID.LONGNAME.ToString())
            {
                if (splitted.Length < 2)
                {
                    return false;
                }

                try
                {
                    // The second field of the LONGNAME row becomes the cable's long name; a
                    // constructor exception or an empty resulting name fails the header.
                    cable = new ThirdPartyCable(splitted[1]);
                }
                catch (System.Exception)
                {
                    return false;
                }

                if (string.IsNullOrEmpty(cable.LongName))
                {
                    return false;
                }

                headerFileContentList.Add(line);

                // Nine reads for the nine expected IDs: with the LONGNAME row already stored, they
                // collect SHORTNAME through FMAX plus one more line, the calibration-point header.
                // That line stays in line for the caller, and headerFileContentList ends with ten
                // entries.
                for (int i = headerIdNameList.Count - 1; i >= 0; i--)
                {
                    line = reader.ReadLine();

                    if (line == null)
                    {
                        return false;
                    }

                    if (line == string.Empty)
                    {
                        // Blank lines are skipped without counting toward the nine reads; i++
                        // undoes the loop's decrement.
                        i++;
                        continue;
                    }

                    headerFileContentList.Add(line);
                }

                _lineIndex = 0;
                // Checks that the first nine stored rows start with the expected IDs in the order
                // set by InitHeaderIdList; the tenth row is not checked here. A row that splits
                // into no fields makes splitted[0] throw, which only the lineIndex overload
                // catches.
                foreach (string headerid in headerIdNameList)
                {
                    _lineIndex++;
                    splitted = TrimStartEnd(
                        headerFileContentList[headerIdNameList.IndexOf(headerid)].Split(seperator,
                            StringSplitOptions.RemoveEmptyEntries), _colSeperator);
                    if (splitted[0].ToUpper() != headerid)
                    {
                        return false;
                    }
                }

                if (!SetCableHeaderData(seperator, cable, headerFileContentList))
                {
                    return false;
                }
            }
            else
            {
                // No header: an unnamed cable is used, and the first line is left for the
                // calibration-point header.
                cable = new ThirdPartyCable();
                _lineIndex = 1;
            }

            return true;
        }

        /// <summary>
        /// Applies header values by row position; index 0, LONGNAME, was already used by the
        /// constructor, and index 9, the calibration-point header, matches no case.
        /// </summary>
        private bool SetCableHeaderData(char[] seperator, ICable cable, List<string> headerFileContentList)
        {
            _lineIndex = 0;
            foreach (string line in headerFileContentList)
            {
                _lineIndex++;
                var splitted = TrimStartEnd(line.Split(seperator, StringSplitOptions.RemoveEmptyEntries), _colSeperator);

                // A header row without a value column is skipped, leaving that property unset
                // rather than failing.
                if (splitted.Length > 1)
                {
                    // The position comes from IndexOf(line), which finds the first row with
                    // identical text.
                    switch (headerFileContentList.IndexOf(line))
                    {
                        case 1:
                            if (!cable.TrySetShortName(splitted[1]))
                            {
                                return false;
                            }

                            break;

                        case 2:
                            if (!cable.TrySetManufacturer(splitted[1]))
                            {
                                return false;
                            }

                            break;

                        case 3:
                            if (!cable.TrySetDeviceName(splitted[1]))
                            {
                                return false;
                            }

                            break;

                        // The MODEL row sets the type number.
                        case 4:
                            if (!cable.TrySetTypeNumber(splitted[1]))
                            {
                                return false;
                            }

                            break;

                        case 5:
                            if (!cable.TrySetSerialNumber(splitted[1]))
                            {
                                return false;
                            }

                            break;

                        // The date text must parse through ImportHelper and be accepted by the
                        // cable; a thrown exception also counts as failure.
                        case 6:
                            DateTime time;
                            if (!ImportHelper.TryConvertToDate(splitted[1], out time))
                            {
                                return false;
                            }

                            try
                            {
                                if (!cable.TrySetCalibrationDate(time))
                                {
                                    return false;
                                }
                            }
                            catch
                            {
                                return false;
                            }

                            break;

                        // The frequency limits are passed as the raw field text; a false result or
                        // an exception fails the import.
                        case 7:
                            try
                            {
                                if (
                                    !cable.TrySetFrequencyMinimum(splitted[1]))
                                {
                                    return false;
                                }
                            }
                            catch
                            {
                                return false;
                            }

                            break;

                        case 8:
                            try
                            {
                                if (!cable.TrySetFrequencyMaximum(splitted[1]))
                                {
                                    return false;
                                }
                            }
                            catch
                            {
                                return false;
                            }

                            break;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// This order fixes both the required row order and the positions SetCableHeaderData
        /// switches on.
        /// </summary>
        private void InitHeaderIdList(List<string> headerIdNameList)
        {
            headerIdNameList.Add(HeaderImportID.LONGNAME.ToString());
            headerIdNameList.Add(HeaderImportID.SHORTNAME.ToString());

            headerIdNameList.Add(HeaderImportID.MANUFACTURER.ToString());
            headerIdNameList.Add(HeaderImportID.DEVICENAME.ToString());
            headerIdNameList.Add(HeaderImportID.MODEL.ToString());
            headerIdNameList.Add(HeaderImportID.SERIALNUMBER.ToString());
            headerIdNameList.Add(HeaderImportID.CALIBRATIONDATE.ToString());
            headerIdNameList.Add(HeaderImportID.FMIN.ToString());
            headerIdNameList.Add(HeaderImportID.FMAX.ToString());
        }

        private bool ReadCalibrationPoints(StreamReader reader, char[] seperator, ICable cable, char[] innerSeperator,
            DecimalSeperator decSeperator, IUnitCableAttenuationFactor cabAteUnit)
        {
            //auslesen KALP[
            string line = reader.ReadLine();

            // At least one line must follow the calibration-point header, otherwise the import
            // fails.
            if (line == null)
            {
                return false;
            }

            do
            {
                // Counted before the blank check, so blank lines advance the counter but are
                // otherwise ignored.
                _lineIndex++;
                if (line != string.Empty)
                {
                    string[] splitted;

                    string readString;
                    ICombinedSIUnit combUnit = null;

                    splitted = TrimStartEnd(line.Split(seperator, StringSplitOptions.RemoveEmptyEntries), _colSeperator);
                    // Each data row needs exactly two columns: frequency with an optional unit,
                    // then attenuation.
                    if (splitted == null || splitted.Length < 2 || splitted.Length > 2)
                    {
                        return false;
                    }

                    var valSplitted = splitted[0].Split(innerSeperator, 2, StringSplitOptions.RemoveEmptyEntries);
                    readString = splitted[1];

                    double frequency;
                    // Frequency is parsed as double and attenuation as float, using the chosen
                    // decimal separator; either failure ends the import.
                    if (!ImportHelper.TryConvertToDouble(decSeperator, valSplitted[0], out frequency))
                    {
                        return false;
                    }

                    float attenuation;
                    if (!ImportHelper.TryConvertToFloat(decSeperator, readString, out attenuation))
                    {
                        return false;
                    }

                    if (valSplitted.Length > 1)
                    {
                        combUnit = UnitFlyweightFactory.Instance.GetCombinedSIUnitFromString(valSplitted[1]);
                    }

                    // A missing unit, or text for which GetCombinedSIUnitFromString returns null,
                    // falls back to Hertz.
                    if (combUnit == null)
                    {
                        combUnit =
                            UnitFlyweightFactory.Instance.GetCombinedSIUnit(CombinedSIUnitKeys.Hertz);
                    }

                    // Every point shares the dB attenuation unit chosen from the calibration-point
                    // header.
                    ICableCalibrationPointEntry calPoint = new CableCalibrationPointEntry(frequency, combUnit,
                        attenuation, cabAteUnit);

                    // A point that the collection refuses fails the whole import.
                    if (!cable.CalibrationPoints.TryAdd(calPoint))
                    {
                        return false;
                    }
                }
                line = reader.ReadLine();
            } while (line != null);

            return true;
        }

        /// <summary>
        /// Expects exactly two columns, the second containing [DB] in any case, as in
        /// "Frequency;Attenuation [dB]"; the first column is not checked, and any other attenuation
        /// unit fails.
        /// </summary>
        private bool ReadCalibrationPointHeader(string line, char[] seperator, out IUnitCableAttenuationFactor cabAteUnit)
        {
            _lineIndex++;
            cabAteUnit = null;

            var splitted = TrimStartEnd(line.Split(seperator, StringSplitOptions.RemoveEmptyEntries), _colSeperator);
            if (splitted == null || splitted.Length < 2 || splitted.Length > 2)
            {
                return false;
            }

            if (splitted[1].ToUpper().Contains("[DB]"))
            {
                cabAteUnit =
                    UnitFlyweightFactory.Instance.GetCableAttenuationUnit(CableFactorUnitKeys.Dezibel);
            }
            else
            {
                return false;
            }

            return true;
        }
    }
}
