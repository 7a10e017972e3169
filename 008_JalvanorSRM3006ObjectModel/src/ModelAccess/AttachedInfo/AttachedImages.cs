/*
 * Wraps an image-attachment model and exposes it through both the access and the model interface,
 * so callers can read picture descriptors and bitmaps by index. Every write goes through
 * SetValues, which updates the wrapped descriptor and raises Changed with a key naming the index
 * and the fields that differed.
 */
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelExtensions.Interfaces;
using System;
using System.Drawing;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.AttachedInfo
{
    public class AttachedImages : IAttachedImages, IAttachedImagesModel
    {
        private IAttachedImagesModel _attachedImagesModel;

        public event ModelChangeHandler Changed;

        public AttachedImages(IAttachedImagesModel aAttachedImagesModel)
        {
            _attachedImagesModel = aAttachedImagesModel;
        }

        public int MaxNumberOfPictures
        {
            get
            {
                return _attachedImagesModel.MaxNumberOfPictures;
            }
        }

        public IImageDescriptor Image(int aIndex)
        {
            return _attachedImagesModel.Image(aIndex);
        }

        public Image Bitmap(int aIndex)
        {
            return _attachedImagesModel.Image(aIndex).Bitmap;
        }

        public void SetValues(int aIndex, Image aBitmap, String aPath, String aLegend)
        {
            // An index outside 0 to MaxNumberOfPictures - 1 is ignored: nothing is written and no
            // event is raised.
            if ((aIndex >= 0) && (aIndex < MaxNumberOfPictures))
            {
                String aFlags = String.Empty;
                if (_attachedImagesModel.Image(aIndex).Path != aPath)
                    aFlags += "Path,";
                if (_attachedImagesModel.Image(aIndex).Legend != aLegend)
                    aFlags += "Legend,";
                // Image does not overload the inequality operator, so this compares references,
                // not pixel content.
                if (_attachedImagesModel.Image(aIndex).Bitmap != aBitmap)
                    aFlags += "Bitmap,";
                if (aFlags.Length > 0)
                {
                    _attachedImagesModel.Image(aIndex).SetValues(aBitmap, aPath, aLegend);
                    // The trailing comma is trimmed, so a new path and legend at index 2 raise
                    // "2.Path,Legend".
                    Changed?.Invoke(aIndex.ToString() + "." + aFlags.Remove(aFlags.Length - 1));
                }
            }
        }
    }
}
