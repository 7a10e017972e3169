using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryMeasurementRoutine.Interfaces
{
    /// <summary>
    /// Steps of a measurement routine, in the order they are measured. The Try.. methods refuse
    /// values the device cannot take and leave the reason in GetLastError.
    /// </summary>
    public interface ISetupSequenceEntryCollection : IItemBaseCollection<ISetupSequenceEntry>
    {
        ISetupSequenceEntry AddNew();

        bool TryChangeAutoNextStep(ISetupSequenceEntry entry, AutoNextSteps autoNextStep);

        bool TryChangeSetupName(ISetupSequenceEntry entry, string setupName);

        bool TryChangeStoringCondition(ISetupSequenceEntry entry, StoringConditions storingCondition, long measureTime, long numberOfRuns);

        bool ForceChangeStoringCondition(ISetupSequenceEntry entry, StoringConditions storingCondition, long measureTime, long numberOfRuns);

        bool TryChangeText(ISetupSequenceEntry entry, string text);

        void MoveUp(ISetupSequenceEntry entry);

        void MoveDown(ISetupSequenceEntry entry);

        void RemoveEntries(List<IItemBase> entries);
    }
}
