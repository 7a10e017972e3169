using System.Collections.Generic;

namespace SRMInterchange
{
    /// <summary>
    /// Data for the clipboard: one or more tables.
    /// </summary>
    public class CopyToClipboardData
    {
        private readonly List<CopyToClipboardDataTable> _tables = new List<CopyToClipboardDataTable>();

        public List<CopyToClipboardDataTable> Tables
        {
            get { return _tables; }
        }
    }
}
