/*
 * Holds one note text. The parameterless constructor starts it as an empty string, and SetValues
 * can replace it later. NoteText only reads it back, so SetValues is the only way to change it
 * after construction.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.ModelExtensions.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelExtensions.AttachedInfo
{
    [Serializable()]
    public class AttachedNoteModel : IAttachedNoteModel
    {
        #region privat Member

        private string _noteText;

        #endregion Member

        public AttachedNoteModel()
        {
            _noteText = String.Empty;
        }

        public AttachedNoteModel(string aNoteText)
        {
            _noteText = aNoteText;
        }

        public void SetValues(string aNoteText)
        {
            _noteText = aNoteText;
        }

        public string NoteText
        {
            get { return _noteText; }
        }
    }
}
