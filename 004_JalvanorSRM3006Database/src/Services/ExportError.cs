/*
 * Lists export outcomes with values starting at 1, so the default value zero matches no member.
 */
namespace Jalvanor.SRM3006.Database.Services
{
    public enum ExportError
    {
        NoError = 1,
        Error = 2,
        ErrorWithFileOutput = 3
    }
}
