/*
 * Serializable implementation of IVersionIdCsv. Its only member, VersionId, returns null on every
 * read, so callers never receive a version object from it.
 */
using Jalvanor.SRM3006.ObjectModel.ModelCsv.Interfaces;
using System;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    [Serializable]
    public class VersionIdCsv : IVersionIdCsv
    {
        #region Public Interface

        public Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IVersionId VersionId
        {
            get 
            {
                return null;
            }
        }

        #endregion
    }
}
