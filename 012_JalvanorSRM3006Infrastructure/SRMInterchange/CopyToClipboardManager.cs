using System;
using System.Text;
using System.Windows.Forms;

namespace SRMInterchange
{
    public static class CopyToClipboardManager
    {
        /// <summary>
        /// Puts the provider's data on the clipboard as tab-separated text: for each table a line
        /// of column names, then one line per row, tables separated by an empty line. Nothing is
        /// copied without a provider, without available data or with no table.
        /// </summary>
        public static void CopyDataToClipboard(IProvideCopyToClipboardData provider)
        {
            if (provider == null || !provider.IsClipboardDataAvailable)
            {
                return;
            }
            CopyToClipboardData data = provider.GetClipboardData();
            if (data == null || data.Tables.Count == 0)
            {
                return;
            }

            StringBuilder text = new StringBuilder();
            foreach (CopyToClipboardDataTable table in data.Tables)
            {
                if (text.Length > 0)
                {
                    text.AppendLine();
                }
                text.AppendLine(String.Join("\t", table.Columns));
                foreach (string[] row in table.Rows)
                {
                    text.AppendLine(String.Join("\t", row));
                }
            }
            Clipboard.SetText(text.ToString());
        }
    }
}
