using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryAntenna.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryCable.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryMeasurementRoutine.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryServiceTable.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategorySetup.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryStandard.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryTransmitterTable.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig
{
    /// <summary>
    /// A library of configuration items, one list per category. The library is the Parent of
    /// its items. A change of any item is passed on as OnItemChanged of the library.
    /// </summary>
    [Serializable]
    public abstract class LibraryBase : ItemTryParseBase, ILibraryBase
    {
        private readonly ItemLongNameBaseCollection<IAntenna> _antennas = new ItemLongNameBaseCollection<IAntenna>();
        private readonly ItemLongNameBaseCollection<ICable> _cables = new ItemLongNameBaseCollection<ICable>();
        private readonly ItemLongNameBaseCollection<IServiceTable> _serviceTables = new ItemLongNameBaseCollection<IServiceTable>();
        private readonly ItemLongNameBaseCollection<IStandard> _standards = new ItemLongNameBaseCollection<IStandard>();
        private readonly ItemLongNameBaseCollection<ISetup> _setups = new ItemLongNameBaseCollection<ISetup>();
        private readonly ItemLongNameBaseCollection<IMeasurementRoutine> _measurementRoutines = new ItemLongNameBaseCollection<IMeasurementRoutine>();
        private readonly ItemLongNameBaseCollection<ITransmitterTable> _transmitterTables = new ItemLongNameBaseCollection<ITransmitterTable>();

        protected LibraryBase()
        {
            LinkCategories();
        }

        public IItemLongNameBaseCollection<IAntenna> Antennas
        {
            get { return _antennas; }
        }

        public IItemLongNameBaseCollection<ICable> Cables
        {
            get { return _cables; }
        }

        public IItemLongNameBaseCollection<IServiceTable> ServiceTables
        {
            get { return _serviceTables; }
        }

        public IItemLongNameBaseCollection<IStandard> Standards
        {
            get { return _standards; }
        }

        public IItemLongNameBaseCollection<ISetup> Setups
        {
            get { return _setups; }
        }

        public IItemLongNameBaseCollection<IMeasurementRoutine> MeasurementRoutines
        {
            get { return _measurementRoutines; }
        }

        public IItemLongNameBaseCollection<ITransmitterTable> TransmitterTables
        {
            get { return _transmitterTables; }
        }

        private IItemLongNameBaseCategory[] Categories
        {
            get { return new IItemLongNameBaseCategory[] { _antennas, _cables, _serviceTables, _standards, _setups, _measurementRoutines, _transmitterTables }; }
        }

        /// <summary>
        /// A library of the same type with its own category lists that hold the same items;
        /// removing an item from the copy leaves this library unchanged. The items keep this
        /// library as their Parent.
        /// </summary>
        public object Clone()
        {
            LibraryBase clone = (LibraryBase)Activator.CreateInstance(GetType(), true);
            clone._antennas.AddAllAlritra(_antennas);
            clone._cables.AddAllAlritra(_cables);
            clone._serviceTables.AddAllAlritra(_serviceTables);
            clone._standards.AddAllAlritra(_standards);
            clone._setups.AddAllAlritra(_setups);
            clone._measurementRoutines.AddAllAlritra(_measurementRoutines);
            clone._transmitterTables.AddAllAlritra(_transmitterTables);
            return clone;
        }

        /// <summary>
        /// Removes the item from its category; an item that is not in this library is ignored.
        /// </summary>
        public void RemoveItem(IItemLongNameBase item)
        {
            RemoveFromCategory(item);
        }

        /// <summary>
        /// Removes every item of the list: library items from their category, setup sequence
        /// entries from their measurement routine. Items that are not found are skipped; the
        /// result is then false and GetLastError tells why.
        /// </summary>
        public bool TryRemoveItems(List<IItemBase> items)
        {
            if (items == null)
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_NullItem");
                return false;
            }
            bool result = true;
            foreach (IItemBase item in items)
            {
                if (RemoveFromCategory(item) || RemoveSetupSequenceEntry(item))
                {
                    continue;
                }
                LastError = LanguagePicker.Instance.GetValueForID("ID_ItemNotFound");
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Renames an item of this library. Refused when the item is not in the library, when
        /// another item of its category already has the name, or when the item refuses the name.
        /// </summary>
        public bool TryRenameItem(IItemLongNameBase item, string value)
        {
            ItemLongNameBase namedItem = item as ItemLongNameBase;
            if (namedItem == null)
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_NullItem");
                return false;
            }
            bool found = false;
            foreach (IItemLongNameBaseCategory category in Categories)
            {
                if (!category.Contains(item))
                {
                    continue;
                }
                found = true;
                if (category.ContainsName(value, item))
                {
                    LastError = LanguagePicker.Instance.GetValueForID("ID_NameAlreadyExists");
                    return false;
                }
            }
            if (!found)
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_ItemNotFound");
                return false;
            }
            if (!namedItem.TryRenameItem(value))
            {
                LastError = namedItem.GetLastError();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the library with all its items to a file (BinaryFormatter, like the program's
        /// dataset files).
        /// </summary>
        public void Save(string path)
        {
            using (FileStream stream = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                new BinaryFormatter().Serialize(stream, this);
            }
        }

        /// <summary>
        /// Reads a library that Save wrote, of the type it was saved as. The links that are not
        /// stored (Parent, change events) are made again. A missing or foreign file throws.
        /// </summary>
        public static LibraryBase Load(string path)
        {
            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                return (LibraryBase)new BinaryFormatter().Deserialize(stream);
            }
        }

        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            LinkCategories();
            // A standard listens to its limit tables only from their setters on, so the tables
            // are set again.
            foreach (IStandard standard in _standards)
            {
                standard.EField = standard.EField;
                standard.HField = standard.HField;
            }
        }

        private void LinkCategories()
        {
            foreach (IItemLongNameBaseCategory category in Categories)
            {
                category.SetOwner(this);
                ((IItemBase)category).OnItemChanged += Category_OnItemChanged;
            }
        }

        private bool RemoveFromCategory(IItemBase item)
        {
            foreach (IItemLongNameBaseCategory category in Categories)
            {
                if (category.RemoveItem(item))
                {
                    return true;
                }
            }
            return false;
        }

        private bool RemoveSetupSequenceEntry(IItemBase item)
        {
            ISetupSequenceEntry entry = item as ISetupSequenceEntry;
            if (entry == null)
            {
                return false;
            }
            foreach (IMeasurementRoutine routine in _measurementRoutines)
            {
                foreach (ISetupSequenceEntry sequence in routine.SetupSequences)
                {
                    if (sequence == entry)
                    {
                        routine.SetupSequences.RemoveEntries(new List<IItemBase> { entry });
                        return true;
                    }
                }
            }
            return false;
        }

        private void Category_OnItemChanged(object obj, ItemEventArgs args)
        {
            NotifyItemChanged(obj, args);
        }
    }
}
