/*
 * Trigger settings, namely mode, level, delay and edge, plus the trigger date, time span and time
 * resolution of the capture.
 */
using System;

namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface ITriggerData
  {
    TriggerMode Triggermode { get; }

    float TriggerLevel { get; }

    float TriggerDelay { get; }

    TriggerEdge TriggerEdge { get; }

    DateTime TriggerDate { get; }

    double TimeSpan { get; }

    double TimeResolution { get; }
  }
}
