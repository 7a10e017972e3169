using System;
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Common
{
    /// <summary>
    /// Item with the TryParse pattern: a rejected TrySet.. stores its reason in LastError, which
    /// GetLastError returns until the next rejection overwrites it.
    /// </summary>
    [Serializable]
    public class ItemTryParseBase : ItemBase, ITryParsePattern
    {
        private string _lastError = string.Empty;

        protected string LastError
        {
            get { return _lastError; }
            set { _lastError = value; }
        }

        public string GetLastError()
        {
            return _lastError;
        }
    }
}
