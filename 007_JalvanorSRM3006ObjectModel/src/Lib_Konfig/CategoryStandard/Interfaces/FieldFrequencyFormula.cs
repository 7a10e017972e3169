using System.Xml.Serialization;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryStandard.Interfaces
{
    /// <summary>
    /// How a limit depends on the frequency from its point up to the next one: constant (None),
    /// or as k/f, k/f² or k·√f with k taken from the point. The XML names are the texts used in
    /// files and views.
    /// </summary>
    public enum FieldFrequencyFormula
    {
        [XmlEnum("none")]
        None,
        [XmlEnum("1/f")]
        Inverse,
        [XmlEnum("1/f^2")]
        InverseSquare,
        [XmlEnum("sqrt(f)")]
        SquareRoot
    }
}
