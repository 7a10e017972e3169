/*
 * Holds a grid of WordCell text areas, with WordRow and WordColumn handles onto it. The table is
 * itself a cell range over every cell, so range settings on it reach the whole grid. Rows and
 * ranges push alignment, borders and merge flags down into the cells. SaveToDocument queues the
 * table in the document's content. On save, RenderToStream writes each row in two passes: first
 * the cell definitions, then the cell texts, skipping merged-away cells both times.
 */
using System.Drawing;
using System.IO;
using System.Text;

namespace Gios.Word
{
    #region Table
    /// <summary>
    /// A table of rows x columns cells. Column widths are relative (WordColumn.SetWidth,
    /// SetColumnsWidth) and share the absolute width given to SaveToDocument.
    /// </summary>
    public class WordTable : WordCellRange, IWordStreamer
    {
        // relative width of a column whose width is never set
        const int DefaultColumnWidth = 10;

        internal WordDocument document;
        internal int rows;
        internal int columns;
        internal int width;
        internal int alignment;
        internal int padding;
        internal Font font;
        internal Color color;
        internal WordCell[,] cells;
        internal WordRow[] rtfRows;
        internal WordColumn[] rtfColumns;

        // half the space between the text of two cells, in twips (the padding is in points)
        int Gap
        {
            // 108 twips plus 20 twips per point of padding: a padding of 2 gives 148. It is used
            // as \trgaph and, doubled, to narrow images inside cells.
            get { return 108 + padding * 20; }
        }

        internal WordTable(WordDocument Document, Font Font, Color Color, int Rows, int Columns, int Padding)
        {
            document = Document;
            font = Font;
            color = Color;
            rows = Rows;
            columns = Columns;
            padding = Padding;
            // The table is its own range, so its bounds are set to span all rows and columns.
            WordTable = this;
            startRow = 0;
            // With zero rows or columns the end index is -1, so every range loop runs no
            // iterations.
            endRow = rows - 1;
            startColumn = 0;
            endColumn = columns - 1;
            cells = new WordCell[rows, columns];
            rtfRows = new WordRow[rows];
            for (int r = 0; r < rows; r++)
            {
                // Each row is a range over its one row index and all columns.
                rtfRows[r] = new WordRow(this, r);
                for (int c = 0; c < columns; c++)
                    cells[r, c] = new WordCell(this);
            }
            rtfColumns = new WordColumn[columns];
            for (int c = 0; c < columns; c++)
            {
                rtfColumns[c] = new WordColumn(this, c);
                // All columns start equal, so they share the table width evenly until some are
                // set.
                rtfColumns[c].Width = DefaultColumnWidth;
            }
        }

        public WordRow[] Rows
        {
            get { return rtfRows; }
        }

        public WordColumn[] Columns
        {
            get { return rtfColumns; }
        }

        /// <summary>
        /// Relative widths of the first columns, one value each.
        /// </summary>
        public void SetColumnsWidth(int[] Widths)
        {
            // Widths beyond the column count are ignored. Columns past the array keep their
            // current width.
            for (int c = 0; c < Widths.Length && c < columns; c++)
                rtfColumns[c].SetWidth(Widths[c]);
        }

        /// <summary>
        /// Places the table at the current position of the document, Width twips wide and aligned
        /// left (0), centred (1) or right (2).
        /// </summary>
        public void SaveToDocument(int Width, int Align)
        {
            // Width and alignment are only stored here. They are read when the document is
            // rendered.
            width = Width;
            alignment = Align;
            document.content.Add(this);
            // after the table, text continues with the document's own formatting
            document.content.Add(new WordString(document.StateRtf(), false));
        }

        void IWordStreamer.RenderToStream(Stream ms)
        {
            for (int r = 0; r < rows; r++)
            {
                StringBuilder sb = new StringBuilder();
                // \trowd opens the row definition. The gap is half the space between cells, and
                // the row starts at the left margin.
                sb.Append("\\trowd\\trgaph").Append(Gap).Append("\\trleft0");
                // 1 centres and 2 right-aligns; any other value aligns left.
                sb.Append(alignment == 1 ? "\\trqc" : alignment == 2 ? "\\trqr" : "\\trql");
                // \cellx takes the cell's right edge measured from the row's start, so the edges
                // accumulate across the row.
                int right = 0;
                for (int c = 0; c < columns; c++)
                {
                    WordCell cell = cells[r, c];
                    // A cell covered by a horizontal merge gets no definition; the first cell of
                    // the merge spans its columns.
                    if (cell.mergedAway)
                        continue;
                    int left = right;
                    // Adds up the spanned columns, stopping at the last column. Example: right is
                    // 1000 and colSpan is 2 over columns of 1500 and 2000, so the cell runs from
                    // 1000 to 4500.
                    for (int span = c; span < c + cell.colSpan && span < columns; span++)
                        right += rtfColumns[span].CompensatedWidth;
                    // The cell's border and alignment words must come before its \cellx.
                    sb.Append(cell.PropertiesRtf()).Append("\\cellx").Append(right);
                    // images keep within the cell
                    foreach (IWordStreamer item in cell.content)
                    {
                        WordImage image = item as WordImage;
                        // Images are capped at the cell width minus the gap on both sides. Min
                        // keeps a smaller limit, such as the page text width. Example: a 3000-twip
                        // cell with Gap 108 allows 2784. This must happen before the content pass
                        // below renders the images.
                        if (image != null)
                            image.MaxWidth = System.Math.Min(image.MaxWidth, right - left - 2 * Gap);
                    }
                }
                sb.Append("\r\n");
                Utility.Write(ms, sb.ToString());
                // The second pass skips the same cells, so the texts line up with the definitions
                // written above.
                for (int c = 0; c < columns; c++)
                {
                    WordCell cell = cells[r, c];
                    if (cell.mergedAway)
                        continue;
                    // Resets formatting and marks the paragraph as inside the table.
                    Utility.Write(ms, cell.StartRtf());
                    cell.RenderContent(ms);
                    Utility.Write(ms, "\\cell\r\n");
                }
                // \row closes the row that \trowd opened.
                Utility.Write(ms, "\\row\r\n");
            }
        }
    }
    #endregion

    #region Row
    public class WordRow : WordCellRange
    {
        internal WordRow(WordTable WordTable, int index)
        {
            this.WordTable = WordTable;
            startRow = index;
            endRow = index;
            startColumn = 0;
            endColumn = WordTable.columns - 1;
        }

        public WordCell this[int Column]
        {
            // Column indexes the cell array directly, so a value outside 0..columns-1 throws.
            get { return WordTable.cells[startRow, Column]; }
        }
    }
    #endregion

    #region Cell
    /// <summary>
    /// A table cell: it takes text like the document and has its own alignment, borders and
    /// merge state.
    /// </summary>
    public class WordCell : WordArea
    {
        internal WordTable table;
        internal ContentAlignment contentAlignment = ContentAlignment.TopLeft;
        internal bool borderTop;
        internal bool borderBottom;
        internal bool borderLeft;
        internal bool borderRight;
        internal Color borderColor = Color.Black;
        internal int borderWidth = 4;
        /// <summary>
        /// Set by MergeCells on the cells to the right of a merge's first column.
        /// </summary>
        internal bool mergedAway;
        /// <summary>
        /// On the first column of a merge, this is the number of columns it covers.
        /// </summary>
        internal int colSpan = 1;
        /// <summary>
        /// Marks the top row of a vertical merge; the next field marks the rows below it.
        /// </summary>
        internal bool verticalMergeFirst;
        internal bool verticalMerged;

        /// <summary>
        /// A new cell takes the table's document, font and colour, which FontRtf and StateRtf need.
        /// </summary>
        internal WordCell(WordTable Table)
        {
            table = Table;
            document = Table.document;
            font = Table.font;
            color = Table.color;
        }

        public void SetContentAlignment(ContentAlignment Alignment)
        {
            contentAlignment = Alignment;
        }

        public void SetBorders(Color Color, int Width, bool Top, bool Bottom, bool Left, bool Right)
        {
            borderColor = Color;
            borderWidth = Width;
            borderTop = Top;
            borderBottom = Bottom;
            borderLeft = Left;
            borderRight = Right;
            // The returned index is not used; the call is made only for its effect on the
            // document's colour list.
            document.ColorIndex(Color);
        }

        /// <summary>
        /// The cell's definition in the row: merge state, vertical alignment and borders.
        /// </summary>
        internal string PropertiesRtf()
        {
            StringBuilder sb = new StringBuilder();
            // A cell that is in no vertical merge gets no merge word.
            if (verticalMergeFirst)
                sb.Append("\\clvmgf");
            else if (verticalMerged)
                sb.Append("\\clvmrg");
            // Only the vertical part of the alignment is used here. Top rows and any unlisted
            // value go to the top.
            switch (contentAlignment)
            {
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.MiddleRight:
                    sb.Append("\\clvertalc");
                    break;
                case ContentAlignment.BottomLeft:
                case ContentAlignment.BottomCenter:
                case ContentAlignment.BottomRight:
                    sb.Append("\\clvertalb");
                    break;
                default:
                    sb.Append("\\clvertalt");
                    break;
            }
            // width in eighths of a point, RTF wants twips
            string border = "\\brdrs\\brdrw" + System.Math.Max(1, (borderWidth * 5 + 1) / 2) + "\\brdrcf" + document.ColorIndex(borderColor);
            // A cell draws only the sides whose flags are set.
            if (borderTop)
                sb.Append("\\clbrdrt").Append(border);
            if (borderLeft)
                sb.Append("\\clbrdrl").Append(border);
            if (borderBottom)
                sb.Append("\\clbrdrb").Append(border);
            if (borderRight)
                sb.Append("\\clbrdrr").Append(border);
            return sb.ToString();
        }

        /// <summary>
        /// Paragraph and character formatting at the start of the cell: the horizontal part of
        /// the content alignment and the table's font and colour.
        /// </summary>
        internal string StartRtf()
        {
            WordTextAlign start;
            // Only the horizontal part of the alignment is used here. Left columns and unlisted
            // values start left-aligned.
            switch (contentAlignment)
            {
                case ContentAlignment.TopCenter:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.BottomCenter:
                    start = WordTextAlign.Center;
                    break;
                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight:
                    start = WordTextAlign.Right;
                    break;
                default:
                    start = WordTextAlign.Left;
                    break;
            }
            // Every cell starts from the table's font and colour. Formatting the cell's own
            // content may set comes after this in the stream.
            return "\\pard\\intbl\\plain " + AlignRtf(start) + FontRtf(table.font, table.color);
        }
    }
    #endregion
}
