using System;

namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  /// <summary>
  /// Two instances compare through IEquatable, so implementations decide which of the three values
  /// count for equality.
  /// </summary>
  public interface IAveragingMethod : IEquatable<IAveragingMethod>
  {
    //
    // Zusammenfassung:
    //     Gets the averaging method
    AvgMethod AvgMethod { get; }
    //
    // Zusammenfassung:
    //     Gets the time averaging
    int TimeAvg { get; }
    //
    // Zusammenfassung:
    //     Gets the number of samples for the averages
    int NoOfSamplesForAverage { get; }
  }
}
