/*
 * Command with an empty constructor that sets no request text and overrides no reply check, so the
 * base Command governs everything.
 */
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryServiceTable.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Device_Communication.Commands.SystemAndDeviceSettings
{
    internal class GetRemoteInterfaceCmd : Command
    {
        public GetRemoteInterfaceCmd()
        {

        }
    }
}
