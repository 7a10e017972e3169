/*
 * Three-part version number, the same shape as the DatasetVersion constants.
 */
using System;

namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface IVersionId : IEquatable<IVersionId>
  {
       int Index { get; }

       int SubIndex { get; }

       int SubSubIndex { get; }
   }
}
