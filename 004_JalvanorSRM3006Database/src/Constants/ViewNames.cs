/*
 * String constants naming the database module's views, so code that registers or looks up a view
 * can share one spelling of each name.
 */
namespace Jalvanor.SRM3006.Database.Constants
{
    public class ViewNames
    {
        /// <summary>
        /// Each value repeats its constant's own name exactly.
        /// </summary>
        public const string ViewDeviceMemory = "ViewDeviceMemory";
        public const string ViewDatabase = "ViewDatabase";
        public const string ViewGeneralInfo = "ViewGeneralInfo";
        public const string ViewInfo = "ViewInfo";
        public const string ViewRegistersView = "ViewRegistersView";
        public const string ViewOptionsEmpty = "ViewOptionsEmpty";
        public const string ViewOptionsGeneric = "ViewOptionsGeneric";
        public const string ViewEvaluationEmpty = "ViewEvaluationEmpty";
        public const string ViewEvaluationGeneric = "ViewEvaluationGeneric";
    }
}
