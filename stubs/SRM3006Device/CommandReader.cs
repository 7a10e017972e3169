// Stand-in for the SRM3006 measuring device: splits the received bytes into commands.
using System.Collections.Generic;
using System.Text;

namespace SRM3006Device
{
    /// <summary>
    /// Collects received bytes and hands out each command ended by ';' (a ';' inside double
    /// quotes belongs to the text). CR and LF around a command are dropped.
    /// </summary>
    public class CommandReader
    {
        private readonly StringBuilder _current = new StringBuilder();
        private bool _inQuotes;

        public IEnumerable<string> Add(byte[] buffer, int count)
        {
            List<string> commands = new List<string>();
            string text = DeviceData.Encoding.GetString(buffer, 0, count);
            foreach (char c in text)
            {
                if (c == '"')
                {
                    _inQuotes = !_inQuotes;
                }
                if (c == ';' && !_inQuotes)
                {
                    commands.Add(_current.ToString().Trim('\r', '\n', ' ', '\t'));
                    _current.Length = 0;
                    continue;
                }
                _current.Append(c);
            }
            return commands;
        }
    }
}
