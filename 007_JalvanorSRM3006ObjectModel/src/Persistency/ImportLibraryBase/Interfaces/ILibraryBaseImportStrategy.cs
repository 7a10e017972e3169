using System.IO;
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Persistency.ImportLibraryBase.Interfaces
{
    /// <summary>
    /// Reads one library item from a delimited text file; null when the file does not fit. The
    /// overload with lineIndex also tells the line that failed.
    /// </summary>
    public interface ILibraryBaseImportStrategy
    {
        IItemLongNameBase Import(StreamReader reader, ColumnSeperator colSeperator, DecimalSeperator decSeperator);

        IItemLongNameBase Import(StreamReader reader, ColumnSeperator colSeparator, DecimalSeperator decSeparator, out int lineIndex);
    }
}
