/*
 * Provides a footer of twelve label-and-value string pairs, ParameterNmText with ParameterNm for N
 * from 1 to 4 and m from 1 to 3, plus NumberOfRows.
 */
namespace Jalvanor.SRM3006.Database.Views.RegistersView.Interfaces
{
    public interface IParameterFooterData
    {
        /// <summary>
        /// NumberOfRows is the only integer member, and the interface does not tie it to which of
        /// the twelve pairs are used.
        /// </summary>
        int NumberOfRows { get; }
        /// <summary>
        /// The twelve labels come first, then the twelve values in the same order.
        /// </summary>
        string Parameter11Text { get; }
        string Parameter12Text { get; }
        string Parameter13Text { get; }
        string Parameter21Text { get; }
        string Parameter22Text { get; }
        string Parameter23Text { get; }
        string Parameter31Text { get; }
        string Parameter32Text { get; }
        string Parameter33Text { get; }
        string Parameter41Text { get; }
        string Parameter42Text { get; }
        string Parameter43Text { get; }
        string Parameter11 { get; }
        string Parameter12 { get; }
        string Parameter13 { get; }
        string Parameter21 { get; }
        string Parameter22 { get; }
        string Parameter23 { get; }
        string Parameter31 { get; }
        string Parameter32 { get; }
        string Parameter33 { get; }
        string Parameter41 { get; }
        string Parameter42 { get; }
        string Parameter43 { get; }
    }
}
