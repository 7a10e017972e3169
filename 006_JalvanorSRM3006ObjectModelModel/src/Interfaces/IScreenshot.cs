/*
 * A dataset that carries a screenshot image and a flag telling whether it has been read.
 */
using System.Drawing;

namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface IScreenshot : IDataset
  {
    bool IsScreenshotRead { get; }

    Image ScreenshotImage { get; }
  }
}
