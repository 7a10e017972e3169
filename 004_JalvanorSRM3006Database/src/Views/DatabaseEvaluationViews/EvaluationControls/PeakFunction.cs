/*
 * Numbers peak commands 0 to 4 for the A group and 5 to 9 for the B group in the same order.
 * Subtracting 5 maps B_NEXTLEFT (8) to A_NEXTLEFT (3).
 */
namespace Jalvanor.SRM3006.Database.Views.DatabaseEvaluationViews.EvaluationControls
{
    public enum PeakFunction
    {
        A_HIGHEST = 0,
        A_NEXTLOWER = 1,
        A_NEXTHIGHER = 2,
        A_NEXTLEFT = 3,
        A_NEXTRIGHT = 4,
        B_HIGHEST = 5,
        B_NEXTLOWER = 6,
        B_NEXTHIGHER = 7,
        B_NEXTLEFT = 8,
        B_NEXTRIGHT = 9
    }
}
