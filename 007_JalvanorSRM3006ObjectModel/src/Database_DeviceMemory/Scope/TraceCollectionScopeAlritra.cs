/*
 * Extends the generic trace collection for scope traces with two extra values. The maximum number
 * of values per trace starts at 0 and can only be set to 0 or more. The trigger state starts as NO
 * and can be set freely. Clone and Equals defer to the base collection first and then copy or
 * compare both values.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Scope.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Scope
{
    /// <summary>
    /// Scope traces with the maximum number of values and the trigger state.
    /// </summary>
    [Serializable]
    public class TraceCollectionScopeAlritra : TraceCollectionAlritra<ITraceScopeAlritra, ITraceScopeValueAlritra>, ITraceCollectionScopeAlritra
    {
        private int _maxNumberOfValues;
        private TriggerStateAlritra _triggerstate = TriggerStateAlritra.NO;

        public int MaxNumberOfValues
        {
            get { return _maxNumberOfValues; }
        }

        public bool TrySetMaxNumberOfValues(int maxNumberOfValues)
        {
            // Zero passes. A negative count fails and leaves the stored maximum unchanged.
            if (maxNumberOfValues < 0)
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_InvalidValue");
                return false;
            }
            _maxNumberOfValues = maxNumberOfValues;
            return true;
        }

        public TriggerStateAlritra Triggerstate
        {
            get { return _triggerstate; }
            // The setter takes any value, with no check and no error text.
            set { _triggerstate = value; }
        }

        protected override TraceCollectionAlritra<ITraceScopeAlritra, ITraceScopeValueAlritra> CreateNew()
        {
            // Fresh instance of this derived type, with a maximum of 0 values and trigger state
            // NO.
            return new TraceCollectionScopeAlritra();
        }

        public override object Clone()
        {
            TraceCollectionScopeAlritra clonedItem = (TraceCollectionScopeAlritra)base.Clone();
            clonedItem._maxNumberOfValues = _maxNumberOfValues;
            clonedItem._triggerstate = _triggerstate;
            return clonedItem;
        }

        public override bool Equals(object obj)
        {
            TraceCollectionScopeAlritra other = obj as TraceCollectionScopeAlritra;
            return other != null && base.Equals(obj) && other._maxNumberOfValues == _maxNumberOfValues &&
                   other._triggerstate == _triggerstate;
        }

        public override int GetHashCode()
        {
            // Collections that differ only in the two added fields share a hash code.
            return base.GetHashCode();
        }
    }
}
