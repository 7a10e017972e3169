/*
 * Computes pixel widths for the measurement bars and the summed secondary bars of a chart area,
 * and the share in percent of the bottom axis each group takes. The constructor fixes two
 * constants, a height divisor of 15 and a minimum width of 18, then calls Update. Update stores
 * the four sizes and recalculates only when one of them changed. The getters return the values of
 * the last recalculation.
 */
using System;

namespace Jalvanor.SRM3006.Database.Views.RegistersView
.GenericGraph.Utils
{
    public class BarWidths
    {
        // aX/Ysize: Größe des zugehörigen Displaybereichs
        // aNumberOfBars: Anzahl der Messwerte
        // aNumberOfSecondaryBars: Anzahl (aufsummierter) Störwerte
        public BarWidths(int aXsize, int aYsize, int aNumberOfBars,
            int aNumberOfSecondaryBars)
        {
            _goldenAspectRatio = 15.0;
            _minimalSpacing = 18.0;

            // The fields start at zero, so a first call whose four arguments are all zero returns
            // false here and leaves every width and axis size at zero.
            Update(aXsize, aYsize, aNumberOfBars, aNumberOfSecondaryBars);
        }

        /// <summary>
        /// Returns true when at least one argument differs from the stored value and everything was
        /// recalculated. Returns false when nothing changed, and the previous results stand.
        /// </summary>
        public bool Update(int aXsize, int aYsize, int aNumberOfBars,
            int aNumberOfSecondaryBars)
        {
            if (_xSize != aXsize || _ySize != aYsize ||
                _numberOfBars != aNumberOfBars ||
                _numberOfSecondaryBars != aNumberOfSecondaryBars)
            {
                _xSize = aXsize;
                _ySize = aYsize;
                _numberOfBars = aNumberOfBars;
                _numberOfSecondaryBars = aNumberOfSecondaryBars;

                CalculateBarWidths();
                return true;
            }
            return false;
        }

        public Double AxisBottomSize
        {
            get
            {
                return _axisBottomSize;
            }
        }

        public Double AxisBottom2ndSize
        {
            get
            {
                return _axisBottom2ndSize;
            }
        }

        public Int32 BarWidthDefault
        {
            get
            {
                return _barWidthDefault;
            }
        }

        public Int32 BarWidthNarrow
        {
            get
            {
                return _barWidthNarrow;
            }
        }

        public Int32 BarWidthWide
        {
            get
            {
                return _barWidthWide;
            }
        }

        public Int32 BarWidth2ndDefault
        {
            get
            {
                return _barWidth2ndDefault;
            }
        }

        public Int32 BarWidth2ndNarrow
        {
            get
            {
                return _barWidth2ndNarrow;
            }
        }

        public Int32 BarWidth2ndWide
        {
            get
            {
                return _barWidth2ndWide;
            }
        }

        public Boolean TrueSpacing
        {
            get
            {
                return _trueSpacing;
            }
        }

        /// <summary>
        /// Worked case: x 1000, y 300, 10 bars, 2 secondary bars. The cap is 300 / 15 = 20 and the
        /// count width is 990 / 12 = 82.5, so the width becomes 20. The secondary widths are narrow
        /// 5, default 11 and wide 17, and the axes take 20 and 4.5 percent. Since 24.5 is at most
        /// 99.5, the primary bars take the same three widths.
        /// </summary>
        private void CalculateBarWidths()
        {
            // Maximalbreite b/unter der für die Breite möglichen Obergrenze
            double maximalWidthOfBarConsideringX = _ySize / _goldenAspectRatio;

            // Berechnung der max. Breite der Peak-Bar, zur gegebenen Anzahl der Balken
            double widthOfBarConsideringNumberOfBars =
                (_xSize * 0.99) / (_numberOfBars + _numberOfSecondaryBars);

            // Anpassung der "friedlichen Koexistenz" und Begrenzung, wenn zu breit
            if (widthOfBarConsideringNumberOfBars >
                maximalWidthOfBarConsideringX)
            {
                // With zero bars in total and a positive x size, the division above yields
                // infinity, which this cap replaces.
                widthOfBarConsideringNumberOfBars =
                maximalWidthOfBarConsideringX;
            }

            // The floor is applied after the cap, so it wins when the height is below 270 pixels
            // and the cap falls under 18.
            if (widthOfBarConsideringNumberOfBars < _minimalSpacing)
            {
                /*
                 * In der Native verwenden alle Balken die Mindestbreite
                 * von 18 Pixel, bei großer Anzahl der Marker kann es zur
                 * größeren Bargabe/Fehldarstellung führen
                 */
                widthOfBarConsideringNumberOfBars = _minimalSpacing;
            }

            // Takes ten twelfths of the width. Convert.ToInt32 rounds to the nearest integer with
            // ties to even, so a width of 20 gives 16.67, which becomes 17.
            int narrowClusteredBwidth =
                Convert.ToInt32(10.0 * widthOfBarConsideringNumberOfBars / 12.0);

            // Integer division: 17 / 3 gives 5.
            _barWidth2ndNarrow = narrowClusteredBwidth / 3;

            // All integer arithmetic: with 17 and 5, (17 - 5) / 2 is 6, 2 * 6 / 4 is 3, and times
            // 2 gives 6, so the default is 11.
            _barWidth2ndDefault = _barWidth2ndNarrow +
                (int)(2 * ((narrowClusteredBwidth - _barWidth2ndNarrow) / 2) / 4) * 2;

            // Narrow plus the even part of the difference, so this equals the clustered width when
            // the difference is even and falls one short when it is odd.
            _barWidth2ndWide = _barWidth2ndNarrow +
                (int)(2 * ((narrowClusteredBwidth - _barWidth2ndNarrow) / 2));

            // A fixed 5 pixels plus one width per secondary bar, as a percentage of x: 100 * (5 +
            // 2 * 20) / 1000 = 4.5.
            _axisBottom2ndSize = 100.0 * (5 +
            _numberOfSecondaryBars * widthOfBarConsideringNumberOfBars) / _xSize;

            _axisBottomSize = 100.0 * _numberOfBars *
                widthOfBarConsideringNumberOfBars / _xSize;

            // If both axes fit within 99.5 percent, the primary bars reuse the secondary widths.
            _trueSpacing = (_axisBottomSize + _axisBottom2ndSize) <= 99.5;
            if (_trueSpacing == true)
            {
                _barWidthDefault = _barWidth2ndDefault;
                _barWidthNarrow = _barWidth2ndNarrow;
                _barWidthWide = _barWidth2ndWide;
            }
            else
            {
                // Otherwise the primary axis gets what remains of 99 percent, and one width is
                // spread over the bars plus one. Example: x 400, y 300, 30 bars, 2 secondary bars
                // gives a width of 18, a secondary axis of 10.25 and a primary axis of 88.75, and
                // 355 pixels / 31 = 11 for all three primary widths.
                _axisBottomSize = 99.0 - _axisBottom2ndSize;

                _barWidthDefault = Convert.ToInt32(_axisBottomSize *
                _xSize / 100.0) / (_numberOfBars + 1);
                _barWidthNarrow = _barWidthDefault;
                _barWidthWide = _barWidthDefault;
            }
        }

        private Int32 _xSize;
        private Int32 _ySize;
        private Int32 _numberOfBars;
        private Int32 _numberOfSecondaryBars;
        private Boolean _trueSpacing;
        private Double _axisBottomSize; // in Prozent
        /// <summary>
        /// Percent of the x size, including the fixed 5-pixel offset.
        /// </summary>
        private Double _axisBottom2ndSize;
        private Int32 _barWidthDefault;
        private Int32 _barWidthNarrow;
        private Int32 _barWidthWide;
        // Hilfsgrößen zur Verwendung in der Darstellung mit aufgesummierten
        // Störwerten (zweite X-Achse)
        private Int32 _barWidth2ndDefault;
        private Int32 _barWidth2ndNarrow;
        private Int32 _barWidth2ndWide;
        /// <summary>
        /// Both constants are set only in the constructor and are never changed afterwards.
        /// </summary>
        private Double _minimalSpacing;
        private Double _goldenAspectRatio;
    }
}
