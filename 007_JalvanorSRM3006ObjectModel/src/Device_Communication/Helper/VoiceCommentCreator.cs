using System.IO;

namespace Jalvanor.SRM3006.ObjectModel.Device_Communication.Helper
{
    /// <summary>
    /// Turns the voice comment of a DL_VOICE? reply (a binary block holding a WAV file) into a
    /// stream for the player.
    /// </summary>
    public static class VoiceCommentCreator
    {
        /// <summary>
        /// null when the block is incomplete or its length differs from blockSize.
        /// </summary>
        public static Stream GetVoiceCommentStream(int blockSize, string binaryEncodedWav)
        {
            byte[] data = BinaryBlockConverter.GetBytes(binaryEncodedWav);
            if (data == null || data.Length != blockSize)
            {
                return null;
            }
            return new MemoryStream(data);
        }
    }
}
