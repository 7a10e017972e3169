/*
 * Saves a non-generic ArrayList under a file name; Load returns nothing, so any loaded data stays
 * inside the implementer.
 */
using System.Collections;

namespace Jalvanor.SRM3006.ObjectModel.Services.Interfaces
{
    public interface IDataStorageService
    {
        void Save(string aFilename, ArrayList dataList);
        void Load(string aFilename);
    }
}
