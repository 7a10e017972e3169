using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer.Intefaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using SafetySetup = Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Safety;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Safety.Interfaces
{
    /// <summary>
    /// Setup for safety evaluation. The Rbw value is used only when RbwMode is Manual.
    /// </summary>
    public interface ISetupSafetyAlritra : IAveragingMethodAlritra, IYDataAlritra, INoiseCapData, ITryParsePattern
    {
        /// <summary>
        /// (OWS mode only) Not to care about / filter out or exclude  gap data.
        /// </summary>
        bool IgnoringGaps { get; set; }

        /// <summary>
        /// Auto, Manual
        /// </summary>
        RbwMode RbwMode { get; set; }
        
        /// <summary>
        /// Resolution Bandwidth used in manual mode
        /// </summary>
        double Rbw { get; }
        
        /// <summary>
        /// Limits or Margin
        /// </summary>
        MeasurementResolution DisplayCondition { get; set; }
        
        /// <summary>
        /// Absolute, Normalized, None
        /// </summary>
        DisplayType Display { get; set; }
        
        /// <summary>
        /// Resolution Bandwidth used in manual mode
        /// </summary>
        /// <param name="rbw"></param>
        void SetRbw(double rbw);

        /// <summary>
        /// Resolution Bandwidth used in manual mode
        /// </summary>
        /// <param name="rbw"></param>
        /// <returns>True if assignment was ok</returns>
        bool TrySetRbw(double rbw);
    }
}
