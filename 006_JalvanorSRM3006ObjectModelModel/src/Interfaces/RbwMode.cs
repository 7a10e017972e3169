/*
 * RBW selection mode, manual, individual or automatic, where Manual is 0 and the default.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public enum RbwMode
  {
    Manual,
    Individual,
    Auto
  }
}
