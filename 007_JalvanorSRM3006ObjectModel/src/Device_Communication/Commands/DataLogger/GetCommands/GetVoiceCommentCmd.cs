/*
 * Asks the device for a measurement's voice comment with a DL_VOICE? request that carries the
 * measurement index. It then turns the reply into a sound stream stored on that measurement. The
 * constructor fixes the request text, and validate must run on the received reply before
 * VoiceCommentSoundData is filled.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Device_Communication.Helper;

namespace Jalvanor.SRM3006.ObjectModel.Device_Communication.Commands.DataLogger.GetCommands
{
    /// <summary>
    /// Command to get the voice comment of a measurement
    /// </summary>
    internal class GetVoiceCommentCmd : Command
    {
        // expected 3 arguments block size, image data
        private const int LengthOfResponse = 3;

        private const int BlockSizeIndex = 0;
        private const int ImageDataIndex = 1;

        private int _index;
        private IMeasurementNewAlritra _measurement;

        internal GetVoiceCommentCmd(IMeasurementNewAlritra measurement) : base(measurement)
        {
            if (measurement == null)
            {
                throw new ArgumentException("No Measurement");
            }

            this._index = measurement.Info.Index;
            this._measurement = measurement;
            // The index is followed by ",0", so for index 12 the request reads "DL_VOICE? 12,0"
            // plus the end-of-command marker.
            this.Tx = "DL_VOICE? " + this._index + ",0" + this.EndOfCommand;
        }

        public override bool validate()
        {
            if (!base.validate()) return false;

            // Exactly three fields are required, but only the first two are read: the block size
            // and the encoded sound data.
            if (this.Fields.Length != LengthOfResponse) return false;

            int blockSize;

            if (!int.TryParse(this.Fields[BlockSizeIndex], out blockSize))
            {
                return this.Failed(BlockSizeIndex);
            }

            string binaryEncodedWav = this.Fields[ImageDataIndex];

            var stream = VoiceCommentCreator.GetVoiceCommentStream(blockSize, binaryEncodedWav);
            // If no stream can be built, the reply is rejected and the measurement keeps its
            // previous sound data.
            if (stream == null) return false;

            this._measurement.VoiceCommentSoundData = stream;

            return true;
        }
    }
}
