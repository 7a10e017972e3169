/*
 * Declares two SetScreenshot overloads, one taking an image and one taking no arguments.
 */
using System.Drawing;

namespace Jalvanor.SRM3006.Database
{
    public interface IScreenshotView
    {
        void SetScreenshot(Image aScreenshot);

        void SetScreenshot();
    }
}
