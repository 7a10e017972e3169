/*
 * One step of a measurement routine, with public getters only. Its internal setters are called by
 * SetupSequenceEntryCollection once that class has checked the values. Each setter raises
 * OnItemChanged with the step itself as sender and argument.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryMeasurementRoutine.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryMeasurementRoutine
{
    /// <summary>
    /// One step of a measurement routine. Its values are checked and changed by the sequence
    /// (SetupSequenceEntryCollection); a change raises OnItemChanged.
    /// </summary>
    [Serializable]
    public class SetupSequenceEntry : ItemBase, ISetupSequenceEntry
    {
        private string _setupName;
        private AutoNextSteps _autoNextStep;
        private StoringConditions _storingCondition;
        /// <summary>
        /// In seconds. For RunTime the collection allows 1 to 359999, that is 99*3600 + 59*60 + 59.
        /// </summary>
        private long _measureTime;
        private long _numberOfRuns;
        private string _text;

        /// <summary>
        /// Takes the values as given, without checks; AddNew passes NoOfRuns with 1 run, 0 s
        /// measuring time and empty text.
        /// </summary>
        public SetupSequenceEntry(string setupName, AutoNextSteps autoNextStep, StoringConditions storingCondition, long measureTime, long numberOfRuns, string text)
        {
            _setupName = setupName;
            _autoNextStep = autoNextStep;
            _storingCondition = storingCondition;
            _measureTime = measureTime;
            _numberOfRuns = numberOfRuns;
            _text = text;
        }

        public string SetupName
        {
            get { return _setupName; }
        }

        public AutoNextSteps AutoNextStep
        {
            get { return _autoNextStep; }
        }

        public StoringConditions StoringCondition
        {
            get { return _storingCondition; }
        }

        public long MeasureTime
        {
            get { return _measureTime; }
        }

        public long NumberOfRuns
        {
            get { return _numberOfRuns; }
        }

        public string Text
        {
            get { return _text; }
        }

        internal void SetSetupName(string setupName)
        {
            // Raises OnItemChanged even when the name is unchanged; the library check happens in
            // the collection before this call.
            _setupName = setupName;
            NotifyItemChanged(this, new ItemEventArgs(this));
        }

        internal void SetAutoNextStep(AutoNextSteps autoNextStep)
        {
            _autoNextStep = autoNextStep;
            NotifyItemChanged(this, new ItemEventArgs(this));
        }

        internal void SetStoringCondition(StoringConditions storingCondition, long measureTime, long numberOfRuns)
        {
            // Condition, time and run count are set together, so one event reports a consistent
            // combination.
            _storingCondition = storingCondition;
            _measureTime = measureTime;
            _numberOfRuns = numberOfRuns;
            NotifyItemChanged(this, new ItemEventArgs(this));
        }

        internal void SetText(string text)
        {
            // The 35-character limit is checked by the collection, not here.
            _text = text;
            NotifyItemChanged(this, new ItemEventArgs(this));
        }
    }
}
