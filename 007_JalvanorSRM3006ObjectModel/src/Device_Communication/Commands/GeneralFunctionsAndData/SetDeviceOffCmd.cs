/*
 * Adds no transmit text or reply check to the base Command.
 */
namespace Jalvanor.SRM3006.ObjectModel.Device_Communication.Commands.GeneralFunctionsAndData
{
    class SetDeviceOffCmd : Command
    {
        public SetDeviceOffCmd()
            :base()
        {
        }
    }
}
