using DevComponents.AdvTree;

namespace SRMInterchange
{
    public static class ProvideCopyToClipboardDataHelper
    {
        /// <summary>
        /// A list offers data to copy while at least one of its entries is selected.
        /// </summary>
        public static bool ClipboardDataAvailable(AdvTree tree)
        {
            return tree != null && tree.SelectedNodes.Count > 0;
        }
    }
}
