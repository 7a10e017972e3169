/*
 * Translates the AutoNextSteps and StoringConditions enum values to and from the display texts
 * returned by LanguagePicker, builds the full lists of those texts for selection, and lists the
 * setup names of a measurement routine's library. It also converts a duration in seconds to an
 * hh:mm:ss text and parses such a text back. The to-text methods return an empty string for
 * unmapped values, while the from-text methods throw ArgumentException for any text that matches
 * no translation, so the two directions do not behave alike on unknown input.
 */
using System;
using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryMeasurementRoutine.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategorySetup.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.Configuration.LibraryBaseHelper;

namespace Jalvanor.SRM3006.Configuration.ViewHelper
{
    /// <summary>
    /// Helpers methodes (static) for the measurement view
    /// </summary>
    class MeasurementViewHelper
    {
        /// <summary>
        /// gets the translated autonextstep
        /// </summary>
        internal static string GetAutoNextStepString(AutoNextSteps autoNextStop)
        {
            // Any value other than Off and On yields String.Empty rather than an exception.
            switch (autoNextStop)
            {
                case AutoNextSteps.Off:
                    return LanguagePicker.Instance.GetValueForID("ID_MeasurementAutomaticStepOFF");
                case AutoNextSteps.On:
                    return LanguagePicker.Instance.GetValueForID("ID_MeasurementAutomaticStepON");
                default:
                    return String.Empty;
            }
        }
        /// <summary>
        /// gets the autonextstep out of the translated string
        /// </summary>
        internal static AutoNextSteps GetAutoNextStepOutOfString(string autonextStepString)
        {
            // This is the inverse of GetAutoNextStepString. It compares against the translations
            // as returned at call time, so the text must match the current language; any other
            // text throws ArgumentException.
            if (LanguagePicker.Instance.GetValueForID("ID_MeasurementAutomaticStepOFF") == autonextStepString)
            {
                return AutoNextSteps.Off;
            }
            else if (LanguagePicker.Instance.GetValueForID("ID_MeasurementAutomaticStepON") == autonextStepString)
            {
                return AutoNextSteps.On;
            }
            else
            {
                throw new ArgumentException("The AutoNextStep is not use in the CellValue Event");
            }
        }

        /// <summary>
        /// gets the translated storing condition
        /// </summary>
        internal static string GetStoringConditionString(StoringConditions condition)
        {
            // Only the three listed conditions have translations, and any other value gives
            // String.Empty.
            switch (condition)
            {
                case StoringConditions.NoOfRuns:
                    return LanguagePicker.Instance.GetValueForID("ID_MeasurementStoringConditionNOofRuns");
                case StoringConditions.RunTime:
                    return LanguagePicker.Instance.GetValueForID("ID_MeasurementStoringConditionTime");
                case StoringConditions.UserDefined:
                    return LanguagePicker.Instance.GetValueForID("ID_MeasurementStoringConditionUser");
                default:
                    return String.Empty;
            }
        }
        /// <summary>
        /// gets the translated storing condition out of the languages string
        /// </summary>
        internal static StoringConditions GetStoringConditionOutOfString(string conditionString)
        {
            // Texts are checked in the order NoOfRuns, RunTime, UserDefined, so if two ids
            // translated to the same text the first one wins; unmatched text throws
            // ArgumentException.
            if (LanguagePicker.Instance.GetValueForID("ID_MeasurementStoringConditionNOofRuns") == conditionString)
            {
                return StoringConditions.NoOfRuns;
            }
            else if (LanguagePicker.Instance.GetValueForID("ID_MeasurementStoringConditionTime") == conditionString)
            {
                return StoringConditions.RunTime;
            }
            else if (LanguagePicker.Instance.GetValueForID("ID_MeasurementStoringConditionUser") == conditionString)
            {
                return StoringConditions.UserDefined;
            }
            else
            {
                throw new ArgumentException("The StoringCondition is not use in the CellValue Event");
            }
        }

        /// <summary>
        /// gets all translated storing conditions
        /// </summary>
        internal static List<string> GetAvailableStoringConditionStrings()
        {
            List<string> returnString = new List<string>();
            // Enum.GetValues returns the values sorted by their underlying number, so list
            // positions follow that order, and a value without a translation case still adds an
            // empty entry.
            foreach (StoringConditions cond in Enum.GetValues(typeof(StoringConditions)))
            {
                returnString.Add(MeasurementViewHelper.GetStoringConditionString(cond));
            }
            return returnString;
        }

        #region Setup

        /// <summary>
        /// gets all configured setup names
        /// </summary>
        internal static string[] GetAvailableSetupNames(IMeasurementRoutine routine)
        {
            // Returns null, not an empty array, when the routine has no library base, so callers
            // must check for that.
            ILibraryBase standardLibraryBase = CategoryPresenterHelper.GetLibraryBase(routine);
            if (standardLibraryBase == null)
            {
                return null;
            }
            int items = standardLibraryBase.Setups.Count;
            // Array positions match the Setups indices one to one.
            string[] returnValue = new string[items];
            for (int i = 0; i < items; i++)
            {
                returnValue[i] = standardLibraryBase.Setups[i].LongName;
            }
            return returnValue;
        }

        internal static List<string> GetAvailableSetupNamesWithoutDirectionSetups(IMeasurementRoutine routine)
        {
            ILibraryBase standardLibraryBase = CategoryPresenterHelper.GetLibraryBase(routine);
            if (standardLibraryBase == null)
            {
                return null;
            }
            // Setups whose StartMode is Direction are left out, so positions in this list no
            // longer line up with Setups indices. Like the method above, it returns null when no
            // library base is found.
            List<string> returnValue = new List<string>();
            for (int i = 0; i < standardLibraryBase.Setups.Count; i++)
            {
                if (standardLibraryBase.Setups[i].StartMode != StartModes.Direction)
                {
                    returnValue.Add(standardLibraryBase.Setups[i].LongName);
                }
            }
            return returnValue;
        }
        #endregion

        /// <summary>
        /// gets all autostep names
        /// </summary>
        internal static List<string> GetAvailableAutoNextStepStrings()
        {
            List<string> returnString = new List<string>();
            // This follows the same ordering as GetAvailableStoringConditionStrings: enum order,
            // with empty entries for unmapped values.
            foreach (AutoNextSteps cond in Enum.GetValues(typeof(AutoNextSteps)))
            {
                returnString.Add(MeasurementViewHelper.GetAutoNextStepString(cond));
            }
            return returnString;
        }
     
        /// <summary>
        /// Konvertiert einen long Wert in einen Maskenstring im Format
        /// hh:mm:ss
        /// </summary>
        /// <param name="sec">der zu konvertierende long Wert in Sekunden</param>
        /// <returns>der String </returns>
        public static string ConvertMeasureTimeToMaskedString(long sec)
        {
            if (sec == 0)
            {
                return "00:00:00";
            }

            // Example: 3725 s gives hour 1, minute (3725-3600)/60 = 2 and second 3725-3600-120 =
            // 5, which is formatted below as 01:02:05.
            long hour = sec / 3600;
            long minute = (sec - (hour * 3600)) / 60;
            long second = sec - (hour * 3600) - (minute * 60);

            // Only the hours are capped at 99 to fit two digits; minutes and seconds keep their
            // computed values. So 360000 s becomes 99:00:00, and 360061 s becomes 99:01:01.
            if (hour > 99)
            {
                hour = 99;
            }

            string strhour = hour.ToString();
            string strminute = minute.ToString();
            string strsecond = second.ToString();

            // Single-digit parts get a leading zero so each field is two characters wide.
            if (strhour.Length == 1)
            {
                strhour = "0" + strhour;
            }
            if (strminute.Length == 1)
            {
                strminute = "0" + strminute;
            }
            if (strsecond.Length == 1)
            {
                strsecond = "0" + strsecond;
            }
            return strhour + ":" + strminute + ":" + strsecond;
        }

        /// <summary>
        /// Konvertiert einen MaskedString Wert in einen Long Wert im Format
        /// hh:mm:ss
        /// </summary>
        /// <param name="str">der zu konvertierende string im Format hh:mm:ss</param>
        /// <returns>true, wenn die Konvertierung erfolgreich war</returns>
        public static bool ConvertMaskedStringToMeasureTime(string str, out long measureTime)
        {
            measureTime = 0;
            // Only the total length is checked, so a null string throws here. The characters at
            // positions 2 and 5 need not be colons, so 01-02-05 is read the same as 01:02:05.
            if (str.Length != 8)
            {
                return false;
            }

            int hh, mm, ss;

            // The two-character fields at offsets 0, 3 and 6 are parsed independently. Minutes and
            // seconds are not limited to 59, so 00:90:00 gives 5400.
            bool h = Int32.TryParse(str.Substring(0, 2), out hh);
            bool m = Int32.TryParse(str.Substring(3, 2), out mm);
            bool s = Int32.TryParse(str.Substring(6, 2), out ss);
            
            if (h && m && s)
	        {
                // Example: 01:02:05 gives 1*3600 + 2*60 + 5 = 3725, the inverse of
                // ConvertMeasureTimeToMaskedString for durations under 100 hours. If any field
                // fails to parse, measureTime stays 0.
                measureTime = System.Convert.ToInt64(hh * 3600 + mm * 60 + ss);
                return true;
	        }
            return false;
        }
    }
}
