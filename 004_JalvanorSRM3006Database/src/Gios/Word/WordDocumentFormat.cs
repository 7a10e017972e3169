namespace Gios.Word
{
    /// <summary>
    /// Paper size and margins of a document, in twips (1440 per inch).
    /// </summary>
    public class WordDocumentFormat
    {
        internal int Width;
        internal int Height;
        internal int MarginLeft;
        internal int MarginRight;
        internal int MarginTop;
        internal int MarginBottom;

        private WordDocumentFormat(int Width, int Height, int Margin)
        {
            this.Width = Width;
            this.Height = Height;
            MarginLeft = Margin;
            MarginRight = Margin;
            MarginTop = Margin;
            MarginBottom = Margin;
        }

        /// <summary>
        /// 21 x 29.7 cm with 2 cm margins.
        /// </summary>
        public static WordDocumentFormat A4
        {
            get { return new WordDocumentFormat(11905, 16837, 1134); }
        }

        /// <summary>
        /// 8.5 x 11 inches with 2 cm margins.
        /// </summary>
        public static WordDocumentFormat Letter_8_5x11
        {
            get { return new WordDocumentFormat(12242, 15813, 1134); }
        }

        internal int TextWidth
        {
            get { return Width - MarginLeft - MarginRight; }
        }
    }
}
