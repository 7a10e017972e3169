/*
 * Identifies a dataset by index and sub-index, usable both as an equatable value and as an
 * equality comparer; the ToString redeclaration is met by any override of object.ToString.
 */
using System;
using System.Collections.Generic;

namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface IDatasetId : IEquatable<IDatasetId>, IEqualityComparer<IDatasetId>
  {
    int Index { get; }

    int SubIndex { get; }

    string ToString();
  }
}
