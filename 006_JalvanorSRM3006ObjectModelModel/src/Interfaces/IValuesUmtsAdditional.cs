namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  using System;

  public interface IValuesUmtsAdditional : IEquatable<IValuesUmtsAdditional>
  {
    float AnalogValue { get; }

    NoiseFlag AnalogNF { get; }

    /// <summary>
    /// Includes digital and analog value as linear sum.
    /// </summary>
    float TotalValue { get; }

  }
}
