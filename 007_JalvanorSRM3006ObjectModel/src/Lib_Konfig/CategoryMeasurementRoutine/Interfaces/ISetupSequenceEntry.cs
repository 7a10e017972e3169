using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryMeasurementRoutine.Interfaces
{
    /// <summary>
    /// One step of a measurement routine: the setup it measures with, when it stores (with the
    /// measuring time in seconds or the number of runs), whether the routine then goes on by
    /// itself, and a text shown at the device. Changed through the Try.. methods of its sequence.
    /// </summary>
    public interface ISetupSequenceEntry : IItemBase
    {
        string SetupName { get; }

        AutoNextSteps AutoNextStep { get; }

        StoringConditions StoringCondition { get; }

        long MeasureTime { get; }

        long NumberOfRuns { get; }

        string Text { get; }
    }
}
