/*
 * Converts FieldFrequencyFormula values to and from the names given in their XmlEnum attributes.
 */
using System;
using System.Reflection;
using System.Xml.Serialization;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryStandard.Interfaces;

namespace Jalvanor.SRM3006.Configuration.ViewHelper
{
    public class FieldFrequencyFormulaHelper
    {
        /// <summary>
        /// Looks up the enum field named by the value and returns its XmlEnum name, so every value
        /// is expected to carry that attribute.
        /// </summary>
        public static string GetFormulaString(FieldFrequencyFormula formula)
        {
            XmlEnumAttribute att = null;
            FieldInfo fi = formula.GetType().GetField(formula.ToString());
            att = (XmlEnumAttribute)Attribute.GetCustomAttribute(fi, typeof(XmlEnumAttribute));
            return att.Name;
        }

        /// <summary>
        /// Tries each enum value in turn and needs an exact, case-sensitive match; an unmatched
        /// string gives None.
        /// </summary>
        public static FieldFrequencyFormula GetFormulaOutOfString(string formulaString)
        {
            foreach (FieldFrequencyFormula formulaType in Enum.GetValues(typeof(FieldFrequencyFormula)))
            {
                if (GetFormulaString(formulaType) == formulaString)
                {
                    return formulaType;
                }
            }
            return FieldFrequencyFormula.None;
        }
    }
}
