using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;

namespace Gios.Word
{
    /// <summary>
    /// An image embedded as \pict with its data in hex. PNG and JPEG files are taken as they
    /// are (whatever their file name), other images are converted to PNG. The file is read when
    /// the image is put, so it may be deleted before the document is saved.
    /// </summary>
    internal class WordImage : IWordStreamer
    {
        byte[] data;
        bool jpeg;
        int pixelWidth;
        int pixelHeight;
        int dpi;
        // widest the image may be drawn, in twips: the page's text or the cell
        internal int MaxWidth;

        internal WordImage(string FileName, int DPI, int MaxWidth)
        {
            data = File.ReadAllBytes(FileName);
            using (MemoryStream ms = new MemoryStream(data))
            using (Image image = Image.FromStream(ms))
            {
                pixelWidth = image.Width;
                pixelHeight = image.Height;
                bool png = data.Length > 4 && data[0] == 0x89 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G';
                jpeg = data.Length > 2 && data[0] == 0xFF && data[1] == 0xD8;
                if (!png && !jpeg)
                {
                    using (MemoryStream converted = new MemoryStream())
                    {
                        image.Save(converted, ImageFormat.Png);
                        data = converted.ToArray();
                    }
                }
            }
            dpi = DPI > 0 ? DPI : 96;
            this.MaxWidth = MaxWidth;
        }

        public void RenderToStream(Stream ms)
        {
            int twipsWidth = pixelWidth * 1440 / dpi;
            int twipsHeight = pixelHeight * 1440 / dpi;
            // An image wider than the room it has is scaled down to fit it.
            if (MaxWidth > 0 && twipsWidth > MaxWidth)
            {
                twipsHeight = (int)((long)twipsHeight * MaxWidth / twipsWidth);
                twipsWidth = MaxWidth;
            }
            StringBuilder sb = new StringBuilder(data.Length * 2 + data.Length / 32 + 100);
            sb.Append("{\\pict").Append(jpeg ? "\\jpegblip" : "\\pngblip")
                .Append("\\picw").Append(pixelWidth).Append("\\pich").Append(pixelHeight)
                .Append("\\picwgoal").Append(twipsWidth).Append("\\pichgoal").Append(twipsHeight).Append("\r\n");
            for (int i = 0; i < data.Length; i++)
            {
                sb.Append(data[i].ToString("x2"));
                if (i % 64 == 63)
                    sb.Append("\r\n");
            }
            sb.Append("}");
            Utility.Write(ms, sb.ToString());
        }
    }
}
