/*
 * Command with no request text or reply check beyond the base Command.
 */
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Device_Communication.Commands.GeneralFunctionsAndData
{
    internal class GetSystemErrorCmd : Command
    {
        public GetSystemErrorCmd() { }
    }
}
