/*
 * Adds localization, availability and an Update method that receives a change description.
 */
namespace Jalvanor.SRM3006.Database.Views.Interfaces
{
    public interface IDatabaseViewOptionsGeneric : Interfaces.IManagedFocus
    {
        void LocalizeThis();

        bool Available { get; set; }

        void Update(string aChangeDescription);
    }
}
