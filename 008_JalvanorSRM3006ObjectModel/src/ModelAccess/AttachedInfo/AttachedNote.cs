using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelExtensions.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.AttachedInfo
{
    /// <summary>
    /// Provides an access model for the AttachedNote data model.
    /// </summary>
    public class AttachedNote : IAttachedNote
    {
        /// <summary>
        /// Attached Note data model instance
        /// </summary>
        private IAttachedNoteModel _attachedNoteModel;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aAttachedNoteModel">Model for AttachedNote record</param>
        public AttachedNote(IAttachedNoteModel aAttachedNoteModel)
        {
            _attachedNoteModel = aAttachedNoteModel;
        }

        public event ModelChangeHandler Changed;

        /// <summary>
        /// Sets new values for attached note. If values are
        /// changed then the "Changed" event is raised.
        /// </summary>
        /// <param name="aNoteText">New note text</param>
        public void SetValues( string aNoteText)
        {
            // The model is updated and Changed is raised only when the text really differs, so
            // setting the same text twice fires no event.
            if (_attachedNoteModel.NoteText != aNoteText )
            {
                _attachedNoteModel.SetValues(aNoteText);
                if (Changed != null)
                {
                    // The handler receives the property name so listeners can tell which value
                    // changed.
                    Changed("NoteText");
                }
            }
        }

        /// <summary>
        /// Gets the note text
        /// </summary>
        public string NoteText
        { 
            get 
            {
                return _attachedNoteModel.NoteText;
            }
        }
    }
}
