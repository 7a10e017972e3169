/*
 * Holds one service of a service table: a frequency band with a unit for each edge, a name, and an
 * RBW with its unit and set mode. The constructor stores its arguments without checks. After that
 * the values change only through the internal Set.. methods, which ServiceTableEntryCollection
 * calls once its own checks pass, and each of them raises OnItemChanged once.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryServiceTable.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Utilities.Constants;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitConverter.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryServiceTable
{
    /// <summary>
    /// One service of a service table. Its values are checked and changed by the table
    /// (ServiceTableEntryCollection); a change raises OnItemChanged.
    /// </summary>
    [Serializable]
    public class ServiceTableEntry : ItemBase, IServiceTableEntry
    {
        /// <summary>
        /// Values are kept in the unit they were given in, not converted to Hz. The table converts
        /// them with SrmUnitConverter when it checks them, so 9 with kHz and 9000 with Hz describe
        /// the same edge.
        /// </summary>
        private double _frequencyLow;
        private ICombinedSIUnit _unitFrequencyLow;
        private double _frequencyHigh;
        private ICombinedSIUnit _unitFrequencyHigh;
        private string _serviceName;
        private double _serviceRbw;
        private ICombinedSIUnit _unitRbw;
        private RbwSetMode _rbwSetMode;

        /// <summary>
        /// The parameters come as RBW, RBW unit, name, mode, an order unlike that of the
        /// properties; AddNew passes 1 MHz and "New Service" in these places.
        /// </summary>
        public ServiceTableEntry(double frequencyLow, ICombinedSIUnit unitFrequencyLow, double frequencyHigh, ICombinedSIUnit unitFrequencyHigh,
            double serviceRbw, ICombinedSIUnit unitRbw, string serviceName, RbwSetMode rbwSetMode)
        {
            _frequencyLow = frequencyLow;
            _unitFrequencyLow = unitFrequencyLow;
            _frequencyHigh = frequencyHigh;
            _unitFrequencyHigh = unitFrequencyHigh;
            _serviceRbw = serviceRbw;
            _unitRbw = unitRbw;
            _serviceName = serviceName;
            _rbwSetMode = rbwSetMode;
        }

        public double FrequencyLow
        {
            get { return _frequencyLow; }
        }

        public ICombinedSIUnit UnitFrequencyLow
        {
            get { return _unitFrequencyLow; }
        }

        public double FrequencyHigh
        {
            get { return _frequencyHigh; }
        }

        public ICombinedSIUnit UnitFrequencyHigh
        {
            get { return _unitFrequencyHigh; }
        }

        public string ServiceName
        {
            get { return _serviceName; }
        }

        public double ServiceRBW
        {
            get { return _serviceRbw; }
        }

        public ICombinedSIUnit UnitRBW
        {
            get { return _unitRbw; }
        }

        public RbwSetMode RbwSetMode
        {
            get { return _rbwSetMode; }
        }

        internal void SetFrequencyRange(double frequencyLow, ICombinedSIUnit unitFrequencyLow, double frequencyHigh, ICombinedSIUnit unitFrequencyHigh)
        {
            // All four values are set before the event, so a handler reading the entry sees the
            // new band whole rather than one edge changed.
            _frequencyLow = frequencyLow;
            _unitFrequencyLow = unitFrequencyLow;
            _frequencyHigh = frequencyHigh;
            _unitFrequencyHigh = unitFrequencyHigh;
            NotifyItemChanged(this, new ItemEventArgs(this));
        }

        internal void SetRbw(double serviceRbw, ICombinedSIUnit unitRbw, RbwSetMode rbwSetMode)
        {
            _serviceRbw = serviceRbw;
            _unitRbw = unitRbw;
            // The set mode is stored as given; the table checks only the RBW value and its unit.
            _rbwSetMode = rbwSetMode;
            NotifyItemChanged(this, new ItemEventArgs(this));
        }

        internal void SetServiceName(string serviceName)
        {
            _serviceName = serviceName;
            NotifyItemChanged(this, new ItemEventArgs(this));
        }
    }
}
