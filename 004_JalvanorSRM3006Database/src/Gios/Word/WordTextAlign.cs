/*
 * Lists four text alignments with explicit values, starting with Left at zero.
 */
namespace Gios.Word
{
    public enum WordTextAlign
    {
        Left = 0,
        Center = 1,
        Right = 2,
        Justified = 3
    }
}
