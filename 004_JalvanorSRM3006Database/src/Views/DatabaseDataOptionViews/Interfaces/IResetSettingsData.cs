/*
 * Supplies the caption and title text for a reset-settings control.
 */
namespace Jalvanor.SRM3006.Database.Views.DatabaseDataOptionViews.Interfaces
{
    public interface IResetSettingsData
    {
        string ResetSettingsButton { get; }

        string ResetSettingsTitle { get; }
    }
}
