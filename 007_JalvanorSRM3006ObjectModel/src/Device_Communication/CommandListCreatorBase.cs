using Alritra.Logging;

namespace Jalvanor.SRM3006.ObjectModel.Device_Communication
{
    /// <summary>
    /// Base of the classes that put together the command lists for one task.
    /// </summary>
    public abstract class CommandListCreatorBase
    {
        /// <summary>
        /// Writes to the log that the list for the device info is being built, and by whom.
        /// </summary>
        protected void WriteBuildInfoRequestInfo(object sender)
        {
            Logger.WriteGeneral("Building Request to get device information using " + sender.GetType());
        }
    }
}
