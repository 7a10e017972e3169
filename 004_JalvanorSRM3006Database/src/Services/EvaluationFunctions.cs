using System;
using System.Collections.Generic;
using System.Linq;
using Jalvanor.SRM3006.ObjectModel.Model;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Evaluation;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.MeasurementMode;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.MeasurementMode.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Provider;

using Jalvanor.SRM3006.Infrastructure.Library;


namespace Jalvanor.SRM3006.Database.Services
{
    static class EvaluationFunctions
    {
        private static float FLT_MIN = float.NegativeInfinity;
        private static int INT_MAX = 2147483647;
        private static float FLT_MAX = 1.0e+18f;
        private static int ULONG_MAX = 2147483647;

       
        /// <summary>
        /// Factor that turns a natural log into decibels: 10 / ln 10 is about 4.343, so ln(x) * kdB
        /// gives 10*log10(x) and a dB value divided by kdB gives ln of the power.
        /// </summary>
        private static double kdB = 10.0 / Math.Log(10.0);

        /// <summary>
        /// Returns the first index from ulStartIdx up to ulCnt - 2 whose value is at least its left
        /// neighbour and greater than its right one. If none is found it returns ulCnt - 1, which
        /// ends the callers' loops. The caller must pass ulStartIdx &gt;= 1, because the left
        /// neighbour at c - 1 is read.
        /// </summary>
        private static Int32 EVAL_GetLocalMaximumIdx(int ulStartIdx, int ulCnt, IList<float> _arfsource)
        {
            // On a plateau only the rightmost sample of equal values qualifies, because the left
            // test uses <= and the right test uses >.
            int c = ulStartIdx;

            // suche lokales Maximum
            for (; c < (ulCnt - 1); c++)
                if (_arfsource[c-1] <= _arfsource[c] && _arfsource[c] > _arfsource[c + 1])
	                break;

            return (c);
        }

        //! \brief calculate peaks from A-array
        //! 
        //! \param rdStartX start value in x-axis
        //! \param rdDeltaX distance of measurement point in x-axis direction
        //! \param ulIdxStart index to start the search at
        //! \param ulCnt number of measurement point in array
        //! \param _arfsource array with measurement data
        //! \param rfThrsh Threshold for peak detection
        //! \param ulMaxPeaks maximum of peaks to calc
        //! \param pspeaks list the peaks are sorted into
        //! \return List of peaks sorted by higher amplitude
        public static IList<ItsEVAL_MEAS_POINT> EVAL_GetPeaks(double rdStartX, double rdDeltaX, int ulIdxStart, int ulCnt, IList<float> _arfsource, float rfThrsh, int ulMaxPeaks, IList<ItsEVAL_MEAS_POINT> pspeaks)	                                       
        {
            // suche lokales Maximum
            int c = ulIdxStart;
            // The first local maximum is found before the loop; each later one is found after c++
            // so the same peak is never reported twice.
            c = EVAL_GetLocalMaximumIdx(c, ulCnt, _arfsource);

            // Stops at ulCnt - 1 because a local maximum needs a right neighbour, so the last
            // sample can never be a peak.
            for (; c< (ulCnt - 1); c++, c = EVAL_GetLocalMaximumIdx( c, ulCnt, _arfsource))
            {
	                tsEVAL_MEAS_POINT measurePoint = new tsEVAL_MEAS_POINT();
	                // beinhaltet das lokale Maximum einen relevanten Pegelwert?
	                measurePoint.ulXIndex = c;
	                measurePoint.rfY = (float) _arfsource[c];
	                // X is computed from the index as a grid position: with rdStartX = 100 and
	                // rdDeltaX = 0.5, index 4 gives 102.
	                measurePoint.rdX = rdStartX + c * rdDeltaX;

                    // Peaks below rfThrsh are dropped before sorting, so they never push out a
                    // stronger peak.
                    if (measurePoint.rfY >= rfThrsh)
	                {
                        EVAL_SortMeasPointIntoList(measurePoint, ulMaxPeaks, pspeaks);
	                }
            }
            return pspeaks;
        }

        /// <summary>
        /// Keeps pspeaks in descending rfY order and caps it at ulMaxPoints entries. A new point
        /// goes in front of the first strictly smaller value, so among equal levels the earlier
        /// entry stays first.
        /// </summary>
        private static void EVAL_SortMeasPointIntoList(ItsEVAL_MEAS_POINT psMeasPoint, int ulMaxPoints, IList<ItsEVAL_MEAS_POINT> pspeaks)
        {
            // Messpunkte sind nach Wert sortiert, d.h. displayedPeaks[0] hat den
                // hoechsten Wert

                // soll der neu eingefuegte Messwert in die Liste aufgenommen werden ?
                // also: Pegel des neuen Punktes >= Pegel des letzten Punktes in der Liste ?
                //       oder: noch nicht die maximale Anzahl von Messpunkten in der Liste
                
                // an welcher Stelle muss er eingefuegt werden ?
                    
                // von links nach rechts prüfen, suche das erste Element,
                // wo der eingefuegte Messwert GROESSER als der Wert in der Liste an dieser Stelle ist
                // dann ist es die richtige Stelle
                bool punktEingefuegt = false;
                // Linear scan; fine for small ulMaxPoints, but each call costs O(n) in the list
                // length.
                for (int i = 0; i < pspeaks.Count; i++)
                    if (psMeasPoint.rfY > pspeaks[i].rfY)
                    {
                        // Inserting into a full list briefly makes it ulMaxPoints + 1 long; the
                        // trim below removes the smallest entry.
                        pspeaks.Insert(i, psMeasPoint);
                        punktEingefuegt = true;
                        break;
                    }
                    
                // wenn Punkt noch nicht eingefuegt, weil der Wert kleiner als der Werte ALLER Elemente in der Liste ist:
                // dann am Ende einhängen, falls die Liste noch nicht die maximale Groesse erreicht hat
                if (!punktEingefuegt)
                    if (pspeaks.Count <= ulMaxPoints)
                        pspeaks.Add(psMeasPoint);

                // falls nun zu viele Element in der Liste ist, letztes wieder entfernen
                if (pspeaks.Count > ulMaxPoints)
                        pspeaks.RemoveAt(pspeaks.Count - 1);
        }


        /// <summary>
        /// Same peak search as EVAL_GetPeaks, but each peak's level and X are refined by a parabola
        /// fitted through the peak and its two neighbours in the log domain.
        /// </summary>
        public static IList<ItsEVAL_MEAS_POINT> EVAL_GetPeaksWithQuadraticInterpolation(double rdStartX, double rdDeltaX, int ulIdxStart, int ulCnt, IList<float> _arfsource, float rfThrsh, int ulMaxPeaks, IList<ItsEVAL_MEAS_POINT> pspeaks, SRMUnit aUnit)	                                       
        {
   
            Boolean sourceIsDb;
            // berechne Korrektur fuer leistungsproportionale Messgroessen
            double sqrCorrection = 1.0;
            // sqrCorrection = 2 squares amplitude-like values, so the fit works on a quantity
            // proportional to power. Units grouped with sourceIsDb = true are already logarithmic
            // and are converted with kdB instead of Math.Log.
            switch (aUnit)
            {
                case SRMUnit.VoltRms_IQ:
                case SRMUnit.V_per_m:
                case SRMUnit.A_per_m:
                case SRMUnit.Ampere:
                    sqrCorrection = 2.0; 
                    sourceIsDb = false; 
                    break;
                case SRMUnit.mW_per_m2:
                case SRMUnit.µW_per_cm2:
                    sourceIsDb = false; 
                    break;
                case SRMUnit.dBµV_per_m:
                case SRMUnit.dBA_per_m:
                case SRMUnit.dBV_per_m:
                case SRMUnit.dBmV_per_m:
                case SRMUnit.dBAmpere:
                case SRMUnit.dBV:
                case SRMUnit.dBmV:
                    sourceIsDb = true;
                    break;

                case SRMUnit.dBm:
                    sourceIsDb = true; // since these units are already logarithmic
                    break;

                default:
                    sourceIsDb = true;
                    break;
            }

            // suche lokales Maximum
                
            tsEVAL_MEAS_POINT measurePoint = new tsEVAL_MEAS_POINT();
            int c = ulIdxStart;
            c = EVAL_GetLocalMaximumIdx(c, ulCnt, _arfsource);

            // c stays between 1 and ulCnt - 2 inside the loop, so reading c - 1 and c + 1 in
            // EVAL_FindPeakOfParabola stays in range.
            for(; c < (ulCnt-1); c++, c = EVAL_GetLocalMaximumIdx( c, ulCnt, _arfsource))
            {
                // find peak of parabola through the three points
					EVAL_FindPeakOfParabola(rdStartX, rdDeltaX, c, _arfsource, out measurePoint,
                                        sourceIsDb, sqrCorrection);

	                // beinhaltet das lokale Maximum einen relevanten Pegelwert?
	                measurePoint.ulXIndex = c;
	                
                    if (measurePoint.rfY >= rfThrsh)
	                {
                        EVAL_SortMeasPointIntoList(measurePoint, ulMaxPeaks, pspeaks);
	                }
            }
            return pspeaks;
        }

        private static void EVAL_FindPeakOfParabola(
				double rdStartX,	double rdDeltaX,	Int32 ulIdx,		IList<float> arfSource,
				out tsEVAL_MEAS_POINT psMeasPoint, Boolean aSourceIsDb, double sqrCorrection)
	        {
            psMeasPoint = new tsEVAL_MEAS_POINT();

		        // alpha, beta and gamma are the natural-log levels at ulIdx - 1, ulIdx and ulIdx +
		        // 1.
		        double alpha, beta, gamma;
		        if (aSourceIsDb)
		        {
			        alpha = arfSource[ulIdx-1] / kdB + 1e-38;
			        beta  = arfSource[ulIdx]   / kdB + 1e-38;
			        gamma = arfSource[ulIdx+1] / kdB + 1e-38;
                }
		        else
                {
			        // Adding 1e-38 keeps Math.Log away from log(0) = -infinity when a sample is
			        // exactly zero.
			        alpha = Math.Log(arfSource[ulIdx-1] + 1e-38) * sqrCorrection;
			        beta  = Math.Log(arfSource[ulIdx]   + 1e-38) * sqrCorrection;
			        gamma = Math.Log(arfSource[ulIdx+1] + 1e-38) *sqrCorrection;
                }

		        // For y(t) = beta + grad*t + curv*t^2 through t = -1, 0, +1: grad = (gamma -
		        // alpha) / 2 and curv = (gamma + alpha) / 2 - beta. The vertex is then at t =
		        // -grad / (2*curv).
		        double grad = (gamma - alpha) * 0.5;
		        double curv = (gamma + alpha) * 0.5 - beta;

		        double peakLevel, peakPositionInSamples;
                // The fit is used only for a downward parabola (curv < 0) that is not too sharp;
                // -1.3863 is about -ln 4. Otherwise the sample itself is kept with no X offset.
                if (-1.3863 < curv &&  curv < 0.0 )
		        {
					// Example: alpha = 0, beta = 1, gamma = 0.5 gives grad = 0.25 and curv =
					// -0.75, so the peak is at t = 0.1667 with level about 1.0208.
					peakPositionInSamples = -0.5 * grad / curv;
					peakLevel = beta + grad * peakPositionInSamples + curv * peakPositionInSamples * peakPositionInSamples;
		        }
		        else
		        {
			        peakPositionInSamples = 0.0;
			        peakLevel = beta;
                }
		        if (aSourceIsDb)
                {
					psMeasPoint.rfY = (float)(peakLevel * kdB);
                }
		        else
                {
					// Dividing by sqrCorrection before Math.Exp undoes the squaring, so rfY comes
					// back in the source's own linear scale.
					psMeasPoint.rfY = (float)Math.Exp(peakLevel / sqrCorrection);
                }

		        // The sub-sample offset moves X between grid points: offset 0.25 at rdDeltaX = 10
		        // shifts the peak 2.5 to the right.
		        psMeasPoint.rdX = rdStartX + (ulIdx + peakPositionInSamples) * rdDeltaX;
	        }


        /// <summary>
        /// Interpolates Y at rdX by fitting a parabola to ln(base value) at three neighbouring grid
        /// points and converting back with exp. Returns ReturnError and Y = 0 when the three points
        /// do not all fit in the array.
        /// </summary>
        public static teRETURN_CODE EVAL_CalcQuadraticInterpolation(
        double rdStartX,	/* Startwert der x-Achse */
	    double rdDeltaX,	/* Abstand zwischen zwei Y-Werten, der auf der X-Achse einzutragen wäre */
        Int32 ulCnt, 
	    IList<float> _arfsource,
	    double rdX,	/* X-Wert, für den Y-Wert abzuleiten ist */
	    out float prfInterpolatedY,
        SRMUnit aMeasurementUnit
    )
        {
	        // determine three points: (rdXa,rfYa), (rdXb,rfYb), (rdXc,rfYc) for quadratic interpolation
	        double rdXa, rdXb, rdXc;						
	        double rfYa;
	        double rfYb;
	        double rfYc;

	        // Anfang und Laenge der Resolution ermitteln
	        // unabhaengig von rdStartX
	        double rdOffset = rdX + rdDeltaX * 0.5 - rdStartX;	// so viel Hz nach Anfang der Resolution
	        // The half-step offset rounds to the nearest grid index: with rdStartX = 0, rdDeltaX =
	        // 1 and rdX = 3.4, rdFloatIndex = 3.9, which floors to 3.
	        double rdFloatIndex = rdOffset / rdDeltaX;				// dazugehoeriger Index in Ausgabearray

	        int ulIdxBelow = (int) Math.Floor(rdFloatIndex);
	        int ulIdxAbove;

            // calculate index of below and above measurement point
            if (ulIdxBelow > 0)
            {
		        // Centres the three support points on the nearest index: the points are ulIdxBelow
		        // - 1, ulIdxBelow and ulIdxBelow + 1 of the rounded index.
		        ulIdxBelow--;	
		        ulIdxAbove = ulIdxBelow + 2;			
            }
            else
            {
		        ulIdxBelow = 0;						
		        // With no point to the left, ulIdxAbove is set out of range so the check below
		        // rejects the call.
		        ulIdxAbove = ULONG_MAX;	
            }

	        // check if range of above and below idex of array..
	        if (ulIdxAbove < ulCnt)
	        {
	            // ..yes

		        // ... hole Stuetzstellen
		        rdXa = rdDeltaX * ulIdxBelow + rdStartX;
		        rdXb = rdDeltaX * (ulIdxBelow + 1) + rdStartX;
		        rdXc = rdDeltaX * ulIdxAbove + rdStartX;
		
		        // load Y-Values
                rfYa = JalvanorConverter.GetBaseValueFromMeasuredValue(_arfsource[ulIdxBelow], aMeasurementUnit);
                rfYb = JalvanorConverter.GetBaseValueFromMeasuredValue(_arfsource[ulIdxBelow + 1], aMeasurementUnit);
                rfYc = JalvanorConverter.GetBaseValueFromMeasuredValue(_arfsource[ulIdxAbove], aMeasurementUnit);
		
		        double ra; // koeffizient für x^2
		        double rb; // koeffizient für x
                double rc; // absolutglied

		        // calculate quadratic function from knowing three points: (rdXa,rfYa), (rdXb,rfYb), (rdXc,rfYc)
                EVAL_CalcQuadraticFunction(rdXa, Math.Log(rfYa), rdXb, Math.Log(rfYb), rdXc, Math.Log(rfYc), out ra, out rb, out rc);

                // set rdX 0 to rdXa
                rdX = rdX - rdXa;

                // y = cc + b * (x) + a * (x)^2, x==(rdX - rdXa)
	            prfInterpolatedY = (float)JalvanorConverter.GetUnitValueFromBaseValue(
                                        Math.Exp( ra * rdX * rdX + rb * rdX + rc), aMeasurementUnit);
                return teRETURN_CODE.ReturnOkay;
                
            }

            // ..no
	        prfInterpolatedY = 0.0f;
	        return teRETURN_CODE.ReturnError;
        }

        // **************************************************************

        private static void EVAL_CalcQuadraticFunction(
		double rdX1, double rdY1,
		double rdX2, double rdY2,
		double rdX3, double rdY3,
		out double prdA, out double prdB, out double prdC
	    )
        {
	        /*
	        y(x) = a(x2)  + bx + c
     
	        teX1 = 0;				// setze x1 auf 0 als referenzpunkt

	        y1 = a*(x1  - teX1)^2	+ b*(x1  - teX1)	+ cc
	        y2 = a*(x2  - teX1)^2	+ b*(x2  - teX1)	+ cc
	        y3 = a*(x3  - teX1)^2	+ b*(x3  - minX)	+ cc

	        y1 =						cc				| in likes

	        y2 = a*r2^2					+ b*r2			| x2-teX1 = r2

	        y3 = a*r3^2					+ b*r3			| x3-teX1 = r3

	        };

	    */
            
	        double r2 = rdX2 - rdX1;				// -> (x2 - x1) == r2; für teX1 = 0
	        // With x1 as origin, y1 = c directly, and a and b follow from the other two points.
	        // Two equal X values make the denominator zero.
	        double r3 = rdX3 - rdX1;				// -> (x3 - x1) == r3; für teX1 = 0

	        prdC = rdY1;									// y1 = cc

	        // Example: points (0,1), (1,2), (2,5) give r2 = 1, r3 = 2, so a = (2 - 1 - 4 + 5) / (4
	        // - 2) = 1, b = (2 - 1 - 1) / 1 = 0 and c = 1.
	        prdA = (rdY1 * r3 - rdY1 * r2 - rdY2 * r3 + rdY3 * r2) / (r3 * r3 * r2 - r2 * r2 * r3);
	        prdB = (rdY2 - rdY1 - prdA * r2 * r2) / r2;
	        //			    godel(X2) = godel(X1) + A*Delta(X2)^2 + B*Delta(X2)

        }


//! \brief get highest peak from list
//! 
//! the list is sorted by amplitude, so the first peak is the highest
//! \param psPeaks pointer on list
//! \return highest peak
        public static ItsEVAL_MEAS_POINT EVAL_HighestPeak(IList<ItsEVAL_MEAS_POINT> psPeaks)
        {
            // Relies on the list being sorted by EVAL_SortMeasPointIntoList; an empty list throws.
            return psPeaks[0];
        }

//! \brief get next lower peak from list
//! 
//! runs through the list to find the next peak with lower amplitude than the last one
//! \param psPeaks pointer on list
//! \param rdX x value of current point
//! \param rfY y value of current point
//! \return big measured point, first peak in list if not found
        public static ItsEVAL_MEAS_POINT EVAL_NextLowerPeak(IList<ItsEVAL_MEAS_POINT> psPeaks, double rdX, float rfY, double rdDeltaX)
        {
	        // Picks the largest peak strictly below rfY, so equal levels are skipped. rdX and
	        // rdDeltaX are not used.
	        ItsEVAL_MEAS_POINT result = null;

	        for (int c = 0; c < psPeaks.Count; c++)
	        {
		        if (psPeaks[c].rfY < rfY)
		        {
			        if (result == null || result.rfY < psPeaks[c].rfY)
					        result = psPeaks[c];
		        }
	        }
	        
            if (result != null)
	        {
		        return result;
	        }

	        // Falls back to the highest peak when nothing is lower, so stepping down wraps around
	        // to the top.
	        return psPeaks[0];
        }
 //! \brief get next higher peak from list
//! 
//! runs through the list to find the next peak with higher amplitude than the last one
//! \param psPeaks pointer on list
//! \param rdX x value of current point
//! \param rfY y value of current point
//! \return big measured point, first peak in list if not found
        public static ItsEVAL_MEAS_POINT EVAL_NextHigherPeak(IList<ItsEVAL_MEAS_POINT> psPeaks, double rdX, float rfY, double rdDeltaX)
        {
	        // Picks the smallest peak strictly above rfY; with none, it returns the highest peak.
	        ItsEVAL_MEAS_POINT result = null;

	        for (int c = 0; c < psPeaks.Count; c++)
	        {
		        if (psPeaks[c].rfY > rfY)
		        {
			        if (result == null || result.rfY > psPeaks[c].rfY)
					        result = psPeaks[c];
		        }
	        }
	        
            if (result != null)
	        {
		        return result;
	        }

	        return psPeaks[0];
        }
 //! \brief get next peak left from current cursor position
//! 
//! \param psPeaks pointer on list
//! \param rdX x value of current point
//! \param rdDeltaX 
//! \return big measured point, first peak in list if not found
        public static ItsEVAL_MEAS_POINT EVAL_NextPeakLeft(IList<ItsEVAL_MEAS_POINT> psPeaks, double rdX, double rdDeltaX)
        {
	        // Picks the peak with the largest X strictly left of rdX. If none exists it returns
	        // the highest peak, not a wrap to the far right.
	        ItsEVAL_MEAS_POINT result = null;

	        for (int c = 0; c < psPeaks.Count; c++)
	        {
		        if (psPeaks[c].rdX < rdX )
		        {
			        if (result == null || result.rdX < psPeaks[c].rdX)
					        result = psPeaks[c];
		        }
	        }
	        
            if (result != null)
	        {
		        return result;
	        }

	        return psPeaks[0];        
        }
 //! \brief get next peak right from current cursor position
//! 
//! \param psPeaks pointer on list
//! \param rdX x value of current point
//! \param rdDeltaX 
//! \return big measured point, first peak in list if not found
        public static ItsEVAL_MEAS_POINT EVAL_NextPeakRight(IList<ItsEVAL_MEAS_POINT> psPeaks, double rdX, double rdDeltaX)
        {
	        // Picks the peak with the smallest X strictly right of rdX; if none exists it returns
	        // the highest peak.
	        ItsEVAL_MEAS_POINT result = null;

	        for (int c = 0; c < psPeaks.Count; c++)
	        {
		        if (psPeaks[c].rdX > rdX)
		        {
			        if (result == null || result.rdX > psPeaks[c].rdX)
					        result = psPeaks[c];
		        }
	        }
	        
            if (result != null)
	        {
		        return result;
	        }

	        return psPeaks[0];        
        }

 //! \brief get peak for specific x value
//! 
//! if peak is not found return last peak in list
//! \param psPeaks pointer on list
//! \param rdX x value of current point
//! \return big measured point
        public static ItsEVAL_MEAS_POINT EVAL_NextPeakByX(IList<ItsEVAL_MEAS_POINT> psPeaks, double rdX)
        {
            // Returns the peak whose X is closest to rdX. The last list entry is used as the
            // "nothing chosen yet" marker and is also the fallback result.
            int counter = 0;
            ItsEVAL_MEAS_POINT psPoint = psPeaks[counter];
            ItsEVAL_MEAS_POINT psLast = psPeaks[psPeaks.Count-1];
            ItsEVAL_MEAS_POINT minimum = psLast;

            while (psPoint != psLast)
            {
                if (minimum == psLast || (Math.Abs(rdX - psPoint.rdX) < Math.Abs(rdX - minimum.rdX)))
                {
                    minimum = psPoint;
                }

                // counter is post-incremented, so index 0 is checked twice; the loop ends when the
                // last entry is reached, which is compared after the loop.
                psPoint = psPeaks[counter++];
            }
            if (Math.Abs(rdX - psLast.rdX) < Math.Abs(rdX - minimum.rdX))
            {
                minimum = psLast;
            }

            if (minimum != psLast)
            {
                return minimum;
            }
            else
            {
                return psPeaks[psPeaks.Count - 1];
            }
        }


//! \brief calculate the integration o over a bandwidth
//! 
//! Calculate the sum of power of the measurement points starting from frequency
//! rdIFmin to rdIFmax, scaled by resolution and noise bandwidth.
//! rdStartF and rdStopF are the frequency limits for measurements that already have been done.
//! \param rdStartF start frequency
//! \param rdDeltaF measurement resolution
//! \param rdRBW resolution bandwidth
//! \param arfsource data array
//! \param rdIFmin start frequency to consider
//! \param rdIFmax end frequency to consider
//! \param pIntegralValue result value of calculation in display unit
        public static teRETURN_CODE EVAL_IntegrationOverFB(
        	double rdStartF,              
            double rdDeltaF,             
	        double rdRBW,
            Int32 ulCnt,
            IList<float> _arfsource,	
	        double rdIFmin,
	        double rdIFmax,
	        ref float pIntegralValue,
            SRMUnit aMeasurementUnit,
            SRMUnit aDisplayUnit)
        {
    		Int32 lIFminIdx;	// data index of first value to be integrated		
	        Int32 lIFmaxIdx;	// data index of last value to be integrated		
	        double rdRESminIdx;
	        double rdRESmaxIdx;
	        double rdVal;
	        double rdKu;

            // rdStopF is one step past the last sample: 100 points starting at 0 with rdDeltaF = 1
            // give 100.
            double rdStopF = rdStartF + (rdDeltaF* ulCnt);
	        double rRESdeltaInv = 1.0 / rdDeltaF;

	        // Check limits
	        if (rdIFmin < rdStartF - rdDeltaF)
		        return teRETURN_CODE.ReturnError;

	        // The band may reach up to one step beyond the measured range on either side.
	        if (rdIFmax > rdStopF + rdDeltaF)
		        return teRETURN_CODE.ReturnError;

            // The band must be at least four resolution bandwidths wide; Math.Round rounds the
            // width to a whole number before the comparison.
            if (Math.Round(rdIFmax - rdIFmin) < 4.0 * rdRBW)
		        return teRETURN_CODE.ReturnError;

	        // determine minimum and maximum dataindex
	        rdRESminIdx = (rdIFmin - rdStartF) * rRESdeltaInv + 0.5;
	        // The +0.5 and -0.5 shifts treat each sample as covering half a step on each side. The
	        // fractional parts become weights for the partly covered edge samples.
	        rdRESmaxIdx = (rdIFmax - rdStartF) * rRESdeltaInv - 0.5;
	        lIFminIdx	= (Int32) rdRESminIdx + 1;
	        // rdRESminIdx now holds the fraction of sample lIFminIdx - 1 that lies inside the
	        // band, between 0 and 1.
	        rdRESminIdx = lIFminIdx - rdRESminIdx;							// feature, how much of the index is not needed
	        lIFmaxIdx	= (Int32) rdRESmaxIdx;
	        rdRESmaxIdx = rdRESmaxIdx - lIFmaxIdx;							// feature, how much of the index is not needed

	        // check array indices to avoid access violation; the right edge sample lIFmaxIdx + 1
	        // is read too
	        if(lIFminIdx >= ulCnt || lIFmaxIdx + 1 >= ulCnt)
	            return teRETURN_CODE.ReturnError;

	        // Extra hard index limit that applies in addition to ulCnt.
	        if( (lIFminIdx >= 27516) || (lIFmaxIdx >= 27516) )	
	            return teRETURN_CODE.ReturnError;

	        // Sum of linear base values: the partial left edge sample, then all full samples, then
	        // the partial right edge sample. lIFminIdx must be >= 1, and lIFmaxIdx + 1 must be <
	        // ulCnt.
	        rdVal = rdRESminIdx * JalvanorConverter.GetBaseValueFromMeasuredValue(_arfsource[lIFminIdx-1], aMeasurementUnit);	// ... which sums up to Poutside = Poutside + rdVal(1 - rdLastDelta)
	        for (int c = lIFminIdx; c <= lIFmaxIdx; c++)			
		        rdVal += JalvanorConverter.GetBaseValueFromMeasuredValue(_arfsource[c], aMeasurementUnit);

	        rdVal += rdRESmaxIdx * JalvanorConverter.GetBaseValueFromMeasuredValue(_arfsource[lIFmaxIdx + 1], aMeasurementUnit);

	        // Scales the summed power per bin to total band power: multiply by the bin width and
	        // divide by the RBW times 1.0552.
	        rdKu = rdVal * rdDeltaF / 1.0552 / rdRBW;

            pIntegralValue = (float)JalvanorConverter.GetUnitValueFromBaseValue(rdKu, aDisplayUnit);
        	
	        return teRETURN_CODE.ReturnOkay;
        }
 
//! \brief calculate highest value in unbroken range
//! 
//! consider _rfsource[aFirstToConsider] to _rfsource[aLastToConsider]
//! \param aFirstToConsider start value for calculation
//! \param aLastToConsider end value for calculation
//! \param _rfsource source data
//! \param prfHighestVal measured result
//! \param pulIndex index of highest value
        public static teRETURN_CODE EVAL_GetHighestValue(
                                    int aFirstToConsider, 
                                    int aLastToConsider,
                                    IList<float> _arfsource,
                                    out float prfHighestVal,     
                                    out int pulIndex)
            {
            prfHighestVal = 0.0f;
	        pulIndex = 0;

	        // Starts at negative infinity so the first value always replaces it, even very small
	        // dB levels.
	        float temprfHighestVal = FLT_MIN;

	        // A range of a single index is rejected as an error, not treated as a one-element
	        // search.
	        if (aFirstToConsider == aLastToConsider)
	        {
                return teRETURN_CODE.ReturnError;
	        }


			if (_arfsource.Count == 0)
			{
				return teRETURN_CODE.ReturnError;
			}

	        // Reported if no element beats negative infinity, for example when the range is empty
	        // or all values are NaN.
	        prfHighestVal = -8.8e21f; //  default-value

	        // find the highest value of the array
	        for (int c = aFirstToConsider; c <= aLastToConsider; c++)
	        {
                if ((_arfsource[c]) > temprfHighestVal)
		        {
			        // Aktuellen Maximalwert sichern
			        temprfHighestVal = _arfsource[c];
			        // Axenwert sichern
			        prfHighestVal = temprfHighestVal;
			        // Index der lokalen Extremstelle sichern
			        pulIndex = c;
		        }
	        }

        	return teRETURN_CODE.ReturnOkay;
        }


  //! \brief calculate next lower value in unbroken range 
  //! 
  //! consider _rfsource[aFirstToConsider] to _rfsource[aLastToConsider]
  //! \param aFirstToConsider start value for calculation
  //! \param aLastToConsider end value for calculation
  //! \param _rfsource source data
  //! \param rfValToCmp value to to compare
  //! \param ulIndexToCmp index in data array 
  //! \param prfOutVal result value
  //! \param pulIndex index of result value in data array
        public static teRETURN_CODE EVAL_GetNextLowerValue(
                                    int aFirstToConsider, 
                                    int aLastToConsider,
                                    IList<float> _arfsource,
                                    float rfValToCmp,
                                    Int32 ulIndexToCmp,
                                    out float prfOutVal,     
                                    out Int32 pulIndex)
            {
            prfOutVal = 0.0f;
	        pulIndex = 0;

	        bool blValFound = false;
	        float temprfOutVal = FLT_MIN;
	        
	        Int32 lIndexToCmp = ulIndexToCmp;

	        if (aFirstToConsider == aLastToConsider)
	        {
                return teRETURN_CODE.ReturnError;
	        }
				
			if (_arfsource.Count == 0)
			{
				return teRETURN_CODE.ReturnError;
			}

			if (ulIndexToCmp > INT_MAX) // to avoid error of casting negative value
			{
				return teRETURN_CODE.ReturnError;
			}


	        // find the lower position relative to value rfValToCmp
	        for (int c = aFirstToConsider; c <= aLastToConsider; c++)
	        {
                // Looks for the largest value strictly below rfValToCmp, skipping the element at
                // ulIndexToCmp itself.
                if ((_arfsource[c] < rfValToCmp) &&
                    (_arfsource[c] > temprfOutVal) &&
                    (Math.Abs(lIndexToCmp - c) != 0))
		        {
			        // if value valid take, save it
			        blValFound = true;

			        // Aktuellen Maximalwert sichern
			        temprfOutVal = _arfsource[c];
			        // Axenwert sichern
			        prfOutVal = temprfOutVal;
			        // Index der lokalen Extremstelle sichern
			        pulIndex = c;
		        }
	        }
	        // When nothing is lower, it returns Okay with the input value and index unchanged, so
	        // a cursor stays where it is.
	        if (!blValFound)
	        {
		        prfOutVal = rfValToCmp;
		        pulIndex = ulIndexToCmp;
	        }
	        
	        return teRETURN_CODE.ReturnOkay;
        }

  //! \brief calculate next higher value in unbroken range 
  //! 
  //! consider _rfsource[aFirstToConsider] to _rfsource[aLastToConsider]
  //! \param aFirstToConsider start value for calculation
  //! \param aLastToConsider end value for calculation
  //! \param _rfsource source data
  //! \param rfValToCmp value to to compare
  //! \param ulIndexToCmp index in data array 
  //! \param prfOutVal result value
  //! \param pulIndex index of result value in data array
        public static teRETURN_CODE EVAL_GetNextHigherValue(
                                    int aFirstToConsider, 
                                    int aLastToConsider,
                                    IList<float> _arfsource,
                                    float rfValToCmp,
                                    Int32 ulIndexToCmp,
                                    out float prfOutVal,     
                                    out Int32 pulIndex)
            {
            prfOutVal = 0.0f;
	        pulIndex = 0;

	        bool blValFound = false;
	        // FLT_MAX is 1e18, not float.MaxValue, so values at or above 1e18 can never be chosen.
	        float temprfOutVal = FLT_MAX;
	        Int32 lIndexToCmp = ulIndexToCmp;

	        if (aFirstToConsider == aLastToConsider)
	        {
                return teRETURN_CODE.ReturnError;
	        }

			if (_arfsource.Count == 0)
			{
				return teRETURN_CODE.ReturnError;
			}

			if (ulIndexToCmp > INT_MAX) // to avoid error of casting negative value
			{
				return teRETURN_CODE.ReturnError;
			}


	        // find the higher position relative to value rfValToCmp
	        for (int c = aFirstToConsider; c <= aLastToConsider; c++)
	        {
                // Looks for the smallest value strictly above rfValToCmp, excluding the element at
                // ulIndexToCmp.
                if ((_arfsource[c] > rfValToCmp) &&
                    (_arfsource[c] < temprfOutVal) &&
                    (Math.Abs(lIndexToCmp - c) != 0))
		        {
			        // if value valid take, save it
			        blValFound = true;

			        // Aktuellen Maximalwert sichern
			        temprfOutVal = _arfsource[c];
			        // Axenwert sichern
			        prfOutVal = temprfOutVal;
			        // Index der lokalen Extremstelle sichern
			        pulIndex = c;
		        }
	        }

	        if (!blValFound)
	        {
		        prfOutVal = rfValToCmp;
		        pulIndex = ulIndexToCmp;
	        }
	        
	        return teRETURN_CODE.ReturnOkay;
        }

	    public static teRETURN_CODE EVAL_GetHighestValueConform(
									Int32 ulCnt, 
									IList<float> _arfsource,
									float rfValToCmp,
									Int32 ulIndexToCmp,     
									float prfOutVal,     
									Int32 pulIndex)
	    {
		    	// prfOutVal and pulIndex are by-value parameters here, so the results stay inside
		    	// this method and only the return code reaches the caller.
		    	return EVAL_GetHighestValue(0, ulCnt-1, _arfsource, out prfOutVal, out pulIndex);
	    } 

//! \brief get next value in A/B array left from actual value
//! 
//! \param ulCnt size of array
//! \param _rfsource source data
//! \param rfValToCmp value to to compare
//! \param ulIndexToCmp index in data
//! \param prfOutVal result value
//! \param pulIndex index of result value in data array
        public static teRETURN_CODE EVAL_GetNextValueLeft(
                                    Int32 ulCnt, 
                                    IList<float> _arfsource,    
                                    float rfValToCmp,
                                    Int32 ulIndexToCmp,
                                    out float prfOutVal,     
                                    out Int32 pulIndex)
        {
	        prfOutVal = 0.0f;
	        pulIndex = 0;

	
	        if (ulCnt == 0)
	        {
                return teRETURN_CODE.ReturnError;
	        }

			if (_arfsource.Count == 0)
			{
				return teRETURN_CODE.ReturnError;
			}

	        // Stops at index 0 instead of wrapping around. A negative or out-of-range ulIndexToCmp
	        // is not checked.
	        if (ulIndexToCmp > 0 )
		        pulIndex = ulIndexToCmp - 1;
	        else
		        pulIndex = ulIndexToCmp;

	        prfOutVal = _arfsource[pulIndex];
	        return teRETURN_CODE.ReturnOkay;
        }
   
//! \brief get next value in A/B array right from actual value
//! 
//! \param ulCnt size of array
//! \param _rfsource source data
//! \param rfValToCmp value to to compare
//! \param ulIndexToCmp index in data
//! \param prfOutVal result value
//! \param pulIndex index of result value in data array
        public static teRETURN_CODE EVAL_GetNextValueRight(
                                    Int32 ulCnt, 
                                    IList<float> _arfsource,    
                                    float rfValToCmp,
                                    Int32 ulIndexToCmp,
                                    out float prfOutVal,     
                                    out Int32 pulIndex)
        {
	        prfOutVal = 0.0f;
	        pulIndex = 0;

	
	        if (ulCnt == 0)
	        {
                return teRETURN_CODE.ReturnError;
	        }

			if (_arfsource.Count == 0)
			{
				return teRETURN_CODE.ReturnError;
			}

	        // Stops at the last index ulCnt - 1 instead of wrapping around.
	        if (ulIndexToCmp < ulCnt - 1 )
		        pulIndex = ulIndexToCmp + 1;
	        else
		        pulIndex = ulIndexToCmp;

	        prfOutVal = _arfsource[pulIndex];

	        return teRETURN_CODE.ReturnOkay;
        }
//! \brief calculate the duty cycle
//! 
//! Duty cycle = average power / highest peak power
//! \param ulCnt size of array
//! \param arfAvgValues average values
//! \param arfMaxValues peak values
    public static float EVAL_GetDutyCycle(
                                int ulCnt, 
                                IList<float> arfAvgValues,
                                IList<float> arfMaxValues,
                                SRMUnit aMeasurementUnit)
    {
            // Ratio of the mean linear average power to the largest linear peak power, so 1.0
            // means the signal is always on. ulCnt = 0 divides by zero and gives NaN.
            float rfDutyCycle;

                float rfAveragePower = 0.0f;           // gemittelte Leistung in Watt
	            float rfMaxPower = FLT_MIN;           // Spitzenleistung in Watt

        	    for (int c = 0; c < ulCnt; c++)
		            rfAveragePower += (float)JalvanorConverter.GetBaseValueFromMeasuredValue( arfAvgValues[c], aMeasurementUnit);

	                // The mean is taken over ulCnt samples, not over arfAvgValues.Count.
	                rfAveragePower /= ulCnt;

            	    
                for(int c = 0; c < ulCnt; c++)
		            {
                        float rfCurrentPower = (float)JalvanorConverter.GetBaseValueFromMeasuredValue( arfMaxValues[c], aMeasurementUnit);
                        if (rfCurrentPower > rfMaxPower)
			                rfMaxPower = rfCurrentPower;
		            }

	            rfDutyCycle = rfAveragePower/rfMaxPower;

                return rfDutyCycle;
    
    }


    }
}
