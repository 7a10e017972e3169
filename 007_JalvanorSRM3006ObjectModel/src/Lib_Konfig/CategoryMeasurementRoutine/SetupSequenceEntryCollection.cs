using System;
using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryMeasurementRoutine.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategorySetup.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryMeasurementRoutine
{
    /// <summary>
    /// Steps of a measurement routine. Rules: a step stores after 1 or more runs, or after a
    /// measuring time of 1 s up to 99:59:59; a step stored by the user cannot go on to the next
    /// step by itself; the setup must be one of the routine's library (when it has one); texts
    /// hold at most 35 characters the device can take.
    /// </summary>
    [Serializable]
    public class SetupSequenceEntryCollection : TableEntryCollection<ISetupSequenceEntry>, ISetupSequenceEntryCollection
    {
        private const long MaxMeasureTime = 99 * 3600 + 59 * 60 + 59;
        private const int MaxCharsForText = 35;

        /// <summary>
        /// Appends a step with the first setup of the library, stored after one run, without
        /// automatic next step.
        /// </summary>
        public ISetupSequenceEntry AddNew()
        {
            ILibraryBase library = GetLibrary();
            string setupName = library != null && library.Setups.Count > 0 ? library.Setups[0].LongName : string.Empty;
            SetupSequenceEntry entry = new SetupSequenceEntry(setupName, AutoNextSteps.Off, StoringConditions.NoOfRuns, 0, 1, string.Empty);
            AddEntry(entry);
            return entry;
        }

        /// <summary>
        /// Refused for On while the step is stored by the user.
        /// </summary>
        public bool TryChangeAutoNextStep(ISetupSequenceEntry entry, AutoNextSteps autoNextStep)
        {
            if (!CheckEntryInCollection(entry))
            {
                return false;
            }
            if (autoNextStep == AutoNextSteps.On && entry.StoringCondition == StoringConditions.UserDefined)
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_AutoNextStepWithUserDefinedStoring");
                return false;
            }
            ((SetupSequenceEntry)entry).SetAutoNextStep(autoNextStep);
            return true;
        }

        public bool TryChangeSetupName(ISetupSequenceEntry entry, string setupName)
        {
            if (!CheckEntryInCollection(entry) || !CheckText(setupName, int.MaxValue))
            {
                return false;
            }
            ILibraryBase library = GetLibrary();
            if (library != null && !ContainsSetup(library, setupName))
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_ItemNotFound");
                return false;
            }
            ((SetupSequenceEntry)entry).SetSetupName(setupName);
            return true;
        }

        /// <summary>
        /// Refused for values out of range, and for storing by the user while the step goes on
        /// by itself (ForceChangeStoringCondition then switches the automatic step off).
        /// </summary>
        public bool TryChangeStoringCondition(ISetupSequenceEntry entry, StoringConditions storingCondition, long measureTime, long numberOfRuns)
        {
            if (!CheckEntryInCollection(entry) || !CheckStoringValues(storingCondition, measureTime, numberOfRuns))
            {
                return false;
            }
            if (storingCondition == StoringConditions.UserDefined && entry.AutoNextStep == AutoNextSteps.On)
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_AutoNextStepWithUserDefinedStoring");
                return false;
            }
            ((SetupSequenceEntry)entry).SetStoringCondition(storingCondition, measureTime, numberOfRuns);
            return true;
        }

        /// <summary>
        /// Like TryChangeStoringCondition, but storing by the user switches the automatic step
        /// off instead of being refused.
        /// </summary>
        public bool ForceChangeStoringCondition(ISetupSequenceEntry entry, StoringConditions storingCondition, long measureTime, long numberOfRuns)
        {
            if (!CheckEntryInCollection(entry) || !CheckStoringValues(storingCondition, measureTime, numberOfRuns))
            {
                return false;
            }
            if (storingCondition == StoringConditions.UserDefined && entry.AutoNextStep == AutoNextSteps.On)
            {
                ((SetupSequenceEntry)entry).SetAutoNextStep(AutoNextSteps.Off);
            }
            ((SetupSequenceEntry)entry).SetStoringCondition(storingCondition, measureTime, numberOfRuns);
            return true;
        }

        public bool TryChangeText(ISetupSequenceEntry entry, string text)
        {
            if (!CheckEntryInCollection(entry) || !CheckText(text, MaxCharsForText))
            {
                return false;
            }
            ((SetupSequenceEntry)entry).SetText(text);
            return true;
        }

        /// <summary>
        /// Swaps the step with the one before it; the first step and a foreign entry stay.
        /// </summary>
        public void MoveUp(ISetupSequenceEntry entry)
        {
            int index = List.IndexOf(entry);
            if (index > 0)
            {
                Swap(index - 1, index);
            }
        }

        /// <summary>
        /// Swaps the step with the one after it; the last step and a foreign entry stay.
        /// </summary>
        public void MoveDown(ISetupSequenceEntry entry)
        {
            int index = List.IndexOf(entry);
            if (index >= 0 && index < Count - 1)
            {
                Swap(index, index + 1);
            }
        }

        /// <summary>
        /// Removes the listed steps of this routine and raises OnItemChanged once; other items are
        /// left alone.
        /// </summary>
        public void RemoveEntries(List<IItemBase> entries)
        {
            bool removed = false;
            foreach (IItemBase item in entries)
            {
                ISetupSequenceEntry entry = item as ISetupSequenceEntry;
                if (entry != null && List.Contains(entry))
                {
                    RemoveAlritra(entry);
                    removed = true;
                }
            }
            if (removed)
            {
                NotifyItemChanged(this, new ItemEventArgs(this));
            }
        }

        private bool CheckStoringValues(StoringConditions storingCondition, long measureTime, long numberOfRuns)
        {
            if ((storingCondition == StoringConditions.NoOfRuns && numberOfRuns < 1)
                || (storingCondition == StoringConditions.RunTime && (measureTime < 1 || measureTime > MaxMeasureTime)))
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_InvalidValue");
                return false;
            }
            return true;
        }

        private void Swap(int first, int second)
        {
            ISetupSequenceEntry entry = List[first];
            List[first] = List[second];
            List[second] = entry;
            NotifyItemChanged(this, new ItemEventArgs(this));
        }

        /// <summary>
        /// The library of the routine that owns this sequence, or null.
        /// </summary>
        private ILibraryBase GetLibrary()
        {
            return Parent == null ? null : Parent.Parent as ILibraryBase;
        }

        private static bool ContainsSetup(ILibraryBase library, string setupName)
        {
            foreach (ISetup setup in library.Setups)
            {
                if (setup.LongName == setupName)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
