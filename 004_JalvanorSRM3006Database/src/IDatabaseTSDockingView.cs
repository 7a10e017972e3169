/*
 * Exposes the view's DatabaseTSDockingManager through a read-only Workspace property.
 */
using Jalvanor.SRM3006.Database.Views.DatabaseWorkspace.DatabaseView;

namespace Jalvanor.SRM3006.Database
{
    public interface IDatabaseTSDockingView
    {
        DatabaseTSDockingManager Workspace { get; }
    }
}
