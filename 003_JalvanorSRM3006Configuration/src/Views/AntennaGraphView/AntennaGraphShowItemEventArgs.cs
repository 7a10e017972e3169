using System;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryAntenna.Interfaces;

namespace Jalvanor.SRM3006.Configuration.Views.AntennaGraphView
{
    /// <summary>
    /// Eventargs to provide the antenna and the display options the graph is drawn with
    /// </summary>
    public class AntennaGraphShowItemEventArgs : EventArgs
    {
        private IAntenna _actualAntenna;
        private AntennaViewOptionsSettings _settings;

        public AntennaGraphShowItemEventArgs(IAntenna actualAntenna, AntennaViewOptionsSettings settings)
        {
            _actualAntenna = actualAntenna;
            _settings = settings;
        }

        public IAntenna ActualAntenna
        {
            get { return _actualAntenna; }
        }

        public AntennaViewOptionsSettings Settings
        {
            get { return _settings; }
        }
    }
}
