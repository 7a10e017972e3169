using System.IO;
using System.Text;

namespace Gios.Word
{
    /// <summary>
    /// Text helpers of the RTF writer.
    /// </summary>
    internal static class Utility
    {
        /// <summary>
        /// Escapes text for RTF: backslash and braces are quoted, tabs and line feeds become
        /// \tab and \line, and characters beyond ASCII become \u escapes with a '?' fallback.
        /// </summary>
        internal static string Encode(string Value)
        {
            if (Value == null)
                return string.Empty;
            StringBuilder sb = new StringBuilder(Value.Length);
            foreach (char c in Value)
            {
                switch (c)
                {
                    case '\\':
                    case '{':
                    case '}':
                        sb.Append('\\').Append(c);
                        break;
                    case '\t':
                        sb.Append("\\tab ");
                        break;
                    case '\n':
                        sb.Append("\\line ");
                        break;
                    case '\r':
                        break;
                    default:
                        if (c > 127)
                            sb.Append("\\u").Append((short)c).Append('?');
                        else
                            sb.Append(c);
                        break;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// One byte per character. Encoded text is pure ASCII; raw RTF keeps Latin-1 characters,
        /// and anything else becomes '?'.
        /// </summary>
        internal static byte[] StringToByte(string Value)
        {
            byte[] bytes = new byte[Value.Length];
            for (int i = 0; i < Value.Length; i++)
                bytes[i] = Value[i] < 256 ? (byte)Value[i] : (byte)'?';
            return bytes;
        }

        /// <summary>
        /// Writes RTF text to the stream, one byte per character.
        /// </summary>
        internal static void Write(Stream ms, string Rtf)
        {
            byte[] barray = StringToByte(Rtf);
            ms.Write(barray, 0, barray.Length);
        }

        /// <summary>
        /// True when the RTF ends with a control word, so that following text needs a space
        /// delimiter.
        /// </summary>
        internal static bool EndsWithControlWord(string Rtf)
        {
            int i = Rtf.Length - 1;
            while (i >= 0 && char.IsDigit(Rtf[i]))
                i--;
            if (i >= 0 && Rtf[i] == '-')
                i--;
            int letters = 0;
            while (i >= 0 && ((Rtf[i] >= 'a' && Rtf[i] <= 'z') || (Rtf[i] >= 'A' && Rtf[i] <= 'Z')))
            {
                i--;
                letters++;
            }
            return letters > 0 && i >= 0 && Rtf[i] == '\\' && (i == 0 || Rtf[i - 1] != '\\');
        }
    }
}
