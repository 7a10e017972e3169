/*
 * Describes a service by name, frequency limits Fmin to Fmax and RBW, and separately pairs a
 * service with a group index.
 */
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using System;

namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface IServiceInfo : IEquatable<IServiceInfo>
  {
    double Fmax { get; }

    double Fmin { get; }

    double Rbw { get; }

    string ServiceName { get; }
  }

  /// <summary>
  /// Ties a service to its group by index; ITraceCollectionParamsSafetyCon lists these in
  /// GroupOfServices.
  /// </summary>
  public interface IServiceInfoOfServiceWithinGroup
  {
    int GroupIndex { get; }

    IServiceInfo ServiceInfo { get; }
  }
}
