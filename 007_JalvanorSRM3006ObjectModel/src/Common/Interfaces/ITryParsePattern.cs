namespace Jalvanor.SRM3006.ObjectModel.Common.Interfaces
{
    /// <summary>
    /// Items whose TrySet.. methods return false on a rejected value and keep the reason, which
    /// GetLastError returns.
    /// </summary>
    public interface ITryParsePattern
    {
        string GetLastError();
    }
}
