/*
 * Holds the model's lower and upper frequency bounds as shared static values.
 */
namespace Jalvanor.SRM3006.Model.Interfaces
{
    public static class ModelConstants
    {
        public static double FrequencyMinimum = 0;
        public static double FrequencyMaximum = 6000000000;
    }
}
