namespace Jalvanor.SRM3006.ObjectModel.Model
{
    using System;
    using System.Runtime.InteropServices;
    using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

    /// <summary>
    /// Collections of values for additional UMTS.
    /// </summary>
    [ComVisible(false)]
    [Serializable]
    public class ValuesUmtsAdditional : IValuesUmtsAdditional, IEquatable<IValuesUmtsAdditional>
    {
        #region Members

        protected readonly float _analogValue;

        protected readonly NoiseFlag _analogNoiseFlag;

        protected readonly float _totalValue;

        #endregion

        // Constructors
        #region Construction

        public ValuesUmtsAdditional()
        {
            // A default instance holds NaN and Unchecked to mark "no reading", not a measured
            // zero.
            this._analogValue = float.NaN;
            this._analogNoiseFlag = NoiseFlag.Unchecked;
            this._totalValue = float.NaN;
        }

        /// <summary>
        /// The parameter order (flag, analog, total) differs from the field order, so callers must
        /// pass the flag first.
        /// </summary>
        public ValuesUmtsAdditional(NoiseFlag aAnalogNoiseFlag, float aAnalogValue, float aTotalValue)
        {
            this._analogValue = aAnalogValue;
            this._analogNoiseFlag = aAnalogNoiseFlag;
            this._totalValue = aTotalValue;
        }
        #endregion

        // Interface Implementation
        #region IValuesUmtsAdditional

        public NoiseFlag AnalogNF
        {
            // These getters are the only way to read the values, and the fields are readonly, so
            // an instance never changes after construction.
            get
            {
                return this._analogNoiseFlag;
            }
        }

        public float AnalogValue
        {
            get
            {
                return this._analogValue;
            }
        }

        public float TotalValue
        {
            get
            {
                return this._totalValue;
            }
        }


        /// <summary>
        /// Returns a value indicating whether this trace value and other trace value are equal
        /// </summary>
        /// <remarks>If an exception occurs it is rethrown</remarks>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(IValuesUmtsAdditional other)
        {
            //---------------------------------------------------------------------
            // Prolog
            //---------------------------------------------------------------------

            // Check for null
            if (other == null)
            {
                // A null argument is never equal, so callers can pass an unchecked reference.
                return (false);
            }

            // Analog noiseflag is equal 
            if (other.AnalogNF != this._analogNoiseFlag)
            {
                return (false);
            }

            // Analog value is equal 
            if (other.AnalogValue != this._analogValue)
            {
                // This uses plain float comparison. A NaN value never matches, even NaN against
                // NaN, so two default instances compare unequal.
                return (false);
            }

            // Total value is equal 
            if (other.TotalValue != this._totalValue)
            {
                // All three values must match exactly. Values that differ only by rounding are not
                // equal.
                return (false);
            }

            //---------------------------------------------------------------------
            // OK
            //---------------------------------------------------------------------

            // values are equal
            return (true);
        }
        #endregion
    }
}
