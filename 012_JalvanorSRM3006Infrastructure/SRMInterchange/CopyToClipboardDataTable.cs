using System.Collections.Generic;

namespace SRMInterchange
{
    /// <summary>
    /// A table for the clipboard: named columns and rows of cell texts.
    /// </summary>
    public class CopyToClipboardDataTable
    {
        private readonly string _name;
        private readonly string[] _columns;
        private readonly List<string[]> _rows = new List<string[]>();

        /// <param name="name">Name of the table.</param>
        /// <param name="columnCount">Number of columns; they are named by their index until renamed.</param>
        public CopyToClipboardDataTable(string name, int columnCount)
        {
            _name = name;
            _columns = new string[columnCount];
            for (int i = 0; i < columnCount; i++)
            {
                _columns[i] = i.ToString();
            }
        }

        public string Name
        {
            get { return _name; }
        }

        public string[] Columns
        {
            get { return _columns; }
        }

        /// <summary>
        /// The rows; a row may have fewer or more cells than the table has columns.
        /// </summary>
        public List<string[]> Rows
        {
            get { return _rows; }
        }

        public void RenameColumn(int index, string name)
        {
            _columns[index] = name;
        }
    }
}
