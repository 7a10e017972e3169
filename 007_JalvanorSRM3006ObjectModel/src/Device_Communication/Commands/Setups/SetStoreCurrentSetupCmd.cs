/*
 * Command built from a setup that it passes to the base constructor, with nothing added.
 */
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategorySetup.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Device_Communication.Commands.Setups
{
    internal class SetStoreCurrentSetupCmd : Command
    {
        public SetStoreCurrentSetupCmd(ISetup setup) : base(setup) { }
    }
}
