namespace Jalvanor.SRM3006.ObjectModel.Model
{
    using System;
    using System.Runtime.InteropServices;
    using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

    /// <summary>
    /// Collections of definition of safety measurement service info.
    /// </summary>
    [ComVisible(false)]
    [Serializable]
    public class ServiceInfo : IServiceInfo, IEquatable<IServiceInfo>
    {
        #region Members

        /// <summary>
        /// All four fields are readonly, so a service definition never changes after construction
        /// and can be shared between groups.
        /// </summary>
        protected readonly string _serviceName;

        protected readonly double _fmin;

        protected readonly double _fmax;

        protected readonly double _rbw;

        #endregion

        // Constructors
        #region Construction

        /// <summary>
        /// Set definitions of safety measurement service info.
        /// </summary>
        /// <param name="aServiceName">Service name.</param>
        /// <param name="aFmin">Measurement start frequency.</param>
        /// <param name="aFmax">Measurement stop frequency.</param>
        /// <param name="aRbw">Measurement Resolution bandwidth.</param>
        public ServiceInfo(string aServiceName, double aFmin, double aFmax, double aRbw)
        {
            // The values are stored as given. Nothing checks that aFmin is at most aFmax, that
            // aRbw is positive, or that the name is non-null.
            this._serviceName = aServiceName;
            this._fmin = aFmin;
            this._fmax = aFmax;
            this._rbw = aRbw;
        }
        #endregion

        // Interface Implementation
        #region IServiceInfo

        public double Fmax
        {
            // The getters only expose the stored values. There is no setter, so equality results
            // stay stable for the object's lifetime.
            get
            {
                return this._fmax;
            }
        }

        public double Fmin
        {
            get
            {
                return this._fmin;
            }
        }

        public double Rbw
        {
            get
            {
                return this._rbw;
            }
        }

        public string ServiceName
        {
            get
            {
                return this._serviceName;
            }
        }

        /// <summary>
        /// Returns a value indicating whether this object and other object are equal
        /// </summary>
        /// <remarks>If an exception occurs it is rethrown</remarks>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(IServiceInfo other)
        {
            //--------------------------------------
            // Prolog
            //--------------------------------------

            // Check for null
            if (other == null)
            {
                // A null argument is never equal, so callers can pass an unchecked reference.
                return (false);
            }

            // ServiceInfo values are equal 
            if (other.Fmax != this.Fmax)
            {
                // Frequencies and bandwidth are compared as exact doubles. A NaN in any of them
                // makes the whole comparison false.
                return (false);
            }

            // ServiceInfo values are equal 
            if (other.Fmin != this.Fmin)
            {
                return (false);
            }

            // ServiceInfo values are equal 
            if (other.Rbw != this.Rbw)
            {
                return (false);
            }

            // ServiceInfo values are equal 
            if (other.ServiceName != this.ServiceName)
            {
                // Names are compared with ordinal string equality, so the check is case-sensitive.
                // Two null names count as equal.
                return (false);
            }

            //--------------------------------------
            // OK
            //--------------------------------------

            // items are equal
            return (true);
        }
        #endregion
    }
}
