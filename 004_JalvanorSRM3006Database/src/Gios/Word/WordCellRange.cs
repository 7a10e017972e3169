using System.Drawing;

namespace Gios.Word
{
    /// <summary>
    /// A rectangle of cells of a table (rows startRow..endRow, columns startColumn..endColumn);
    /// its settings go to every cell in it.
    /// </summary>
    public class WordCellRange
    {
        internal WordTable WordTable;
        internal int startRow;
        internal int endRow;
        internal int startColumn;
        internal int endColumn;

        public void SetContentAlignment(ContentAlignment Alignment)
        {
            for (int r = startRow; r <= endRow; r++)
                for (int c = startColumn; c <= endColumn; c++)
                    WordTable.cells[r, c].SetContentAlignment(Alignment);
        }

        /// <summary>
        /// Sets which borders each cell of the range draws, with their colour and width (in
        /// eighths of a point).
        /// </summary>
        public void SetBorders(Color Color, int Width, bool Top, bool Bottom, bool Left, bool Right)
        {
            for (int r = startRow; r <= endRow; r++)
                for (int c = startColumn; c <= endColumn; c++)
                    WordTable.cells[r, c].SetBorders(Color, Width, Top, Bottom, Left, Right);
        }

        /// <summary>
        /// Joins the range into its top left cell, which takes the text.
        /// </summary>
        public void MergeCells()
        {
            for (int r = startRow; r <= endRow; r++)
            {
                for (int c = startColumn; c <= endColumn; c++)
                {
                    WordCell cell = WordTable.cells[r, c];
                    cell.mergedAway = c > startColumn;
                    cell.colSpan = c == startColumn ? endColumn - startColumn + 1 : 1;
                    cell.verticalMergeFirst = r == startRow && endRow > startRow;
                    cell.verticalMerged = r > startRow;
                }
            }
        }
    }
}
