/*
 * Builds an RTF file from content items that the WordArea methods append in order. Fonts and
 * colours are added to their tables the first time formatting that uses them is built, which is
 * when SetFont, SetTextAlign or a header or footer start is called. SaveToFile then writes the
 * font table, colour table and page setup, followed by each content item in turn. A header or
 * footer group saves the body's formatting and restores it when the group ends, so that later
 * formatting resets come back to the body's state.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;

namespace Gios.Word
{
    /// <summary>
    /// An RTF document: body text, tables, images, header and footer, written to a file by
    /// SaveToFile. Text goes in Arial 10 until SetFont says otherwise.
    /// </summary>
    public class WordDocument : WordArea
    {
        internal WordDocumentFormat format;
        List<string> fonts = new List<string>();
        List<Color> colors = new List<Color>();
        // formatting of the body while a header or footer is written
        Font savedFont;
        Color savedColor;
        WordTextAlign savedAlign;

        public WordDocument(WordDocumentFormat Format)
        {
            format = Format;
            // WordArea's FontRtf and PutImage reach the tables and the page format through this
            // field, so the document points it at itself.
            document = this;
            font = new Font("Arial", 10);
            content.Add(new WordString(StateRtf(), false));
        }

        public WordTable NewTable(Font Font, Color Color, int Rows, int Columns, int Padding)
        {
            return new WordTable(this, Font, Color, Rows, Columns, Padding);
        }

        public void NewPage()
        {
            content.Add(new WordString("\\page ", false));
        }

        #region Header and footer
        /// <summary>
        /// What is written until HeaderEnd becomes the page header from here on.
        /// </summary>
        public void HeaderStart()
        {
            GroupStart("{\\header ");
        }

        public void HeaderEnd()
        {
            GroupEnd();
        }

        public void FooterStart()
        {
            GroupStart("{\\footer ");
        }

        public void FooterEnd()
        {
            GroupEnd();
        }

        /// <summary>
        /// Each Start needs its own End, and a second Start before that End overwrites the saved
        /// state.
        /// </summary>
        void GroupStart(string Rtf)
        {
            savedFont = font;
            savedColor = color;
            savedAlign = align;
            content.Add(new WordString(Rtf + StateRtf(), false));
        }

        /// <summary>
        /// The RTF braces restore formatting in the output, while resetting the fields keeps later
        /// StateRtf calls, such as the one after a table, in step with it.
        /// </summary>
        void GroupEnd()
        {
            content.Add(new WordString("\\par}", false));
            font = savedFont;
            color = savedColor;
            align = savedAlign;
        }

        /// <summary>
        /// RTF field with the current page number, for WriteRtf.
        /// </summary>
        public string getCurrentPage()
        {
            // "1" is only the result shown until a reader updates the field.
            return "{\\field{\\*\\fldinst PAGE }{\\fldrslt 1}}";
        }

        /// <summary>
        /// RTF field with the number of pages, for WriteRtf.
        /// </summary>
        public string getNumOfPages()
        {
            return "{\\field{\\*\\fldinst NUMPAGES }{\\fldrslt 1}}";
        }
        #endregion

        #region Saving
        public void SaveToFile(string FileName)
        {
            using (FileStream fs = new FileStream(FileName, FileMode.Create, FileAccess.Write))
            {
                RenderToStream(fs);
            }
        }

        internal void RenderToStream(Stream ms)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("{\\rtf1\\ansi\\ansicpg1252\\deff0\\uc1\r\n{\\fonttbl");
            for (int i = 0; i < fonts.Count; i++)
                sb.Append("{\\f").Append(i).Append("\\fnil\\fcharset0 ").Append(Utility.Encode(fonts[i])).Append(";}");
            // The table opens with an empty entry, which is the automatic colour at index 0, so
            // ColorIndex returns i + 1.
            sb.Append("}\r\n{\\colortbl;");
            foreach (Color c in colors)
                sb.Append("\\red").Append(c.R).Append("\\green").Append(c.G).Append("\\blue").Append(c.B).Append(";");
            sb.Append("}\r\n");
            // The page size and margins are written twice, once as document defaults and once as
            // values for the section.
            sb.Append("\\paperw").Append(format.Width).Append("\\paperh").Append(format.Height)
                .Append("\\margl").Append(format.MarginLeft).Append("\\margr").Append(format.MarginRight)
                .Append("\\margt").Append(format.MarginTop).Append("\\margb").Append(format.MarginBottom)
                .Append("\\sectd\\pgwsxn").Append(format.Width).Append("\\pghsxn").Append(format.Height)
                .Append("\\marglsxn").Append(format.MarginLeft).Append("\\margrsxn").Append(format.MarginRight)
                .Append("\\margtsxn").Append(format.MarginTop).Append("\\margbsxn").Append(format.MarginBottom)
                .Append("\r\n");
            Utility.Write(ms, sb.ToString());
            RenderContent(ms);
            // Ends the last paragraph and closes the group opened by "{\rtf1".
            Utility.Write(ms, "\\par\r\n}");
        }
        #endregion

        #region Font and colour tables
        internal int FontIndex(Font Font)
        {
            // Entries are keyed by name alone, so Arial 10 and Arial 12 bold share one index,
            // because size and style are written by FontRtf.
            string name = Font.OriginalFontName ?? Font.Name;
            int index = fonts.IndexOf(name);
            if (index < 0)
            {
                fonts.Add(name);
                index = fonts.Count - 1;
            }
            return index;
        }

        /// <summary>
        /// Index in the colour table; 0 is the automatic colour, the table's entries start at 1.
        /// </summary>
        internal int ColorIndex(Color Color)
        {
            // Colours match by ARGB value, so Color.Black and FromArgb(255, 0, 0, 0) share one
            // entry.
            for (int i = 0; i < colors.Count; i++)
                if (colors[i].ToArgb() == Color.ToArgb())
                    return i + 1;
            colors.Add(Color);
            return colors.Count;
        }
        #endregion
    }
}
