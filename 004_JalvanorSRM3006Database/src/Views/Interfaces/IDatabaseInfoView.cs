/*
 * Adds availability, localization and a parameterless SetValues to focus control.
 */
namespace Jalvanor.SRM3006.Database.Views.Interfaces
{
    public interface IDatabaseInfoView : Interfaces.IManagedFocus
    {
     
        bool Available { get; set; }

        void LocalizeThis();

        void SetValues();
    }
}
