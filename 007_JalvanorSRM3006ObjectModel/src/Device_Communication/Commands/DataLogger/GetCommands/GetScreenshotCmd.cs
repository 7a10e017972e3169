/*
 * Fetches one stored screenshot image and hands it to sub-measurement 1 of the screenshot. The
 * constructor builds the request from the index in the screenshot's Info. validate requires
 * exactly two fields, the binary block and the error number. It turns the block into bytes,
 * decodes them as an image and stores a copy. Every failure after base validation marks field 0,
 * which gives ParameterErrorIndex 1.
 */
using System;
using System.Drawing;
using System.IO;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Screenshots.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Device_Communication.Commands.Common;
using Jalvanor.SRM3006.ObjectModel.Device_Communication.Helper;

namespace Jalvanor.SRM3006.ObjectModel.Device_Communication.Commands.DataLogger.GetCommands
{
    /// <summary>
    /// Reads a stored screenshot: "DL_SCREEN? index;" answers the image file as a binary block and
    /// the error number. The image goes into the screenshot's sub-measurement 1.
    /// </summary>
    internal class GetScreenshotCmd : Command
    {
        private const int LengthOfResponse = 2;
        private const int ImageDataIndex = 0;
        private const int ScreenshotSubindex = 1;

        private readonly ISubMeasurementScreenshotAlritra _subMeasurement;

        internal GetScreenshotCmd(IMeasurementNewScreenshotAlritra screenshot)
            : base(screenshot)
        {
            if (screenshot == null)
                throw new ArgumentException("No Screenshot");

            // The as-cast yields null when sub-measurement 1 is not a screenshot sub-measurement,
            // and the constructor then throws.
            _subMeasurement = screenshot.GetSubmeasurement(ScreenshotSubindex) as ISubMeasurementScreenshotAlritra;
            if (_subMeasurement == null)
                throw new ArgumentException("No Screenshot");

            Tx = CommandStrings.GetScreenshotCmd + " " + screenshot.Info.Index + EndOfCommand;
        }

        public override bool BinaryResponseExpected
        {
            get { return true; }
        }

        public override bool validate()
        {
            if (!base.validate())
                return false;

            // The base splitter keeps the whole block as one field even when its bytes contain
            // commas or semicolons.
            if (Fields.Length != LengthOfResponse)
                return false;

            byte[] data = BinaryBlockConverter.GetBytes(Fields[ImageDataIndex]);
            if (data == null)
                return Failed(ImageDataIndex);

            Image image;
            // Image.FromStream throws ArgumentException for data that is not a valid image; only
            // that exception is turned into a failed field.
            try
            {
                // copied so that the image does not depend on the stream
                using (MemoryStream stream = new MemoryStream(data))
                using (Image fromStream = Image.FromStream(stream))
                {
                    image = new Bitmap(fromStream);
                }
            }
            catch (ArgumentException)
            {
                return Failed(ImageDataIndex);
            }

            if (!_subMeasurement.TrySetScreenshot(image))
                return Failed(ImageDataIndex);

            return true;
        }
    }
}
