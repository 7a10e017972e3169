using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.Interfaces;
using SRMInterchange;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Jalvanor.SRM3006.Configuration.LibraryBaseHelper
{
    /// <summary>
    /// helpmethodes for renaming items
    /// </summary>
    internal static class LibraryBaseRenameHelper
    {
        /// <summary>
        /// renames the item
        /// </summary>
        /// <param name="libraryBase">lib from the item</param>
        /// <param name="item">item to rename</param>
        /// <param name="value">new name</param>
        /// <param name="dr">result for the dialog window</param>
        /// <returns>true if the rename succeeded or was cancelled by the user</returns>
        internal static bool RenameItem(ILibraryBase libraryBase, IItemLongNameBase item, string value,out DialogResult dr)
        {
            dr = DialogResult.OK;
            List<IItemBase> itemsToBeDeleted = new List<IItemBase>();
            List<IItemBase> itemsToBeModified = new List<IItemBase>();
            // Renaming to the same name succeeds at once, without a dialog or any change.
            if (item.LongName == value)
            {
                return true;
            }
            // Fills both lists with the items that the rename would change or delete because they
            // are linked to this item.
            LibraryBaseInterchangeManager.GetAllToModifyOrToDeleteItemsBecauseOfBeingLinked(libraryBase, item, itemsToBeModified, itemsToBeDeleted);
            if (itemsToBeModified.Count > 0 || itemsToBeDeleted.Count > 0)
            {
                //ask if you really want to change because of linkedwarnigns
                ConfirmLinkingkItemsForm form = new ConfirmLinkingkItemsForm(itemsToBeModified, itemsToBeDeleted);
                dr = form.ShowDialog();
                // A cancelled dialog still returns true, so the caller has to check dr to tell a
                // cancel from a success.
                if (dr != DialogResult.OK)
                {
                    return true;
                }
            }
            
            // Items that are going to be deleted are removed from the list to modify, so nothing
            // appears in both lists.
            LibraryBaseInterchangeManager.RemoveToBeDeletedItemsFromItems(itemsToBeModified, itemsToBeDeleted);
            // Its result is overwritten right away; only the outcome of the rename decides what is
            // returned.
            bool returnValue = libraryBase.TryRemoveItems(itemsToBeDeleted);

            returnValue = libraryBase.TryRenameItem(item, value);

            //search for empty measurement routines
            if (!returnValue)
            {
                return returnValue;
            }
            // Routines left empty by the deletions are offered for removal, and are removed only
            // when the user confirms with OK.
            List<IItemBase> itemsEmpty = LibraryBaseInterchangeManager.CheckEmptyMeasurementRoutines(itemsToBeDeleted);
            if (itemsEmpty != null && itemsEmpty.Count > 0)
            {
                ShowInvalidItemsForm invalidForm = new ShowInvalidItemsForm(itemsEmpty);
                DialogResult drInvalid = invalidForm.ShowDialog();
                if (drInvalid == DialogResult.OK)
                {
                    returnValue = libraryBase.TryRemoveItems(itemsEmpty);
                }
            }
            return returnValue;
        }
    }
}
