/*
 * Declares focus setting and a Save/Restore state notification enum.
 */
namespace Jalvanor.SRM3006.Database.Views.Interfaces
{
	public interface IManagedFocus
	{     
		void SetFocus(bool aFocus);
    }

    public enum ManagedStateNotification { Save, Restore }
}
