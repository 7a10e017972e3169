/*
 * Offers two read-only strings for the reset settings panel. Both always return empty, so the only
 * content they carry is their GlobalizedProperty display IDs for the title and the button.
 */
namespace Jalvanor.SRM3006.Database.Views.DatabaseDataOptionViews.OptionAccess
{
	#region using
	using Jalvanor.SRM3006.Database.Views.DatabaseDataOptionViews.Interfaces;
	using SRMUserControls;
	#endregion using

	public class ResetSettingsData : GlobalizedObject, IResetSettingsData
	{
		#region Public Members
		[GlobalizedProperty(DisplayName = "ID_DefaultPanelTitle")]
		public string ResetSettingsTitle
		{
			get
			{
				return string.Empty;
			}
		}

		[GlobalizedProperty(DisplayName = "ID_ButtonResetSettings")]
		public string ResetSettingsButton
		{
			get
			{
				return string.Empty;
			}
		}
		#endregion Public Members

	}
}
