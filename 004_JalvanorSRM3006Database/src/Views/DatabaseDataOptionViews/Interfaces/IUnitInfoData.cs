using System.Collections.Generic;

namespace Jalvanor.SRM3006.Database.Views.DatabaseDataOptionViews.Interfaces
{
    /// <summary>
    /// Choices for unit and number format, with the ones currently selected.
    /// </summary>
    public interface IUnitInfoData
    {
        IList<string> NumberFormat { get; }

        string SelectedNumberFormat { get; }

        string SelectedUnit { get; }

        IList<string> Unit { get; }

        string UnitTitle { get; }
    }
}
