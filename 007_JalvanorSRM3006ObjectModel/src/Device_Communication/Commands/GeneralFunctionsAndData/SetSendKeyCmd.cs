/*
 * Command whose constructor takes an SRMKeys key but neither stores it nor sets request text.
 */
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryServiceTable.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Device_Communication.Commands.GeneralFunctionsAndData
{
    internal class SetSendKeyCmd : Command
    {
        public SetSendKeyCmd(SRMKeys key)
        {

        }
    }
}
