namespace Jalvanor.SRM3006.ObjectModel.Model
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
    using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Safety.Interfaces;
    using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Safety_Condensd;
    using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

    /// <summary>
    /// Collections of a safety condensed measurement traces.
    /// </summary>
    [ComVisible(false)]
    [Serializable]
    public class TraceCollectionSafetyCon : TraceCollection<ITraceSafety_ConAlritra, ITraceSafety_ConValueAlritra>, ITraceCollectionSafetyCon
    {
        #region Members

        /// <summary>
        /// True when gaps are not ignored. In that case the "others" value is valid and collects
        /// services never selected in any group.
        /// </summary>
        private bool _isOthersValueValid;

        /// <summary>
        /// Index to group name map reflecting the internal order of index of grouped trace to group name.
        /// The i-th element of _groupNameToIndexMap contains the group name index that belongs to trace index i+1
        /// </summary>
        protected readonly IList<string> _groupNameToIndexMap;

        /// <summary>
        /// One "Others" value is stored per available trace, in the same order as the traces were
        /// added.
        /// </summary>
        private IList<ITraceValueSafetyCon> _othersValuesSticky;

        #endregion

        #region Construction

        /// <summary>
        /// Constructor for trace collection safety condensed.
        /// </summary>
        /// <param name="aTraceCollectionParamsSafetyCon">Object holding the trace collection meta data for safety condensed.</param>
        /// <param name="aIsOthersValueValid">True: others value is valid, never seleceted grouped services are collected.</param>
        /// <param name="aGroupNameList">The list of group names inside group/service alignement.</param>
        public TraceCollectionSafetyCon(
          ITraceCollectionParamsSafetyCon aTraceCollectionParamsSafetyCon,
          bool aIsOthersValueValid,
          IList<string> aGroupNameList)
          : base(aTraceCollectionParamsSafetyCon)
        {
            // aGroupNameList is kept by reference, not copied. Its order defines the one-based
            // group indexes, so element 0 is group 1.
            this._isOthersValueValid = aIsOthersValueValid;
            this._groupNameToIndexMap = aGroupNameList;
            this._othersValuesSticky = new List<ITraceValueSafetyCon>();
        }

        /// <summary>
        /// Constructor for trace collection safety condensed via apllying ITraceCollectionSafetyConAlritra.
        /// </summary>
        /// <param name="aTraceCollectionSafety_ConAlritra">Object holding the trace collection safety condensed.</param>
        /// <param name="aSubMeasurementSafety_ConAlritra">Object holding the submeasuremet safety condensed.</param>
        public TraceCollectionSafetyCon(
          ITraceCollectionSafety_ConAlritra aTraceCollectionSafety_ConAlritra,
          ISubMeasurementSafety_ConAlritra aSubMeasurementSafety_ConAlritra)
          : base(new TraceCollectionParamsSafetyCon(
            GetGroupOfServices(aSubMeasurementSafety_ConAlritra),
            aTraceCollectionSafety_ConAlritra.NumberSpatialAverages,
            aTraceCollectionSafety_ConAlritra.AverageProgress,
            aTraceCollectionSafety_ConAlritra.SweepCounter,
            aTraceCollectionSafety_ConAlritra.SweepTime))
        {
            ITraceSafetyCon trace = null;
            this._groupNameToIndexMap = new List<string>();

            // Setup Safety Condensed
            try
            {
                // The flag is the inverse of IgnoringGaps. Ignoring gaps means the "others" value
                // is not valid.
                this._isOthersValueValid = !aSubMeasurementSafety_ConAlritra.IgnoringGaps;

                // SafetyCon with grouped servies
                this._othersValuesSticky = new List<ITraceValueSafetyCon>();
                // The traces are visited in TraceTypes enum order, which is the order they are
                // added in.
                foreach (TraceTypes traceType in Enum.GetValues(typeof(TraceTypes)))
                {
                    if (this.IsTraceAvailable(traceType, aTraceCollectionSafety_ConAlritra))
                    {
                        // Trace
                        ITraceSafety_ConAlritra traceSafety_ConAlritra = aTraceCollectionSafety_ConAlritra.GetTrace(TraceTypeConvert.GetTraceTypeAlritra(traceType));
                        // Each trace gets the same validity flag, so every trace treats the
                        // "others" value the same way.
                        trace = new TraceSafetyCon(traceSafety_ConAlritra, this._isOthersValueValid);
                        this.Add(trace);

                        // Save the Othervalues activly to ensure that they are written ! (isOthersValueValid may fail)
                        var othersValueAlritra = new TraceValueSafetyCon(
                                            traceSafety_ConAlritra.OthersValue,
                                            NoiseFlagConvert.GetNoiseFlag(traceSafety_ConAlritra.OthersNoiseFlag),
                                            "Others");
                        // The "others" value is recorded for every trace, whatever
                        // IsOthersValueValid says, so it is still available when the flag is
                        // false.
                        this._othersValuesSticky.Add(othersValueAlritra);
                    }
                }

                // Create GroupNameToIndexMap
                this._groupNameToIndexMap = new List<string>();
                // Group names come from the values of the last trace added. Their order becomes
                // the index map, so position 0 maps to group 1.
                foreach (ITraceValueSafetyCon traceValue in trace)
                {
                    this._groupNameToIndexMap.Add(traceValue.GroupName);
                }
            }
            catch (ArgumentOutOfRangeException e1)
            {
                // Failures are swallowed here, so construction still succeeds but may leave
                // members partly initialised.
                string s = e1.Message;
            }
            catch (Exception e)
            {
                string s = e.Message;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Gets the one based index of a group.
        /// </summary>
        /// <param name="aGroupName"></param>
        /// <returns>Index of group.</returns>
        public int getGroupIndex(string aGroupName)
        {
            // IndexOf returns -1 for an unknown or null name, so this method returns 0 for a group
            // that is not in the map.
            int groupIndexZeroBased = this._groupNameToIndexMap.IndexOf(aGroupName);
            return groupIndexZeroBased + 1;
        }

        /// <summary>
        /// Gets the group name belonging to a one based group index.
        /// </summary>
        /// <param name="aGroupIndex"></param>
        /// <returns>Group name from index.</returns>
        public string getGroupName(int aGroupIndex)
        {
            // aGroupIndex is one-based. Passing 0 or a value above the map's count throws
            // ArgumentOutOfRangeException.
            return this._groupNameToIndexMap[aGroupIndex - 1];
        }

        /// <summary>
        /// Gets the safety condensed trace of a trace type.
        /// </summary>
        /// <param name="aTraceType"></param>
        /// <returns>Trace safety condensed from trace type.</returns>
        public new ITraceSafetyCon GetTrace(TraceTypes aTraceType)
        {
            return (ITraceSafetyCon)base.GetTrace(aTraceType);
        }

        /// <summary>
        /// Gets the services of a group given by name.
        /// </summary>
        /// <param name="aGroupName"></param>
        /// <returns>List of services from group name.</returns>
        public IList<IServiceInfoOfServiceWithinGroup> getServices(string aGroupName)
        {
            // An unknown name gives index 0, which only matches services whose GroupIndex is 0.
            int groupIndex = this.getGroupIndex(aGroupName);

            return this.getServices(groupIndex);
        }

        /// <summary>
        /// Gets the services of a group given by index.
        /// </summary>
        /// <param name="aGroupIndex"></param>
        /// <returns>list of services within from group index.</returns>
        public IList<IServiceInfoOfServiceWithinGroup> getServices(int aGroupIndex)
        {
            // These are all services across all groups, taken from the collection parameters.
            IList<IServiceInfoOfServiceWithinGroup> allServices = this.TraceCollectionParamsSafetyCon.GroupOfServices;

            IList<IServiceInfoOfServiceWithinGroup> serviceWithGroupIndex = new List<IServiceInfoOfServiceWithinGroup>();
            // This is a linear filter that keeps the source order. If no service matches, it
            // returns an empty list, never null.
            foreach (IServiceInfoOfServiceWithinGroup serviceWithIndex in allServices)
            {
                if (aGroupIndex == serviceWithIndex.GroupIndex)
                {
                    serviceWithGroupIndex.Add(serviceWithIndex);
                }
            }

            return serviceWithGroupIndex;
        }
        #endregion

        // Interface Implementation
        #region ITraceCollectionSafetyCon

        public bool IsOthersValueValid
        {
            get
            {
                return this._isOthersValueValid;
            }
        }

        #region OthersValues
        /// <summary>
        /// The setter replaces the list reference itself. The caller then owns it, and it is not
        /// copied.
        /// </summary>
        public IList<ITraceValueSafetyCon> OthersValuesSticky
        {
            get
            {
                return this._othersValuesSticky;
            }
            set
            {
                this._othersValuesSticky = value;
            }
        }
        #endregion

        public ITraceCollectionParamsSafetyCon TraceCollectionParamsSafetyCon
        {
            get
            {
                // This cast holds because both constructors pass safety condensed collection
                // parameters to the base class.
                return (ITraceCollectionParamsSafetyCon)this._traceCollectionParams;
            }
        }

        private static IList<IServiceInfoOfServiceWithinGroup> GetGroupOfServices(ISubMeasurementSafety_ConAlritra aSubMeasurementSafety_Con)
        {
            var commonValueList = new List<IServiceInfoOfServiceWithinGroup>();

            // Handle all group of serveceInofs
            IServiceInfoOfServiceWithinGroup serviceInfoOfServiceWithinGroup;
            // There is one entry per common value, in source order. The group index is carried
            // over unchanged, so it must match the one-based index used by getServices.
            foreach (ITraceCommonSafety_ConValueAlritra commonValueAlritra in aSubMeasurementSafety_Con.CommonValues)
            {
                serviceInfoOfServiceWithinGroup = new ServiceInfoOfServiceWithinGroup(commonValueAlritra.GroupIndex, new ServiceInfo(commonValueAlritra.ServiceName, commonValueAlritra.Fmin, commonValueAlritra.Fmax, commonValueAlritra.Rbw));
                commonValueList.Add(serviceInfoOfServiceWithinGroup);
            }

            return commonValueList;
        }
        #endregion
    }
}
