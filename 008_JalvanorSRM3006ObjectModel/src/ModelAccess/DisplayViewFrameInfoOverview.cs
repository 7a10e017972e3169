using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess
{
    /// <summary>
    /// What the frame of the shown measurement tells before its data are read.
    /// </summary>
    public class DisplayViewFrameInfoOverview : IDisplayViewFrameInfoOverview
    {
        private readonly MeasurementType _type;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aMeasurementFrame">frame of the shown measurement</param>
        public DisplayViewFrameInfoOverview(IMeasurementFrame aMeasurementFrame)
        {
            _type = aMeasurementFrame.MeasurementFrameInfo.MeasurementType;
        }

        /// <summary>
        /// Measurement type
        /// </summary>
        public MeasurementType Type
        {
            get { return _type; }
        }
    }
}
