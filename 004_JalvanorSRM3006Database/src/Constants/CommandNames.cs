/*
 * Subclasses the infrastructure command-name constants under this namespace, adding no members of
 * its own.
 */
using Jalvanor.SRM3006.Infrastructure.Interface.Constants;

namespace Jalvanor.SRM3006.Database.Constants
{
    public class CommandNames : Infrastructure.Interface.Constants.CommandNames
    {
        #region Constructors
        public CommandNames() { }
        #endregion
    }
}
