using System;
using System.Collections.Generic;
using System.IO;

namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  /// <summary>
  /// Manages the optional measurement comment added to your measurement data frame.
  /// </summary>
  public interface IComments : IEquatable<IComments>, IEqualityComparer<IComments>
  {
    //
    // Zusammenfassung:
    //     Gets the optional measurement comment that is added to your measurement dataset.
    //
    // Wert:
    //     The measurement comment added to your measurement data frame.
    string Comment { get; }
    //
    // Zusammenfassung:
    //     Gets the measurement comment that can be added in a measurement session
    //
    // Wert:
    //     A Stream of the measurement comment.
    Stream VoiceComment { get; }

    /// <summary>
    /// Returns an independent IComments so the caller can change it without touching this one.
    /// </summary>
    IComments copy();
  }
}
