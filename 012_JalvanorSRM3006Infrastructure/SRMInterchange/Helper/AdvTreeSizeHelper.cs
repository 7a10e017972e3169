using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.AdvTree;
using ColumnHeader = DevComponents.AdvTree.ColumnHeader;

namespace SRMInterchange.Helper
{
    /// <summary>
    /// Sizes the columns of the lists to their content: each visible column becomes as wide as its
    /// header or its widest cell, whichever is wider.
    /// </summary>
    public static class AdvTreeSizeHelper
    {
        /// <summary>
        /// Room for the cell's margins, and per nesting level for the indent and expand button.
        /// </summary>
        private const int CellPadding = 12;
        private const int LevelIndent = 20;

        public static void CalculateColumnSizesGeneralInfo(AdvTree tree)
        {
            FitColumnsToContent(tree);
        }

        public static void CalculateColumnSizesCable(AdvTree tree)
        {
            FitColumnsToContent(tree);
        }

        public static void CalculateColumnSizesStandard(AdvTree tree)
        {
            FitColumnsToContent(tree);
        }

        public static void CalculateColumnSizesDeviceMem(AdvTree tree)
        {
            FitColumnsToContent(tree);
        }

        private static void FitColumnsToContent(AdvTree tree)
        {
            for (int i = 0; i < tree.Columns.Count; i++)
            {
                ColumnHeader column = tree.Columns[i];
                if (!column.Visible)
                {
                    continue;
                }
                int width = Math.Max(MeasureText(column.Text, tree.Font), MeasureCells(tree.Nodes, i, tree.Font, 0));
                column.Width.Absolute = width + CellPadding;
            }
        }

        /// <summary>
        /// The widest text of the column among the nodes and their expanded children; the first
        /// column also counts the indent of the node's level.
        /// </summary>
        private static int MeasureCells(NodeCollection nodes, int columnIndex, Font font, int level)
        {
            int width = 0;
            foreach (Node node in nodes)
            {
                if (columnIndex < node.Cells.Count)
                {
                    int indent = columnIndex == 0 ? level * LevelIndent : 0;
                    width = Math.Max(width, indent + MeasureText(node.Cells[columnIndex].Text, font));
                }
                if (node.Expanded)
                {
                    width = Math.Max(width, MeasureCells(node.Nodes, columnIndex, font, level + 1));
                }
            }
            return width;
        }

        private static int MeasureText(string text, Font font)
        {
            return String.IsNullOrEmpty(text) ? 0 : TextRenderer.MeasureText(text, font).Width;
        }
    }
}
