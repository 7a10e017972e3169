/*
 * Exposes the database info note as globalized properties, each carrying a display-name
 * identifier, for views reading IDatabaseInfoNoteData.
 */
using Jalvanor.SRM3006.ObjectModel.ModelExtensions.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Services.Interfaces;
using Jalvanor.SRM3006.Database.Views.DatabaseInfoView.Interfaces;
using SRMUserControls;

namespace Jalvanor.SRM3006.Database.Views.DatabaseInfoView
{
    public class DatabaseInfoNoteData : GlobalizedObject, IDatabaseInfoNoteData
    {
        private IObjectModelService _objectModelInstance;

        public DatabaseInfoNoteData(IObjectModelService aObjectModelInstance)
        {
            _objectModelInstance = aObjectModelInstance;
        }

        [GlobalizedProperty(DisplayName = "ID_InfoNote")]
        public string InfoPanelStrings
        {
            // Always empty; only this property's attribute display name carries content.
            get { return string.Empty; }
        }

        [GlobalizedProperty(DisplayName = "ID_InfoNoteText")]
        public string NoteText
        {

            // AttachedInfo and Note are used without null checks, so both must be set before this
            // is read.
            get 
            {
                // Read fresh on every get.
                return _objectModelInstance.AttachedInfo.Note.NoteText; 
            }
        }
    }
}
