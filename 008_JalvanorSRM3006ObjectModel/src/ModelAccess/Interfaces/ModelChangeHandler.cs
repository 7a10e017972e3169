namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces
{
    /// <summary>
    /// Tells that a part of a model changed; the text names the part (for example
    /// "ViewOptions.Zoom" or "NoteText").
    /// </summary>
    /// <param name="aChange">name of the changed part</param>
    public delegate void ModelChangeHandler(string aChange);
}
