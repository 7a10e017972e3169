using System;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    /// <summary>
    /// A service of a condensed safety evaluation together with the index of its group.
    /// </summary>
    [Serializable]
    public class ServiceInfoOfServiceWithinGroup : IServiceInfoOfServiceWithinGroup
    {
        private readonly int _groupIndex;
        private readonly IServiceInfo _serviceInfo;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aGroupIndex">index of the group (from 1)</param>
        /// <param name="aServiceInfo">the service</param>
        public ServiceInfoOfServiceWithinGroup(int aGroupIndex, IServiceInfo aServiceInfo)
        {
            _groupIndex = aGroupIndex;
            _serviceInfo = aServiceInfo;
        }

        /// <summary>
        /// Index of the group (from 1)
        /// </summary>
        public int GroupIndex
        {
            get { return _groupIndex; }
        }

        /// <summary>
        /// The service
        /// </summary>
        public IServiceInfo ServiceInfo
        {
            get { return _serviceInfo; }
        }
    }
}
