using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace Gios.Word
{
    /// <summary>
    /// A place that takes text: the document body (or its header and footer) or a table cell.
    /// What is written is kept in order and rendered as RTF when the document is saved.
    /// </summary>
    public abstract class WordArea
    {
        internal WordDocument document;
        internal List<IWordStreamer> content = new List<IWordStreamer>();
        internal Font font;
        internal Color color = Color.Black;
        internal WordTextAlign align = WordTextAlign.Left;

        public void Write(string Text)
        {
            content.Add(new WordString(Text, true));
        }

        public void WriteLine()
        {
            content.Add(new WordString("\\par ", false));
        }

        public void WriteLine(string Text)
        {
            Write(Text);
            WriteLine();
        }

        public void WriteTabSpace()
        {
            content.Add(new WordString("\\tab ", false));
        }

        /// <summary>
        /// Inserts RTF as it is (section and page settings, fields, special characters).
        /// </summary>
        public void WriteRtf(string Rtf)
        {
            if (Utility.EndsWithControlWord(Rtf))
                Rtf += " ";
            content.Add(new WordString(Rtf, false));
        }

        public void SetTextAlign(WordTextAlign Align)
        {
            align = Align;
            content.Add(new WordString(AlignRtf(Align), false));
        }

        /// <summary>
        /// Font, size and style (bold, italic, underline) of the text written next.
        /// </summary>
        public void SetFont(Font Font)
        {
            font = Font;
            content.Add(new WordString(FontRtf(font, color), false));
        }

        /// <summary>
        /// Embeds a PNG or JPEG file (other formats are converted to PNG), sized for the given
        /// resolution in dots per inch.
        /// </summary>
        public void PutImage(string FileName, int DPI)
        {
            content.Add(new WordImage(FileName, DPI, document.format.TextWidth));
        }

        internal static string AlignRtf(WordTextAlign Align)
        {
            switch (Align)
            {
                case WordTextAlign.Center:
                    return "\\qc ";
                case WordTextAlign.Right:
                    return "\\qr ";
                case WordTextAlign.Justified:
                    return "\\qj ";
                default:
                    return "\\ql ";
            }
        }

        /// <summary>
        /// The character formatting of a font and colour.
        /// </summary>
        internal string FontRtf(Font Font, Color Color)
        {
            return "\\f" + document.FontIndex(Font)
                + "\\fs" + (int)System.Math.Round(Font.SizeInPoints * 2)
                + (Font.Bold ? "\\b" : "\\b0")
                + (Font.Italic ? "\\i" : "\\i0")
                + (Font.Underline ? "\\ul" : "\\ulnone")
                + "\\cf" + document.ColorIndex(Color) + " ";
        }

        /// <summary>
        /// Resets paragraph and character formatting to the area's current state, as needed at
        /// its start and after a table.
        /// </summary>
        internal string StateRtf()
        {
            return "\\pard\\plain " + AlignRtf(align) + FontRtf(font, color);
        }

        internal void RenderContent(Stream ms)
        {
            foreach (IWordStreamer item in content)
                item.RenderToStream(ms);
        }
    }
}
