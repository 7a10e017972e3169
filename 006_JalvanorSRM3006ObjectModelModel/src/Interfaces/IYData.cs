/*
 * Y axis range and reference value, comparable through IEquatable.
 */
using System;

namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface IYData : IEquatable<IYData>
  {
    float YRange { get; }

    float YRef { get; }
  }
}
