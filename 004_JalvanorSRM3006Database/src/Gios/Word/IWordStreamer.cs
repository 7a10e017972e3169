/*
 * Declares a single operation that writes rendered Word content into a supplied stream.
 */
using System.IO;

namespace Gios.Word
{
    internal interface IWordStreamer
    {
        void RenderToStream(Stream ms);
    }
}
