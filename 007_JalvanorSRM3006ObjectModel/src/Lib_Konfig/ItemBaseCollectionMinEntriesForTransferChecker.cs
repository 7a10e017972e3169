using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig
{
    /// <summary>
    /// Runs the minimum-entries check of every item of a category that has one.
    /// </summary>
    public static class ItemBaseCollectionMinEntriesForTransferChecker<T>
    {
        /// <summary>
        /// True when every item passes; failedItems then is empty, otherwise it holds the
        /// failures of all items.
        /// </summary>
        public static bool CheckItemsInCollection(IEnumerable<T> collection, out List<IMinCheckDto> failedItems)
        {
            failedItems = new List<IMinCheckDto>();
            foreach (T item in collection)
            {
                ICheckMinTableEntriesForTransfer checkable = item as ICheckMinTableEntriesForTransfer;
                List<IMinCheckDto> itemFailures;
                if (checkable != null && !checkable.CheckMinTableEntriesForTransfer(out itemFailures) && itemFailures != null)
                {
                    failedItems.AddRange(itemFailures);
                }
            }
            return failedItems.Count == 0;
        }
    }
}
