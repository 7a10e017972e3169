using System;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.AntennaFactorConverter.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Utilities.Units.AntennaFactorConverter
{
    /// <summary>
    /// http://de.wikipedia.org/wiki/Antenna_Factor#Berechnung
    /// http://de.wikipedia.org/wiki/Isotrope_Antenne
    /// http://tf.nist.gov/general/pdf/2096.pdf
    /// </summary>
    [Serializable]
    internal static class AntennaFactorConverter
    {
        /// <summary>
        /// Used constant in calculation
        /// </summary>
        private static readonly double _D1Const = 480 * Math.Pow(Math.PI, 2);
        /// <summary>
        /// Used constant in calculation
        /// </summary>
        private static readonly double _D2Const = Math.Pow((Math.Pow(10, 6)), 2) / 50;
        /// <summary>
        /// Used constant in calculation
        /// </summary>
        private static readonly double _D3Const = Math.Pow(SpeedOfLight, 2);
        /// <summary>
        /// Calculated constant in calculation using other constant arguments and literals
        /// </summary>
        private static readonly double _AntFactorConst = 10 * Math.Log(((_D1Const * _D2Const) / _D3Const), 10);
        /// <summary>
        /// The speed of light.
        /// </summary>
        private const double SpeedOfLight = 2.99792458e8;

        /// <summary>
        /// Convert unit using AntennaFactorConverter,
        /// Use units <see cref="UnitDezibelIsotropic"/>, <see cref="UnitDezibelPerMeter"/>, <see cref="UnitDezibelOhms"/>,
        ///  Prefixes: <see cref="UnitMega"/>, <see cref="UnitKilo"/>, <see cref="UnitHertz"/>,
        /// Using Antennafactorconvert conversions rule
        /// (Result: V/m = 20*Log10(megaHertz) + (-dBi + AntFactorConst))
        /// </summary>
        /// <param name="value"> Antenna factor in dB(1/m)</param>
        /// <param name="megaHerzValue">megaHerzValue</param>
        /// <param name="from">  Base Antenna factor unit to start conversion from </param>
        /// <param name="to">  Base Antenna factor unit to end conversion to </param>
        /// <returns>Returns converted value</returns>
        internal static double Convert(double value, double megaHerzValue, IUnitAntennaFactor from, IUnitAntennaFactor to)
        {
            // if the conversion is null, then the levelSource is returned and no conversion is executed.
            if (from == null)
                return value;

            // Null units or identical unit types return the input unchanged, as does any pair not
            // handled below.
            if (to == null)
                return value;

            // if the conversion is from the type of unit conversion is 1
            if (from.GetType() == to.GetType())
                return value;

            if (from.GetType() == typeof(UnitDezibelIsotropic) && to.GetType() == typeof(UnitDezibelPerMeter))
            {
                // Every branch uses a log of the frequency, so megaHerzValue must be positive.
                // Zero gives negative infinity and a negative value gives NaN.
                double firstPart = 20 * Math.Log(megaHerzValue, 10);
                double secondPart = (-value + _AntFactorConst);

                double Answer = firstPart + secondPart;

                return Answer;
            }
            else if (from.GetType() == typeof(UnitDezibelIsotropic) && to.GetType() == typeof(UnitDezibelOhms))
            {
                // Converting between dBi and dBOhms only flips the sign; the frequency plays no
                // part.
                return -value;
            }
            else if (from.GetType() == typeof(UnitDezibelPerMeter) && to.GetType() == typeof(UnitDezibelIsotropic))
            {
                // This uses the same formula as the dBi-to-dB(1/m) branch. Applying it to its own
                // result returns the original value, so the pair round-trips.
                double firstPart = 20 * Math.Log(megaHerzValue, 10);
                double secondPart = (-value + _AntFactorConst);

                double Answer = firstPart + secondPart;

                return Answer;
            }
            else if (from.GetType() == typeof(UnitDezibelPerMeter) && to.GetType() == typeof(UnitDezibelOhms))
            {
                // This is the negation of the dB(1/m)-to-dBi result, which chains the
                // dB(1/m)-to-dBi formula with the sign flip to dBOhms.
                double firstPart = 20 * Math.Log(megaHerzValue, 10);
                double secondPart = (-value + _AntFactorConst);

                double Answer = -(firstPart + secondPart);

                return Answer;
            }
            else if (from.GetType() == typeof(UnitDezibelOhms) && to.GetType() == typeof(UnitDezibelIsotropic))
            {               
                return -value;
            }
            else if(from.GetType() == typeof(UnitDezibelOhms) && to.GetType() == typeof(UnitDezibelPerMeter))
            {
                // This applies the dBi-to-dB(1/m) formula to the negated dBOhms input.
                double firstPart = 20 * Math.Log(megaHerzValue, 10);
                double secondPart = (value + _AntFactorConst);

                double Answer = firstPart + secondPart;

                return Answer;
            }
            return value;
        }
    }
}
