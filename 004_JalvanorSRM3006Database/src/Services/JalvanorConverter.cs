using System;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.Database.Services
{
    /// <summary>
    /// implements a class of static methods which convert measured values between the different JALVANOR units
    /// </summary>
    public static class JalvanorConverter
    {
        /// <summary>
        /// Multiplying a natural log by this factor gives ten times the base-10 log, so kdB *
        /// Math.Log(x) is the decibel value of a linear ratio x; for example x = 100 gives 20.
        /// </summary>
        static readonly double kdB        = 10.0/Math.Log(10.0); // k = 4.34...
        /// <summary>
        /// About 376.99; it links the V/m and A/m forms of the shared field base value, where base
        /// = E²/_Z0 for V/m and base = H²·_Z0 for A/m.
        /// </summary>
        static readonly double _Z0        = 120*Math.PI;
        /// <summary>
        /// Precomputed reciprocal; GetBaseValueFromMeasuredValue divides by it for A/m, which
        /// amounts to multiplying by _Z0.
        /// </summary>
        static readonly double _Inv_Z0    = 1/_Z0;
        /// <summary>
        /// VoltRms_IQ samples are divided by this on the way to the base value and multiplied by it
        /// on the way back.
        /// </summary>
        static readonly double _SQRT_50_Ohm = Math.Sqrt(50);
        /// <summary>
        /// IQ field scales are square roots because IQ samples are scaled linearly, not squared, so
        /// their sign survives conversion.
        /// </summary>
        static readonly double _SQRT_Z0   = Math.Sqrt(_Z0);
        static readonly double _SQRT_INV_Z0   = Math.Sqrt(1/_Z0);
        /// <summary>
        /// Each group array lists the units AllowedUnits offers for every member of that group.
        /// These arrays are returned by reference, so a caller that modifies one changes the result
        /// of every later AllowedUnits call.
        /// </summary>
        static readonly SRMUnit[] unitGroupA = new SRMUnit[]
            {
                SRMUnit.dBm,
                SRMUnit.dBV,
                SRMUnit.dBmV,
                SRMUnit.dBµV
            };

        /// <summary>
        /// All of these units share one base value, so converting between them is meaningful; for
        /// example 1 V/m converts to about 0.002653 A/m and to 0.002653 in mW_per_m2.
        /// </summary>
        static readonly SRMUnit[] unitGroupB = new SRMUnit[]
            {
                SRMUnit.mW_per_m2,
                SRMUnit.µW_per_cm2,
                SRMUnit.A_per_m,
                SRMUnit.V_per_m,
                SRMUnit.dBA_per_m,
                SRMUnit.dBV_per_m,
                SRMUnit.dBmV_per_m,
                SRMUnit.dBµV_per_m
            };
        static readonly SRMUnit[] unitGroupC = new SRMUnit[]
            {
                SRMUnit.Percent
            };
        static readonly SRMUnit[] unitGroupD = new SRMUnit[]
            {
                SRMUnit.Ampere,
                SRMUnit.dBAmpere
            };
        static readonly SRMUnit[] unitGroupA_IQ = new SRMUnit[]
            {
                SRMUnit.VoltRms_IQ,
            };
        /// <summary>
        /// The IQ field units form their own group, separate from the squared field units in
        /// unitGroupB.
        /// </summary>
        static readonly SRMUnit[] unitGroupB_IQ = new SRMUnit[]
            {
                SRMUnit.A_per_m_IQ,
                SRMUnit.V_per_m_IQ,
            };
        static readonly SRMUnit[] unitGroupD_IQ = new SRMUnit[]
            {
                SRMUnit.A_IQ
            };

        /// <summary>
        /// double conversion routine
        /// </summary>
        /// <param name="aMeasuredValue">measured value to be converted</param>
        /// <param name="aUnitOfMeasuredValue">SRMUnit of the measured value</param>
        /// <param name="aTargetUnit">SRMUnit of the converted result</param>
        /// <returns>the converted value</returns>
        public static double ToDouble(double aMeasuredValue, SRMUnit aUnitOfMeasuredValue, SRMUnit aTargetUnit)
        {
            // The base value is the pivot, so no pairwise formulas are needed. For example, 0 dBm
            // gives base 0.001, which as dBmV becomes -30 + 76.9897 = 46.9897.
            double BaseValue = GetBaseValueFromMeasuredValue(aMeasuredValue, aUnitOfMeasuredValue);
            return GetUnitValueFromBaseValue(BaseValue, aTargetUnit);
        }

        /// <summary>
        /// float conversion routine
        /// </summary>
        /// <param name="aMeasuredValue">measured value to be converted</param>
        /// <param name="aUnitOfMeasuredValue">SRMUnit of the measured value</param>
        /// <param name="aTargetUnit">SRMUnit of the converted result</param>
        /// <returns>the converted value</returns>
        public static float ToFloat(float aMeasuredValue, float aFactor, SRMUnit aUnitOfMeasuredValue, SRMUnit aTargetUnit)
        {
            // The float input is widened to double. aFactor multiplies the linear base value, not
            // the result, so a factor of 2 adds about 3.01 dB to a dB target and multiplies a
            // squared unit such as V/m by about 1.414.
            double BaseValue = GetBaseValueFromMeasuredValue(aMeasuredValue, aUnitOfMeasuredValue);
            return (float)GetUnitValueFromBaseValue( BaseValue * aFactor, aTargetUnit);
        }

        /// <summary>
        /// string conversion routine
        /// </summary>
        /// <param name="aUnit">SRMUnit of the measured value</param>
        /// <returns>the converted result</returns>
        public static string ToString(SRMUnit aUnit)
        {
            // Returns the display symbol; the IQ units have no case here and yield "???".
            switch (aUnit)
            {
                case SRMUnit.Ampere: return "A";
                case SRMUnit.dBAmpere: return "dBA";
                case SRMUnit.A_per_m: return "A/m";
                case SRMUnit.dBA_per_m: return "dBA/m";
                case SRMUnit.dBm: return "dBm";
                case SRMUnit.dBmV: return "dBmV";
                case SRMUnit.dBmV_per_m: return "dBmV/m";
                case SRMUnit.dBµV: return "dBµV";
                case SRMUnit.dBµV_per_m: return "dBµV/m";
                case SRMUnit.dBV: return "dBV";
                case SRMUnit.dBV_per_m: return "dBV/m";
                case SRMUnit.V_per_m: return "V/m";
                case SRMUnit.µW_per_cm2: return "W/cm²";
                case SRMUnit.mW_per_m2: return "W/m²";
                case SRMUnit.Percent: return "%";
                default: return "???";
            }
        }

        /// <summary>
        /// Maps a display symbol back to a unit. aWorldUnit is only read for "A", "A/m" and "V/m",
        /// where "D_IQ" or "B_IQ" selects the IQ variant with an ordinal, case-sensitive
        /// comparison. A null aWorldUnit throws only in those three cases.
        /// </summary>
        public static SRMUnit ToSRMUnit(string aUnit, string aWorldUnit)
        {
            switch (aUnit)
            {
                case "A":
                    if (aWorldUnit.Equals("D_IQ")) return SRMUnit.A_IQ;
                    return SRMUnit.Ampere;

                case "dBA": 
                    return SRMUnit.dBAmpere;
                
                case "A/m": 
                    if (aWorldUnit.Equals("B_IQ")) return SRMUnit.A_per_m_IQ;
                    return SRMUnit.A_per_m;
                
                case "dBA/m": return SRMUnit.dBA_per_m;
                case "dBm": return SRMUnit.dBm;
                case "dBmV": return SRMUnit.dBmV;
                case "dBmV/m": return SRMUnit.dBmV_per_m;
                case "dBµV": return SRMUnit.dBµV;
                case "dBµV/m": return SRMUnit.dBµV_per_m;
                case "dBV": return SRMUnit.dBV;
                case "dBV/m": return SRMUnit.dBV_per_m;
                
                case "V/m": 
                    if (aWorldUnit.Equals("B_IQ")) return SRMUnit.V_per_m_IQ;
                    return SRMUnit.V_per_m;
                
                case "W/cm²": return SRMUnit.µW_per_cm2;
                case "W/m²":return SRMUnit.mW_per_m2;
                case "%": return  SRMUnit.Percent;
                // A bare "V" always maps to the IQ RMS voltage unit; no other unit is chosen for
                // it.
                case "V": return SRMUnit.VoltRms_IQ;

                // Any unrecognized symbol falls back to µW_per_cm2 rather than failing.
                default: return SRMUnit.µW_per_cm2;
            }
        }
        /// <summary>
        /// float MinBaseValue routine
        /// </summary>
        /// <param name="aUnit">SRMUnit of the measured value</param>
        /// <returns>the converted minimal value</returns>
        public static float MinBaseValue(SRMUnit aUnit)
        {
            // Floor used when a positive linear base value is below it and when a dBAmpere reading
            // is at or below -999. Percent gets the larger 1e-14 floor, which is 1e-12 % after the
            // ×100 display scaling.
            return (aUnit == SRMUnit.Percent) ? (float)1.0E-14 : (float)1.0E-40 ;
        }


        /// <summary>
        /// string ToDescriptor conversion routine
        /// </summary>
        /// <param name="aUnit">SRMUnit of the measured value</param>
        /// <returns>a string the name of a physical value</returns>
        public static string ToDescriptor(SRMUnit aUnit)
        {
            // Maps the dB, linear and IQ variants of one physical quantity to the same localized
            // label key; units not listed return an empty string.
            switch (aUnit)
            {
                case SRMUnit.dBAmpere: 
                case SRMUnit.Ampere: 
                case SRMUnit.A_IQ: 
                    return LanguagePicker.Instance.GetValueForID("ID_ACurrent");
                case SRMUnit.dBA_per_m: 
                case SRMUnit.A_per_m: 
                case SRMUnit.A_per_m_IQ: 
                    return LanguagePicker.Instance.GetValueForID("ID_HField");
                case SRMUnit.dBm: 
                    return LanguagePicker.Instance.GetValueForID("ID_Power");
                case SRMUnit.dBV: 
                case SRMUnit.dBmV: 
                case SRMUnit.dBµV:
                case SRMUnit.VoltRms_IQ:
                    return LanguagePicker.Instance.GetValueForID("ID_Voltage");
                case SRMUnit.dBV_per_m: 
                case SRMUnit.dBmV_per_m: 
                case SRMUnit.dBµV_per_m: 
                case SRMUnit.V_per_m: 
                case SRMUnit.V_per_m_IQ: 
                    return LanguagePicker.Instance.GetValueForID("ID_EField");
                case SRMUnit.mW_per_m2: 
                case SRMUnit.µW_per_cm2: 
                    return LanguagePicker.Instance.GetValueForID("ID_PowD");
                case SRMUnit.Percent:
                    return LanguagePicker.Instance.GetValueForID("ID_Exposure");
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// string TraceType conversion routine
        /// </summary>
        /// <param name="aTraceTypes">TraceType of trace</param>
        /// <returns>a string the name of a physical value</returns>
        public static string ToString(TraceTypes aTraceTypes)
        {
            // Returns the enum member name as it is, without localization.
            return aTraceTypes.ToString();
        }

        /// <summary>
        /// calculates the ratio in levels between a value and a reference value
        /// </summary>
        /// <param name="aValue">double value</param>
        /// <param name="aRefValue">double reference value</param>
        /// <param name="aResultUnit">unit in which both values where measured</param>
        /// <returns>double : the ratio aValue/aRefValue</returns>
        public static double GetLevelRatio(double aValue, double aRefValue, SRMUnit aResultUnit)
        {
            // A reference of exactly zero returns a ratio of 1 instead of dividing.
            if (0.0 == aRefValue)
                return 1;

            // Comparing linear base values makes this a power ratio even for dB inputs. For
            // example, 10 dBm against 0 dBm gives 0.01 / 0.001 = 10, and 2 A against 1 A gives 4
            // because current is squared. Math.Abs keeps the result positive when IQ inputs have
            // opposite signs.
            return Math.Abs( GetBaseValueFromMeasuredValue(aValue, aResultUnit) / GetBaseValueFromMeasuredValue(aRefValue, aResultUnit) );
        }

        /// <summary>
        /// Inverse of GetBaseValueFromMeasuredValue; it turns the shared base value into the number
        /// shown in unit to. Linear units raise tiny positive bases to MinBaseValue before taking
        /// square roots. dB units return -999.0 for a base of zero or below, instead of the log's
        /// negative infinity or NaN. IQ units scale linearly, so negative samples are kept.
        /// </summary>
        internal static double GetUnitValueFromBaseValue(double value, SRMUnit to)
        {
            switch (to)
            {
                // Current is stored squared, so the root restores amperes, and base 4 gives 2 A.
                // Zero stays zero because the clamp only touches positive values.
                case SRMUnit.Ampere:
                    // BaseValue = Vreff
                    if ((value > 0) && (value < MinBaseValue(to)))
                        value = MinBaseValue(to);
                    return Math.Sqrt(value);

                // Ten times log10 of a squared current is twenty times log10 of the current, so
                // base 100 (that is, 10 A) gives 20 dBA.
                case SRMUnit.dBAmpere:
                    // BaseValue = Vreff
                    if (value > 0)
                        return kdB * Math.Log(value);
                    else
                        return -999.0;

                // Hfield
                case SRMUnit.A_per_m:
                    // BaseValue = Vreff
                    if ((value > 0) && (value < MinBaseValue(to)))
                        value = MinBaseValue(to);
                    // Undoes base = H²·_Z0; for example, base 0.002653 gives sqrt(0.002653 /
                    // 376.99) ≈ 0.002653 A/m.
                    return Math.Sqrt(value * _Inv_Z0);

                // This offset is the negation of the one GetBaseValueFromMeasuredValue adds for
                // dBA_per_m, so a dB value converts back to itself.
                case SRMUnit.dBA_per_m:
                    // BaseValue = Vreff
                    if (value > 0)
                        return kdB * Math.Log(value) - 25.76331;
                    else
                        return -999.0;

                // Base 0.001 gives -30 + 30 = 0 dBm, and base 1 gives 30 dBm.
                case SRMUnit.dBm:
                    // BaseValue = Vreff
                    if (value > 0)
                        return kdB * Math.Log(value) + 30.00000;
                    else
                        return -999.0;

                // The dB voltage units share one formula and differ only in offset. dBmV sits
                // exactly 60 above dBV and dBµV 60 above dBmV, so one base reads 60 dB higher at
                // each step from V to mV to µV.
                case SRMUnit.dBmV:
                    // BaseValue = Vreff
                    if (value > 0)
                        return kdB * Math.Log(value) + 76.9897;
                    else
                        return -999.0;

                // The field units follow the same 60 dB steps: the dBmV_per_m offset is 60 above
                // dBV_per_m, and dBµV_per_m is 60 above that.
                case SRMUnit.dBmV_per_m:
                    // BaseValue = Vreff
                    if (value > 0)
                        return kdB * Math.Log(value) + 85.76331;
                    else
                        return -999.0;

                case SRMUnit.dBµV:
                    // BaseValue = Vreff
                    if (value > 0)
                        return kdB * Math.Log(value) + 136.9897;
                    else
                        return -999.0;

                case SRMUnit.dBµV_per_m:
                    // BaseValue = Vreff
                    if (value > 0)
                        return kdB * Math.Log(value) + 145.76331;
                    else
                        return -999.0;

                case SRMUnit.dBV:
                    // BaseValue = Vreff
                    if (value > 0)
                        return kdB * Math.Log(value) + 16.9897;
                    else
                        return -999.0;

                // dBV_per_m adds 25.76331 where dBA_per_m subtracts it, so for one base the two
                // readings differ by 51.52662 dB.
                case SRMUnit.dBV_per_m:
                    // BaseValue = Vreff
                    if (value > 0)
                        return kdB * Math.Log(value) + 25.76331;
                    else
                        return -999.0;

                // Inverse of base = E²/_Z0; base 0.002653 gives sqrt(0.002653 · 376.99) ≈ 1 V/m.
                case SRMUnit.V_per_m:
                    // BaseValue = Vreff
                    if ((value > 0) && (value < MinBaseValue(to)))
                        value = MinBaseValue(to);
                    return Math.Sqrt(value * _Z0);

                //D
                case SRMUnit.µW_per_cm2:
                    // BaseValue = mw/m²
                    if ((value > 0) && (value < MinBaseValue(to)))
                        value = MinBaseValue(to);
                    // The base is 10000 times the µW_per_cm2 value, so a base of 5000 shows as
                    // 0.5.
                    return (0.0001) * value;

                case SRMUnit.mW_per_m2:
                    // BaseValue = mw/m²
                    if ((value > 0) && (value < MinBaseValue(to)))
                        value = MinBaseValue(to);
                    // Apart from the clamp, the base value is shown unchanged in this unit.
                    return value;

                //ENVIROS
                case SRMUnit.Percent:
                    // BaseValue = dimensionless
                    if ((value > 0) && (value < MinBaseValue(to)))
                        value = MinBaseValue(to);
                    // A dimensionless base of 0.25 shows as 25.
                    return value * 100;


                //IQ
                case SRMUnit.A_IQ:
                    // BaseValue = dimensionless
                    return value;

                // IQ values keep their sign; base values are multiplied by sqrt(1/_Z0), the
                // reverse of the division on the way in.
                case SRMUnit.A_per_m_IQ:
                    // BaseValue = A/m
                    return value * _SQRT_INV_Z0;

                case SRMUnit.V_per_m_IQ:
                    return value * _SQRT_Z0;

                case SRMUnit.VoltRms_IQ:
                    // Base 1 gives sqrt(50) ≈ 7.071.
                    return value * _SQRT_50_Ohm;


                default:
                    // Units without a case pass through unchanged, as they do in
                    // GetBaseValueFromMeasuredValue.
                    return value;
            }
        }

        /// <summary>
        /// Maps a reading to the linear base shared with GetUnitValueFromBaseValue. Linear current
        /// and field units are squared. dB units have their offset removed and are raised as
        /// e^(x/kdB), which equals 10^(x/10). A dB reading of -999.0 or below becomes base 0,
        /// except for dBAmpere, which becomes MinBaseValue.
        /// </summary>
        internal static double GetBaseValueFromMeasuredValue(double value, SRMUnit fromUnit)
        {
            switch (fromUnit)
            {
                // Squaring drops the sign, so -2 A and 2 A both give base 4.
                case SRMUnit.Ampere:
                    // Reff
                    return Math.Pow(value,2);

                // For example, 20 dBA gives e^(20/kdB) = 100, which is 10 A after the root in
                // GetUnitValueFromBaseValue.
                case SRMUnit.dBAmpere:
                    // Reff
                    if (value > -999.0) 
                        return Math.Pow(Math.E, (value / kdB));
                    else 
                        return MinBaseValue(fromUnit);

                // Hfield
                case SRMUnit.A_per_m:
                    // Reff
                    return Math.Pow(value,2) / _Inv_Z0;

                case SRMUnit.dBA_per_m:
                    // Reff
                    if (value > -999.0) 
                        return Math.Pow(Math.E, (value + 25.76331) / kdB);
                    else 
                        return 0.0;

                // 0 dBm gives e^(-30/kdB) = 0.001. Readings at or below -999 give 0, which
                // GetUnitValueFromBaseValue turns back into -999 in any dB unit.
                case SRMUnit.dBm:
                    // Reff
                    if (value > -999.0) 
                        return Math.Pow(Math.E, (value - 30.00000) / kdB);
                    else 
                        return 0.0;

                case SRMUnit.dBmV:
                    // Reff
                    if (value > -999.0) 
                        return Math.Pow(Math.E, (value - 76.9897) / kdB);
                    else 
                        return 0.0;

                case SRMUnit.dBmV_per_m:
                    // Reff
                    if (value > -999.0) 
                        return Math.Pow(Math.E, (value - 85.76331) / kdB);
                    else 
                        return 0.0;

                case SRMUnit.dBµV:
                    // Reff
                    if (value > -999.0) 
                        return Math.Pow(Math.E, (value - 136.9897) / kdB);
                    else 
                        return 0.0;

                case SRMUnit.dBµV_per_m:
                    // Reff
                    if (value > -999.0) 
                        return Math.Pow(Math.E, (value - 145.76331) / kdB);
                    else 
                        return 0.0;

                case SRMUnit.dBV:
                    // Reff
                    if (value > -999.0) 
                        return Math.Pow(Math.E, (value - 16.9897) / kdB);
                    else 
                        return 0.0;

                case SRMUnit.dBV_per_m:
                    // Reff
                    if (value > -999.0) 
                        return Math.Pow(Math.E, (value - 25.76331) / kdB);
                    else 
                        return 0.0;

                // 1 V/m gives about 0.002653, the same base that the A_per_m case produces for
                // 0.002653 A/m.
                case SRMUnit.V_per_m:
                    // Reff
                    return Math.Pow(value, 2) / _Z0;

                //D
                case SRMUnit.µW_per_cm2:
                    // BaseValue = mw/m²
                    return (10000.0) * value;

                // mW_per_m2 values are the base itself.
                case SRMUnit.mW_per_m2:
                    // BaseValue = mw/m²
                    return value;

                //ENVIROS
                case SRMUnit.Percent:
                    // BaseValue = dimensionless
                    return value/100;


                //IQ
                case SRMUnit.A_IQ:
                    // BaseValue = dimensionless
                    return value;

                // Dividing by sqrt(1/_Z0) is multiplying by sqrt(_Z0); the sign is preserved.
                case SRMUnit.A_per_m_IQ:
                    // Hm
                    return value / _SQRT_INV_Z0;

                case SRMUnit.V_per_m_IQ:
                    return value/_SQRT_Z0;

                case SRMUnit.VoltRms_IQ:
                    // For example, 7.071 gives base 1.
                    return  value / _SQRT_50_Ohm;

                // Unknown units pass through unchanged, so converting to and from them is an
                // identity.
                default:
                    return value;
            }
        }

        /// <summary>
        /// Known units get one of the shared static group arrays; any other value gets a new
        /// one-element array holding just aUnit.
        /// </summary>
        public static SRMUnit[] AllowedUnits(SRMUnit aUnit)
        {
            switch (aUnit)
            {
                case SRMUnit.dBm:
                case SRMUnit.dBV:
                case SRMUnit.dBmV:
                case SRMUnit.dBµV:
                    return unitGroupA;

                case SRMUnit.mW_per_m2:
                case SRMUnit.µW_per_cm2:
                case SRMUnit.dBA_per_m:
                case SRMUnit.A_per_m:
                case SRMUnit.dBV_per_m:
                case SRMUnit.dBmV_per_m:
                case SRMUnit.dBµV_per_m:
                case SRMUnit.V_per_m:
                    return unitGroupB;

                case SRMUnit.Percent:
                    return unitGroupC;

                case SRMUnit.Ampere:
                case SRMUnit.dBAmpere:
                    return unitGroupD;

                //IQ
                case SRMUnit.VoltRms_IQ:
                    return unitGroupA_IQ;

                case SRMUnit.A_per_m_IQ:
                case SRMUnit.V_per_m_IQ:
                    return unitGroupB_IQ;

                case SRMUnit.A_IQ:
                    return unitGroupD_IQ;


                default:
                    return new SRMUnit[] { aUnit };
            }
        }

        #region Parser
        /// <summary>
        /// Parses user text into a number in the axis unit aBaseXunit; for "Hz" and "s", a trailing
        /// unit and SI prefix are stripped and applied as a factor. double.Parse uses the current
        /// culture and throws FormatException on text it cannot read.
        /// </summary>
        public static double ParseToDouble(string aEntry, string aBaseXunit)
        {
            string theValue = aEntry;
            double theFactor = 1.0;

            switch (aBaseXunit)
            {
                // For example, "2.4 GHz" becomes "2.4 G", then "2.4G", giving factor 1e9 and the
                // number 2.4, so the result is 2.4e9; plain "100" keeps factor 1.
                case "Hz":
                    // remove Hz to convert MHz to Mega
                    if (theValue.EndsWith("Hz")) theValue = theValue.Substring(0, theValue.Length - 2);  // strip MHZ to M now Mega

                    // Spaces are removed after stripping "Hz", so the prefix becomes the last
                    // character and the digit-group spaces produced by the formatters do not break
                    // parsing.
                    theValue = theValue.Replace(" ", string.Empty);
                    if (theValue.Length > 0)
                    {
                        // remove prefix K M or G
                        switch (theValue[theValue.Length - 1])
                        {
                            case 'G':
                            case 'g':
                                theFactor = 1000000000.0;
                                theValue = theValue.Substring(0, theValue.Length - 1);
                                break;
                            case 'M':
                            // In this branch a lower-case 'm' is read as mega, not milli.
                            case 'm':
                                theFactor = 1000000.0;
                                theValue = theValue.Substring(0, theValue.Length - 1);
                                break;
                            case 'K':
                            case 'k':
                                theFactor = 1000.0;
                                theValue = theValue.Substring(0, theValue.Length - 1);
                                break;
                        }

                        return (double.Parse(theValue) * theFactor);
                    }
                    else return 0.0;

                // For example, "250 µs" becomes "250 µ", then "250µ", giving factor 1e-6 and the
                // result 0.00025.
                case "s":
                    // remove s so that s, ms, µs, ns and ps are handled by their prefix
                    if (theValue.EndsWith("s")) theValue = theValue.Substring(0, theValue.Length - 1);

                    theValue = theValue.Replace(" ", string.Empty);

                    // Unlike the Hz branch there is no length check, so input that is empty after
                    // stripping, such as "s", makes this index throw IndexOutOfRangeException.
                    switch (theValue[theValue.Length - 1])
                    {
                        case 'm':
                            theFactor = 0.001;
                            theValue = theValue.Substring(0, theValue.Length - 1);
                            break;
                        case 'µ':
                            theFactor = 0.000001;
                            theValue = theValue.Substring(0, theValue.Length - 1);
                            break;
                        case 'n':
                            theFactor = 0.000000001;
                            theValue = theValue.Substring(0, theValue.Length - 1);
                            break;
                        case 'p':
                            theFactor = 0.000000000001;
                            theValue = theValue.Substring(0, theValue.Length - 1);
                            break;
                        case 'o':
                            // the "s" unit has been removed already
                            break;
                    }
                    return double.Parse(theValue) * theFactor;
                default:
                    // Other axis units get no unit or prefix handling, so the entry must be a bare
                    // number.
                    return double.Parse(theValue);
            }
        }
        #endregion Parser

        #region Formatter
        /// <summary>
        /// Divides hertz by one million. Values from 1 MHz up get space-grouped integer digits and
        /// up to three decimals, while smaller values get up to six decimals split by a space; for
        /// example, 2400000000 gives "2 400 MHz".
        /// </summary>
        public static string FormatToMHz(double aValue)
        {
            string theFormat = "# ##0.### MHz";
            if (aValue < 1000000)
                theFormat = "0.### ### MHz";
            return (aValue / 1000000).ToString(theFormat);
        }

        /// <summary>
        /// The decimal count grows as the resolution bandwidth shrinks, so the last digit shown
        /// matches it. An aRbw of 1 MHz gives two decimals (10 kHz steps), and 500 Hz gives six (1
        /// Hz steps).
        /// </summary>
        public static string FormatToMarkerFrequency(double aValue, double aRbw)
        {
            // get number of decimals
            string theFormat;
            if (aRbw >= 10*1000*1000) theFormat = "### ##0.0";
            else if (aRbw >= 1000*1000) theFormat = "### ##0.00";
            else if (aRbw >= 100*1000) theFormat = "### ##0.000";
            else if (aRbw >= 10*1000) theFormat = "### ##0.000 0";
            else if (aRbw >= 1000) theFormat = "### ##0.000 00";
            else theFormat = "### ##0.000 000";

            return (aValue / 1000000).ToString(theFormat) + " MHz";
        }

        /// <summary>
        /// Picks the largest of p, n, µ and m whose factor keeps the shown number at 1 or above;
        /// zero and magnitudes of 1 s or more stay in seconds. For example, 0.00025 gives "250 µs".
        /// The factors are float literals widened to double, so quotients can carry tiny rounding
        /// before formatting.
        /// </summary>
        public static string FormatToTime(double aValue)
        {
            string theTimeUnit = string.Empty;
            double Factor = 1.0;
            string format = "### ##0.###";
            if (aValue != 0)
            {
                if (Math.Abs(aValue) < (1.0E-9))
                {
                    Factor = 1.0E-12f;
                    theTimeUnit = "p";
                }
                else if (Math.Abs(aValue) < (1.0E-6))
                {
                    Factor = 1.0E-9f;
                    theTimeUnit = "n";
                }
                else if (Math.Abs(aValue) < (1.0E-3))
                {
                    Factor = 1.0E-6f;
                    theTimeUnit = "µ";
                }
                else if (Math.Abs(aValue) < (1.0))
                {
                    Factor = 1.0E-3f;
                    theTimeUnit = "m";
                }
            }
            return (aValue/Factor).ToString(format) + " " + theTimeUnit + "s";
        }

        /// <summary>
        /// Fewer decimals are used as the value grows: 0.005 gets five, 5 gets three, 50 two and
        /// 500 one, while 1000 and up get none with space grouping. Every negative value is below
        /// 0.01 and takes the five-decimal format.
        /// </summary>
        public static string FormatToPercent(float aValue)
        {
            string format = "### ##0";
            if (aValue < 0.01f)
                format = "0.000 00";
            else
                if (aValue < 10)
                    format = "0.000";
                else
                    if (aValue < 100)
                        format = "0.00";
                    else
                        if (aValue < 1000)
                            format = "0.0";

            return aValue.ToString(format) + " %";
        }

        /// <summary>
        /// Values below 0.0001 get nine decimals; all others are handed to FormatToPercent.
        /// </summary>
        public static string FormatToLongPercent(float aValue)
        {
            if (aValue < 0.0001f)
                return aValue.ToString("0.000 000 000") + " %";
            else
                return FormatToPercent(aValue);


        }

        /// <summary>
        /// Convenience overload that discards the prefix and factor chosen by the four-argument
        /// version.
        /// </summary>
        public static string ToLevelString(float aValue, SRMUnit aUnit)
        {
            string unuseful1; float unuseful2;
            return ToLevelString(aValue, aUnit, out unuseful1, out unuseful2);
        }

        /// <summary>
        /// Small percentages get more decimals the smaller they are. The '%' is quoted because an
        /// unquoted % in a .NET custom numeric format multiplies the value by 100. The inner tests
        /// use the signed value, so every negative value in range takes the widest format.
        /// </summary>
        public static string ToLevelLongStringForZoom(float aValue, SRMUnit aUnit)
        {
            if (aUnit == SRMUnit.Percent && Math.Abs(aValue) < 0.01f)
            {
                if (aValue < 1.0E-8f)
                    return aValue.ToString("0.### ### ### ### '%'");
                else
                    if (aValue < 1.0E-5f)
                        return aValue.ToString("0.### ### ### '%'");
                    else
                        return aValue.ToString("0.### ### '%'");

            }
            else
                return ToLevelString(aValue, aUnit);
        }

        /// <summary>
        /// Small percentages use one fixed long format followed by the unit symbol; everything else
        /// goes through ToLevelString.
        /// </summary>
        public static string ToLevelLongString(float aValue, SRMUnit aUnit)
        {
            if (aUnit == SRMUnit.Percent && Math.Abs(aValue) < 0.01f)
                return aValue.ToString("0.### ### # ") + ToString(aUnit);
            else
                return ToLevelString(aValue, aUnit);
        }

        /// <summary>
        /// True for A_IQ, A_per_m_IQ, VoltRms_IQ and V_per_m_IQ; false for every other unit.
        /// </summary>
        public static bool  IsIQunit(SRMUnit aSRMUnit)
        {
            switch (aSRMUnit)
            {
                case SRMUnit.A_IQ:
                case SRMUnit.A_per_m_IQ:
                case SRMUnit.VoltRms_IQ:
                case SRMUnit.V_per_m_IQ:
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Formats a level and reports the SI prefix and scale factor it used, so callers can scale
        /// related values the same way. Percent gets decimals chosen by magnitude, units for which
        /// IsLog or IsIQunit is true get an engineering prefix, and the remaining dB units get an
        /// explicit sign and two decimals. On the Percent and dB paths aUnitPrefix stays empty and
        /// aFactor stays 1.
        /// </summary>
        public static string ToLevelString(float aValue, SRMUnit aUnit, out string aUnitPrefix, out float aFactor)
        {

            aUnitPrefix = string.Empty;
            aFactor     = 1;
            string format;
            float f;
            if (aUnit == SRMUnit.Percent)
            {
                f = Math.Abs( aValue);

                if (f >= 1000.0F)
                    return aValue.ToString("0. ") + ToString(aUnit);
                else if (f >= 100.0F)
                    return aValue.ToString("0.# ") + ToString(aUnit);
                else if (f >= 10.0F)
                    return aValue.ToString("0.## ") + ToString(aUnit);
                else if (f >= 1.0F)
                    return aValue.ToString("0.### ") + ToString(aUnit);
                else if (f >= 0.01F)
                    return aValue.ToString("0.### ") + ToString(aUnit);
                else 
                    return aValue.ToString("0.### ## ") + ToString(aUnit);
            }

            // The prefix checks run in order without else, so each smaller threshold overrides the
            // previous one. Magnitudes from 1 to 1000 keep no prefix, and below 1e-18 the prefix
            // is dropped again with factor 1.
            if (IsLog(aUnit) || IsIQunit(aUnit))
            {
                format = "#### ##0.### ### ### ###";

                if (Math.Abs(aValue) > 1000.0f)
                {
                    aFactor = 1000.0f;
                    aUnitPrefix = "k";
                }

                if (Math.Abs(aValue) < 1.0f)
                {
                    aFactor = 0.001f;
                    aUnitPrefix = "m";
                }

                if (Math.Abs(aValue) < 0.001f)
                {
                    aFactor = 0.000001f;
                    aUnitPrefix = "µ";
                }

                if (Math.Abs(aValue) < 0.000001f)
                {
                    aFactor = 0.000000001f;
                    aUnitPrefix = "n";
                }

                if (Math.Abs(aValue) < 0.000000001f)
                {
                    aFactor = 0.000000000001f;
                    aUnitPrefix = "p";
                }

                if (Math.Abs(aValue) < 0.000000000001f)
                {
                    aFactor = 0.000000000000001f;
                    aUnitPrefix = "f";
                }

                if (Math.Abs(aValue) < 0.000000000000000001f)
                {
                    aFactor = 1.0f;
                    aUnitPrefix = "";
                }

                // For example, 0.0025 in V/m is below 1, which selects m, but not below 0.001, so
                // the factor is 0.001 and f = 2.5, shown as "2.500 mV/m".
                f = aValue / aFactor;

                // adapt format to value length
                float theAbsValue = Math.Abs(f);
                // The digit count shrinks as the magnitude grows, keeping widths stable: 2.5 gives
                // "2.500", 25 gives "25.00" and 250 gives "250.0".
                if (theAbsValue >= 1000.0F)
                    format = "#### ##0";
                else if (theAbsValue >= 100.0F)
                    format = "000.0";
                else if (theAbsValue >= 10.0F)
                    format = "00.00";
                else format = "0.000";

                return (f).ToString(format) + " " + aUnitPrefix + ToString(aUnit);
            }
            else
            {
                // dB levels always carry a sign; -12.3 dBm gives "-12.30 dBm" and zero gives
                // "+0.00 dBm".
                format = "### ##0.00";
                string theSign;
                if (aValue >= 0.0d)
                    theSign = "+";
                else
                    theSign = "-";

                return theSign + (Math.Abs(aValue)).ToString(format) + " " + ToString(aUnit);
            }
        }

        /// <summary>
        /// Splits a formatted level at its last space into number text and unit symbol; "-1 234.50
        /// dBm" gives "-1234.50" and "dBm", and "2.500 mV/m" keeps the prefix in "mV/m". Group
        /// spaces are removed so the number can be parsed, and empty or space-free text is returned
        /// unchanged with an empty unit.
        /// </summary>
        public static string GetFormattedValueOnly(string aFullFormatedValue, out string aUnit)
        {
            // search for last blank
            int thePos = aFullFormatedValue.LastIndexOf(' ');
            // if no "format" is found, full value is returned
            if (aFullFormatedValue.Length == 0 || thePos < 0)
            {
                aUnit = string.Empty;
                return aFullFormatedValue;
            }
            else
            {
                aUnit = aFullFormatedValue.Substring(thePos + 1);
                // remove all blanks to enable parse
                string retVal = aFullFormatedValue.Substring(0, thePos).Replace(" ", string.Empty);
                return retVal;
            }
        }

        /// <summary>
        /// Returns the input unchanged and sets aUnit to empty on every path; the position search
        /// does not affect the result.
        /// </summary>
        public static string GetFormattedValueOnlyScope(string aFullFormatedValue, out string aUnit)
        {
            // search for last blank
            int thePos = aFullFormatedValue.LastIndexOf(' ');
            // if no "format" is found, full value is returned
            if (aFullFormatedValue.Length == 0 || thePos < 0)
            {
                aUnit = string.Empty;
                return aFullFormatedValue;
            }
            else
            {
                aUnit = string.Empty;
                return aFullFormatedValue;
            }
        }

        /// <summary>
        /// Zero yields an empty string; otherwise 1500 gives "1.5 kHz" and 3000000 gives "3 MHz".
        /// </summary>
        public static string FormatAsRbw(double aRbw)
        {
            if (aRbw == 0) return string.Empty;

            if (aRbw < 1000) return aRbw.ToString("##0") + " Hz";
            if (aRbw < 1000 * 1000) return (aRbw / 1000).ToString("##0.###") + " kHz";
            return (aRbw / (1000 * 1000)).ToString("##0.###") + " MHz";
        }
        #endregion Formatter

        #region Values


        /// <summary>
        /// True for Percent and the linear power density, current and field units; false for every
        /// dB unit, every IQ unit and any other value. ToLevelString uses a true result to choose
        /// prefix scaling instead of the signed dB format.
        /// </summary>
        public static bool IsLog(SRMUnit aScaleUnit)
        {
            switch (aScaleUnit)
            {
                case SRMUnit.dBm:
                case SRMUnit.dBV:
                case SRMUnit.dBmV:
                case SRMUnit.dBµV:
                case SRMUnit.dBA_per_m:
                case SRMUnit.dBV_per_m:
                case SRMUnit.dBmV_per_m:
                case SRMUnit.dBµV_per_m:
                case SRMUnit.dBAmpere:
                    return false;

                case SRMUnit.Percent:
                    return true;

                case SRMUnit.µW_per_cm2:
                case SRMUnit.mW_per_m2:
                case SRMUnit.Ampere:
                case SRMUnit.A_per_m:
                case SRMUnit.V_per_m:
                    return true;

                case SRMUnit.A_IQ:
                case SRMUnit.A_per_m_IQ:
                case SRMUnit.V_per_m_IQ:
                case SRMUnit.VoltRms_IQ:
                    return false;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Turns sample index times resolution (in seconds) into whole nanoseconds; Convert.ToInt64
        /// rounds to the nearest value and throws OverflowException when the product exceeds the
        /// long range. The part below one millisecond is kept apart and the rest becomes TimeSpan
        /// ticks. For example, index 3 with resolution 0.0005 gives 1500000 ns, a tail of 500000
        /// and 10000 ticks, shown as "00:00:00.001 500 000". Hours come from TotalHours, so they
        /// can exceed 23.
        /// </summary>
        public static string TimeSpanAsString(int aIndex, double aTimeResolution)
        {
            // time is in 10x ns
            long theTimeRaw = Convert.ToInt64(aIndex * aTimeResolution * 1000.0 * 1000.0 * 1000.0);
            // The remainder modulo 1e6 ns is the sub-millisecond tail; subtracting it leaves a
            // whole number of milliseconds, so the tick division by 100 is exact.
            long theTimeNano = theTimeRaw % 1000000;
            long theTimeTicks = theTimeRaw - theTimeNano;
            // convert to ticks (each tick 100 ns)
            System.TimeSpan theTimeSpan = new TimeSpan(theTimeTicks / 100);

            string theTstampString = String.Format("{0:#00}:{1:00}:{2:00}.{3:000}",
              (long)theTimeSpan.TotalHours, theTimeSpan.Minutes, theTimeSpan.Seconds, theTimeSpan.Milliseconds);
            // append ns value
            return theTstampString + theTimeNano.ToString(" 000 00#");
        }

        /// <summary>
        /// Same layout for a signed span in seconds. The sign is prepended separately because only
        /// the magnitude is formatted, and the tail is appended only when aLongFormat is true. For
        /// example, -0.0015 gives "-00:00:00.001", or "-00:00:00.001 500 000" in long format.
        /// </summary>
        public static string TimeSpanAsString(double aTimeSpan, bool aLongFormat)
        {
            string theSignPrepend = string.Empty;
            if (aTimeSpan < 0) theSignPrepend = "-";
            // time is in 10x ns
            long theTimeRaw = Math.Abs(Convert.ToInt64(aTimeSpan * 1000.0 * 1000.0 * 1000.0));
            long theTimeNano = theTimeRaw % 1000000;
            long theTimeTicks = theTimeRaw - theTimeNano;
            // convert to ticks (each tick 100 ns)
            System.TimeSpan theTimeSpan = new TimeSpan(theTimeTicks / 100);

            theSignPrepend += String.Format("{0:#00}:{1:00}:{2:00}.{3:000}",
              (long)theTimeSpan.TotalHours, theTimeSpan.Minutes, theTimeSpan.Seconds, theTimeSpan.Milliseconds);
            if (aLongFormat)
                // append ns value
                theSignPrepend += theTimeNano.ToString(" 000 00#");

            return theSignPrepend;
        }

        /// <summary>
        /// Each trigger state maps to a localized label key; unlisted states give an empty string.
        /// </summary>
        public static string TriggerStateAsString(TriggerState aTriggerState)
        {
            switch (aTriggerState)
            {
                case TriggerState.ARMED: return LanguagePicker.Instance.GetValueForID("ID_TriggerStateArmed");
                case TriggerState.NO: return LanguagePicker.Instance.GetValueForID("ID_TriggerStateNo");
                case TriggerState.STOPPED: return LanguagePicker.Instance.GetValueForID("ID_TriggerStateStopped");
                case TriggerState.TRIGGERED: return LanguagePicker.Instance.GetValueForID("ID_TriggerStateTriggered");
                case TriggerState.WAIT_ARMING: return LanguagePicker.Instance.GetValueForID("ID_TriggerStateWaitArming");
                case TriggerState.WAIT_HOLDOFF: return LanguagePicker.Instance.GetValueForID("ID_TriggerStateWaitHoldoff");
                case TriggerState.WAIT_NEXT_TRIGGER: return LanguagePicker.Instance.GetValueForID("ID_TriggerStateWaitNextTrigger");
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Reuses the localized message box button captions as yes/no text.
        /// </summary>
        public static string YesNo(bool aValue)
        {
                if (aValue)
                    return LanguagePicker.Instance.GetValueForID("ID_YesButtonMessageBox");
                else
                    return LanguagePicker.Instance.GetValueForID("ID_NoButtonMessageBox");
        }

        /// <summary>
        /// The first five cases print the enum member name with underscores turned into spaces. The
        /// numbered members and the Max and Sum members of SSS use fixed spelled-out labels, and
        /// any other value gives an empty string.
        /// </summary>
        public static string Signal(SignalTypes aSignalType)
        {
            switch (aSignalType)
            {
                case SignalTypes.Pss:
                case SignalTypes.RsAvg:
                case SignalTypes.RsMax:
                case SignalTypes.RsSum:
                case SignalTypes.Sss:
                    return aSignalType.ToString().Replace("_", " ");

                case SignalTypes.SssMax:
                    return "SSS Max";
                case SignalTypes.SssSum:
                    return "SSS Sum";

                case SignalTypes.Rs0:
                    return "RS 0";
                case SignalTypes.Rs1:
                    return "RS 1";
                case SignalTypes.Rs2:
                    return "RS 2";
                case SignalTypes.Rs3:
                    return "RS 3";

                case SignalTypes.Sss0:
                    return "SSS 0";
                case SignalTypes.Sss1:
                    return "SSS 1";
                case SignalTypes.Sss2:
                    return "SSS 2";
                case SignalTypes.Sss3:
                    return "SSS 3";
                case SignalTypes.Sss4:
                    return "SSS 4";
                case SignalTypes.Sss5:
                    return "SSS 5";
                case SignalTypes.Sss6:
                    return "SSS 6";
                case SignalTypes.Sss7:
                    return "SSS 7";
                default:
                    return string.Empty;
            }
        }

        #endregion Values
    }
}
