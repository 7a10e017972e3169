/*
 * Combines focus control with localization and a settable availability flag.
 */
namespace Jalvanor.SRM3006.Database.Views.Interfaces
{
    public interface IDatabaseEvaluationViewGeneric : IManagedFocus
    {
        void LocalizeThis();

        bool Available { get; set; }
    }
}
