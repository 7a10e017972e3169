namespace SRMInterchange
{
    /// <summary>
    /// A view whose shown data can be copied to the clipboard.
    /// </summary>
    public interface IProvideCopyToClipboardData
    {
        bool IsClipboardDataAvailable { get; }

        /// <summary>
        /// The shown data as tables; null when there is nothing to copy.
        /// </summary>
        CopyToClipboardData GetClipboardData();
    }
}
