namespace Jalvanor.SRM3006.Infrastructure.Interface.Constants
{
    /// <summary>
    /// Names of the event topics. The modules derive their own topic names from it.
    /// </summary>
    public class EventTopicNames
    {
    }
}
