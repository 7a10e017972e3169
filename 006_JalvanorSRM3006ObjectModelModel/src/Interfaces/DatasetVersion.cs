/*
 * Holds the dataset version as three constant parts, 1, 1 and 0, read as Index, SubIndex and
 * SubSubIndex.
 */
using System;

namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  [Serializable]
  public static class DatasetVersion
  {
    public const int Index = 1;
    public const int SubIndex = 1;
    public const int SubSubIndex = 0;
  }
}
