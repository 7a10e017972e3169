namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  using System;

  public interface IValuesLteAdditional : IEquatable<IValuesLteAdditional>
  {
    float AnalogValue { get; }
    NoiseFlag AnalogNF { get; }
    /// <summary>
    /// Includes digital and analog value as linear sum.
    /// </summary>
    float TotalValue { get; }

  }
}
