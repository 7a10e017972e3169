/*
 * Gives DemodRec display data: per-column visibility and header text keyed by name, one string
 * info row and a wave file path.
 */
using System.Collections.Generic;

namespace Jalvanor.SRM3006.Database.Views.RegistersView.Interfaces
{
    public interface IDemodRecData
    {
        IDictionary<string, bool> ColumnVisible { get; }

        IDictionary<string, string> ColumnHeader { get; }

        string[] InfoRow { get; }

        string WaveFilePath { get; }
    }
}
