using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryAntenna.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryCable.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryMeasurementRoutine.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryServiceTable.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategorySetup.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.Interfaces;

namespace SRMInterchange
{
    /// <summary>
    /// Finds the items of a library that are linked to an item by its name. A setup names its
    /// antenna, cable and service table; a setup sequence entry of a measurement routine names its
    /// setup. The items that name the item lose their link when it changes; the sequence entries
    /// that name one of those setups are deleted with them.
    /// </summary>
    public static class LibraryBaseInterchangeManager
    {
        /// <summary>
        /// Adds the items that name the item to itemsToBeModified, and the sequence entries that
        /// name one of the setups among them to itemsToBeDeleted.
        /// </summary>
        public static void GetAllToModifyOrToDeleteItemsBecauseOfBeingLinked(ILibraryBase libraryBase, IItemLongNameBase item,
            List<IItemBase> itemsToBeModified, List<IItemBase> itemsToBeDeleted)
        {
            if (libraryBase == null || item == null)
            {
                return;
            }
            ISetup renamedSetup = item as ISetup;
            if (renamedSetup != null)
            {
                itemsToBeModified.AddRange(GetSetupSequenceEntries(libraryBase, renamedSetup));
                return;
            }
            foreach (ISetup setup in libraryBase.Setups)
            {
                if (!IsLinked(setup, item))
                {
                    continue;
                }
                itemsToBeModified.Add(setup);
                itemsToBeDeleted.AddRange(GetSetupSequenceEntries(libraryBase, setup));
            }
        }

        /// <summary>
        /// Items that are going to be deleted leave the list of the items to modify.
        /// </summary>
        public static void RemoveToBeDeletedItemsFromItems(List<IItemBase> itemsToBeModified, List<IItemBase> itemsToBeDeleted)
        {
            itemsToBeModified.RemoveAll(itemsToBeDeleted.Contains);
        }

        /// <summary>
        /// The measurement routines that have no sequence entry left once the given entries are
        /// gone.
        /// </summary>
        public static List<IItemBase> CheckEmptyMeasurementRoutines(List<IItemBase> itemsToBeDeleted)
        {
            List<IItemBase> emptyRoutines = new List<IItemBase>();
            foreach (IItemBase item in itemsToBeDeleted)
            {
                IMeasurementRoutine routine = item is ISetupSequenceEntry ? item.Parent as IMeasurementRoutine : null;
                if (routine == null || emptyRoutines.Contains(routine))
                {
                    continue;
                }
                bool empty = true;
                foreach (ISetupSequenceEntry entry in routine.SetupSequences)
                {
                    if (!itemsToBeDeleted.Contains(entry))
                    {
                        empty = false;
                        break;
                    }
                }
                if (empty)
                {
                    emptyRoutines.Add(routine);
                }
            }
            return emptyRoutines;
        }

        private static bool IsLinked(ISetup setup, IItemLongNameBase item)
        {
            if (item is IAntenna)
            {
                return setup.AntennaName == item.LongName;
            }
            if (item is ICable)
            {
                return setup.CableName == item.LongName;
            }
            if (item is IServiceTable)
            {
                return setup.ServiceTableName == item.LongName;
            }
            return false;
        }

        private static List<IItemBase> GetSetupSequenceEntries(ILibraryBase libraryBase, ISetup setup)
        {
            List<IItemBase> entries = new List<IItemBase>();
            foreach (IMeasurementRoutine routine in libraryBase.MeasurementRoutines)
            {
                foreach (ISetupSequenceEntry entry in routine.SetupSequences)
                {
                    if (entry.SetupName == setup.LongName)
                    {
                        entries.Add(entry);
                    }
                }
            }
            return entries;
        }

        /// <summary>
        /// The text an item is listed with: its name; a sequence entry as routine and setup.
        /// </summary>
        internal static string GetItemText(IItemBase item)
        {
            IItemLongNameBase namedItem = item as IItemLongNameBase;
            if (namedItem != null)
            {
                return namedItem.LongName;
            }
            ISetupSequenceEntry entry = item as ISetupSequenceEntry;
            if (entry != null)
            {
                IItemLongNameBase routine = entry.Parent as IItemLongNameBase;
                return routine != null ? routine.LongName + ": " + entry.SetupName : entry.SetupName;
            }
            return item.ToString();
        }
    }
}
