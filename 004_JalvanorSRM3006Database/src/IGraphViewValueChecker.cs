/*
 * Checks a changed Y value for a row against view settings, returning a boolean result and a
 * message through an out parameter.
 */
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.Database
{
    public interface IGraphViewValueChecker
    {
        bool CheckYValues(int rowIndex, ViewOptionsSettings settings, double changedValue, out string message);
    }
}
