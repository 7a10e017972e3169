namespace Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph
{
    /// <summary>
    /// Carries a marker's state to event handlers. All values are fixed at construction and
    /// read-only.
    /// </summary>
    public class GraphicalMarkerChangeEventArgs : System.EventArgs
    {
        /// <summary>
        /// Name of the marker
        /// </summary>
        string _name;
        /// <summary>
        /// X-Value of the marker. Double
        /// </summary>
        double _xValue;
        /// <summary>
        /// Y-Value of the marker. Double.
        /// </summary>
        double _yValue;
        /// <summary>
        /// SnapIndex of the marker. Snaps to a value when passing.
        /// </summary>
        int _snapIndex;
        /// <summary>
        /// Y-Values of the "First" marker. Only Valid for markers 2, 3 and 4.
        /// </summary>
        double _ySecondaryValue;



        /// <summary>
        /// Callers pass the secondary value for every marker, even where it has no meaning.
        /// </summary>
        public GraphicalMarkerChangeEventArgs(string aName, double aXValue, double aYValue, double aYSecondaryValue, int aSnapIndex)
        {
            _name = aName;
            _xValue = aXValue;
            _yValue = aYValue;
            _ySecondaryValue = aYSecondaryValue;
            _snapIndex = aSnapIndex;
        }


        public string Name
        {
            get
            {
                return _name;
            }
        }

        public int SnapIndex
        {
            get
            {
                return _snapIndex;
            }
        }
        public double Xvalue
        {
            get
            {
                return _xValue;
            }
        }

        public double Yvalue
        {
            get
            {
                return _yValue;
            }
        }

        public double YSecondaryValue
        {
            get
            {
                return _ySecondaryValue;
            }
        }
    }
}
