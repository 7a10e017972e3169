/*
 * Noise suppression on/off state and its ratio, comparable through IEquatable.
 */
using System;

namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface INoiseSuppression : IEquatable<INoiseSuppression>
  {
    bool NoiseSuppressionOn { get; }
    int NoiseSuppressionRatio { get; }
  }
}
