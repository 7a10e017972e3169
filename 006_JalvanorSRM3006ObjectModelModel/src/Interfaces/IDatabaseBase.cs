namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface IDatabaseBase
  {
    /// Summary
    ///     Contains all screenshots from the database
    IScreenshots Screenshots { get; }

    /// Summary
    ///     Contains all sub measurements from the database
    ISubMeasurements SubMeasurements { get; }

    /// <summary>
    /// Each derived database interface redeclares this member, so callers reach it through
    /// whichever interface type they hold.
    /// </summary>
    DatabaseType DatabaseType { get; }

  }
}
