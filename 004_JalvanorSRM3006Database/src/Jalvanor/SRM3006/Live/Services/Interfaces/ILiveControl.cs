using Jalvanor.SRM3006.ObjectModel.Device_Communication.Interfaces;

namespace Jalvanor.SRM3006.Live.Services.Interfaces
{
    /// <summary>
    /// Object that handles keyboard/Knob-click/Cursor/Rec/select Filebrowser entries
    /// Also handles all color elements
    /// Receives a Command(string) and launches it - if there is a subscription, also the output of the execution will be launched
    /// </summary>
    internal interface ILiveControl
    {
        /// <summary>
        /// The keyboard and the knob each have their own lookup. The same key value can therefore
        /// map to different command lists depending on which input produced it.
        /// </summary>
        ICommandList getCommandList(string keyvalue);

        ICommandList getCommandListKnob(string keyvalue);
    }
}
