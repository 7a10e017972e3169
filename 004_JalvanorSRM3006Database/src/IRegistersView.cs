/*
 * Declares the register view contract: localization, a measurement header, screenshot and
 * parameter display, an empty state and a settable minimum content panel size. Focus handling
 * comes from IManagedFocus.
 */
using System.Drawing;
using Jalvanor.SRM3006.Database.Views.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;

namespace Jalvanor.SRM3006.Database
{
    public interface IRegistersView : IManagedFocus
    {
        void LocalizeThis();

        void SetMeasurementHeader(MeasurementType aMasurementType, MeasurementFrameDataType aMeasurementFrameDataType, DisplayMode aDataDisplayMode);

        void ShowScreenshot(MeasurementType aMasurementType, Image aScreenshotImage);

        void ShowMeasurementParameters();

        void NothingToDisplay();

        Size MinContentPanelSize { get; set; }
    }
}
