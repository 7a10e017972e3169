/*
 * Exposes the attached images and sets one by index together with its path and legend.
 */
using System.Drawing;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;

namespace Jalvanor.SRM3006.Database.Views.DatabaseInfoView.Interfaces
{
    public interface IDatabaseInfoImageData
    {
        IAttachedImages Images { get; }

        void SetImage(int aIndex, Image aBitmap, string aPath, string aLegend);
    }
}
