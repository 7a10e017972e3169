/*
 * Marks a result as actual, calculated or manual, with explicit integer codes 0 to 2.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public enum DfResultFlag
  {
    ACTUAL=0,
    CALCULATED=1,
    MANUAL=2
  }
}
