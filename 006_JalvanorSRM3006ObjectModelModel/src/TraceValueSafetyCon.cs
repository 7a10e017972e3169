namespace Jalvanor.SRM3006.ObjectModel.Model
{
    using System;
    using System.Runtime.InteropServices;
    using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

    /// <summary>
    /// Value representation of a trace point;safety condensed specific level value.
    /// </summary>
    [ComVisible(false)]
    [Serializable]
    public class TraceValueSafetyCon : TraceValueWithNf, ITraceValueSafetyCon, IEquatable<ITraceValueBase<float>>
    {
        #region Members

        /// <summary>
        /// Readonly, so the group a value belongs to is fixed once the value is created.
        /// </summary>
        protected readonly string _groupName;

        #endregion

        #region Construction

        public TraceValueSafetyCon()
            : base(float.NaN, NoiseFlag.Unchecked)
        {
            // A default value is tagged "NoGroup", so it never collides with a real group name or
            // with the "Others" entry.
            this._groupName = "NoGroup";
        }

        public TraceValueSafetyCon(float aTraceValue, NoiseFlag aNoiseFlag, string aGroupName)
            : base(aTraceValue, aNoiseFlag)
        {
            // The group name is stored as given and may be null. Two null names still compare
            // equal.
            this._groupName = aGroupName;
        }

        #endregion

        // Interface implementation
        #region ITraceValueSafetyCon

        public string GroupName
        {
            get
            {
                return this._groupName;
            }
        }

        /// <summary>
        /// Creates a clone of this value.
        /// </summary>
        /// <returns>A clone of trace value</returns>
        protected override ITraceValueBase<float> CreateClone()
        {
            // The clone must carry the group name too. Without it, a copy would lose its group and
            // no longer compare equal to its source.
            return new TraceValueSafetyCon(this._traceValue, this._noiseFlag, this._groupName);
        }

        /// <summary>
        /// Returns a value indicating whether this trace value and another trace value are equal
        /// </summary>
        /// <remarks>If an exception occurs it is rethrown</remarks>
        /// <param name="other"></param>
        /// <returns></returns>
        public override bool Equals(ITraceValueBase<float> other)
        {
            //---------------------------------------------------------------------
            // Prolog
            //---------------------------------------------------------------------
            if (other == null)
            {
                // A null argument is never equal.
                return (false);
            }

            // base equal
            if (!base.Equals(other))
            {
                // The value and noise flag are checked first by the base class, and only then is
                // the group name compared.
                return (false);
            }

            // Group names are equal
            ITraceValueSafetyCon otherTrace = other as ITraceValueSafetyCon;
            // The group name comparison is ordinal and case-sensitive.
            if (otherTrace.GroupName != this.GroupName)
            {
                return (false);
            }

            //---------------------------------------------------------------------
            // OK
            //---------------------------------------------------------------------
            return (true);
        }
        #endregion
    }
}
