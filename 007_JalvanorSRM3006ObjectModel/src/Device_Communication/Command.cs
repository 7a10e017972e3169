using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Jalvanor.SRM3006.ObjectModel.Device_Communication.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Device_Communication
{
    /// <summary>
    /// Base of every remote command. A command ends with ";". The device answers with its values
    /// separated by ",", the error number last, then ";" (for example "ON,0;"); a leading CR or LF
    /// is ignored. A value may be a string in double quotes or a binary block: "#", one digit n, n
    /// digits giving the length L, then L bytes (one char per byte). Inside quotes and blocks ","
    /// and ";" are data.
    /// </summary>
    public abstract class Command : ICommand
    {
        private const string CommandTerminator = ";";
        private const char FieldSeparator = ',';
        private const char Quote = '"';
        private const char BlockStart = '#';
        private const int DefaultTimeout = 3000;

        private readonly object _item;
        private string _tx = string.Empty;
        private string _rx = string.Empty;
        private int _timeout = DefaultTimeout;
        private string[] _fields = new string[0];
        private ErrorCode _errorCode = ErrorCode.ECNoError;
        private int _errorCodeId;
        private int _parameterErrorIndex = -1;
        private string _parameterErrorName;

        // state of the reply while it is being received (see getMessageReadState)
        private bool _readComplete;
        private bool _readInQuotes;
        private bool _readAtFieldStart = true;
        private bool _readAfterBlock;
        private int _readHeaderState;   // 0: no header, 1: '#' seen, 2: length digits
        private int _readLengthDigits;
        private long _readLength;
        private long _readBlockRemaining;

        protected Command()
            : this(null)
        {
        }

        /// <summary>
        /// item is the object the command reads or writes (a setup, a table, a measurement...).
        /// </summary>
        protected Command(object item)
        {
            _item = item;
        }

        public object Item
        {
            get { return _item; }
        }

        public string Tx
        {
            get { return _tx; }
            protected set { _tx = value; }
        }

        public string Rx
        {
            get { return _rx; }
            set { _rx = value; }
        }

        public int Timeout
        {
            get { return _timeout; }
            protected set { _timeout = value; }
        }

        public virtual bool BinaryResponseExpected
        {
            get { return false; }
        }

        public ErrorCode ErrorCode
        {
            get { return _errorCode; }
        }

        public int ErrorCodeId
        {
            get { return _errorCodeId; }
        }

        public int ParameterErrorIndex
        {
            get { return _parameterErrorIndex; }
            protected set { _parameterErrorIndex = value; }
        }

        public string ParameterErrorName
        {
            get { return _parameterErrorName; }
        }

        protected string EndOfCommand
        {
            get { return CommandTerminator; }
        }

        /// <summary>
        /// The values of the reply, the error number last. Set by validate.
        /// </summary>
        protected string[] Fields
        {
            get { return _fields; }
        }

        public virtual void initialize()
        {
            _readComplete = false;
            _readInQuotes = false;
            _readAtFieldStart = true;
            _readAfterBlock = false;
            _readHeaderState = 0;
            _readLengthDigits = 0;
            _readLength = 0;
            _readBlockRemaining = 0;
            _errorCode = ErrorCode.ECNoError;
            _errorCodeId = 0;
            _parameterErrorIndex = -1;
            _parameterErrorName = null;
        }

        /// <summary>
        /// Called with each received packet in turn. Complete once the ";" outside quotes and
        /// blocks has arrived.
        /// </summary>
        public virtual MessageReadState getMessageReadState(char[] data)
        {
            if (data == null)
            {
                return _readComplete ? MessageReadState.Complete : MessageReadState.Incomplete;
            }
            bool quotesAware = Array.IndexOf(GetDefiningStringArray(), Quote) < 0;
            foreach (char c in data)
            {
                if (_readComplete)
                {
                    break;
                }
                if (_readBlockRemaining > 0)
                {
                    _readBlockRemaining--;
                    if (_readBlockRemaining == 0)
                    {
                        _readAfterBlock = true;
                    }
                    continue;
                }
                if (_readHeaderState == 1)
                {
                    if (c >= '1' && c <= '9')
                    {
                        _readLengthDigits = c - '0';
                        _readLength = 0;
                        _readHeaderState = 2;
                        continue;
                    }
                    // a '#' without a digit is plain text
                    _readHeaderState = 0;
                }
                else if (_readHeaderState == 2)
                {
                    if (c < '0' || c > '9')
                    {
                        return MessageReadState.Error;
                    }
                    _readLength = _readLength * 10 + (c - '0');
                    _readLengthDigits--;
                    if (_readLengthDigits == 0)
                    {
                        _readHeaderState = 0;
                        _readBlockRemaining = _readLength;
                        _readAfterBlock = _readLength == 0;
                    }
                    continue;
                }
                if (_readAfterBlock)
                {
                    _readAfterBlock = false;
                    if (c != FieldSeparator && c != CommandTerminator[0] && c != '\r' && c != '\n')
                    {
                        // more data than the block header announced
                        return MessageReadState.Overflow;
                    }
                }
                if (quotesAware && c == Quote)
                {
                    _readInQuotes = !_readInQuotes;
                    _readAtFieldStart = false;
                    continue;
                }
                if (_readInQuotes)
                {
                    continue;
                }
                if (c == CommandTerminator[0])
                {
                    _readComplete = true;
                    break;
                }
                if (c == BlockStart && _readAtFieldStart)
                {
                    _readHeaderState = 1;
                    _readAtFieldStart = false;
                    continue;
                }
                _readAtFieldStart = c == FieldSeparator || c == '\r' || c == '\n';
            }
            return _readComplete ? MessageReadState.Complete : MessageReadState.Incomplete;
        }

        /// <summary>
        /// Cuts Rx at the terminator, removes the control characters, splits it into Fields and
        /// reads the error number from the last field. False when the reply is empty, the error
        /// number is missing or the device reported an error.
        /// </summary>
        public virtual bool validate()
        {
            _fields = new string[0];
            _errorCode = ErrorCode.ECNoError;
            _errorCodeId = 0;
            _parameterErrorIndex = -1;
            _parameterErrorName = null;

            if (string.IsNullOrEmpty(Rx))
            {
                return false;
            }
            int end = FindEndOfReply(Rx);
            if (end >= 0)
            {
                Rx = Rx.Substring(0, end);
            }
            ReplaceControlCharactersInRx();

            string[] paras = SplitReply(Rx, GetDefiningStringArray());
            _fields = new string[paras.Length];
            CorrectFields(paras);
            if (_fields.Length == 0)
            {
                return false;
            }

            int errorNumber;
            string errorField = _fields[_fields.Length - 1].Trim(' ', '\t', FieldSeparator);
            if (!int.TryParse(errorField, NumberStyles.Integer, CultureInfo.InvariantCulture, out errorNumber))
            {
                return false;
            }
            _errorCodeId = errorNumber;
            _errorCode = (ErrorCode)errorNumber;
            return _errorCode == ErrorCode.ECNoError;
        }

        /// <summary>
        /// Removes CR and LF from Rx, except inside binary blocks.
        /// </summary>
        protected virtual void ReplaceControlCharactersInRx()
        {
            StringBuilder sb = new StringBuilder(Rx.Length);
            int i = 0;
            bool atFieldStart = true;
            while (i < Rx.Length)
            {
                int blockLength = atFieldStart ? GetBlockLength(Rx, i) : -1;
                if (blockLength > 0)
                {
                    sb.Append(Rx, i, blockLength);
                    i += blockLength;
                    atFieldStart = false;
                    continue;
                }
                char c = Rx[i];
                if (c != '\r' && c != '\n')
                {
                    sb.Append(c);
                    atFieldStart = c == FieldSeparator;
                }
                i++;
            }
            Rx = sb.ToString();
        }

        /// <summary>
        /// The characters that separate the values of the reply.
        /// </summary>
        protected virtual char[] GetDefiningStringArray()
        {
            return new[] { FieldSeparator };
        }

        /// <summary>
        /// Fills Fields from the split reply: blanks around a value and the quotes around a string
        /// are removed; binary blocks are taken as they are.
        /// </summary>
        protected virtual void CorrectFields(string[] paras)
        {
            for (int i = 0; i < paras.Length; i++)
            {
                string para = paras[i];
                if (GetBlockLength(para, 0) > 0)
                {
                    _fields[i] = para;
                    continue;
                }
                para = para.Trim();
                if (para.Length >= 2 && para[0] == Quote && para[para.Length - 1] == Quote)
                {
                    para = para.Substring(1, para.Length - 2);
                }
                _fields[i] = para;
            }
        }

        /// <summary>
        /// Marks the field at idx (0-based) as the one that failed; ParameterErrorIndex becomes
        /// idx + 1. Always false.
        /// </summary>
        protected bool Failed(int idx)
        {
            _parameterErrorIndex = idx + 1;
            _parameterErrorName = (idx >= 0 && idx < _fields.Length) ? _fields[idx] : null;
            return false;
        }

        protected void ResetFields()
        {
            _fields = new string[0];
        }

        /// <summary>
        /// Length of the binary block starting at start ("#", n, n length digits, data), cut to
        /// the text present; -1 when no block starts there.
        /// </summary>
        protected static int GetBlockLength(string text, int start)
        {
            if (start + 1 >= text.Length || text[start] != BlockStart)
            {
                return -1;
            }
            char n = text[start + 1];
            if (n < '1' || n > '9')
            {
                return -1;
            }
            int digits = n - '0';
            if (start + 2 + digits > text.Length)
            {
                return -1;
            }
            long length;
            if (!long.TryParse(text.Substring(start + 2, digits), NumberStyles.None, CultureInfo.InvariantCulture, out length))
            {
                return -1;
            }
            return (int)Math.Min(2 + digits + length, text.Length - start);
        }

        /// <summary>
        /// Position of the ";" that ends the reply (outside quotes and blocks); -1 if none.
        /// </summary>
        private int FindEndOfReply(string text)
        {
            bool quotesAware = Array.IndexOf(GetDefiningStringArray(), Quote) < 0;
            bool inQuotes = false;
            bool atFieldStart = true;
            int i = 0;
            while (i < text.Length)
            {
                char c = text[i];
                if (!inQuotes && atFieldStart)
                {
                    int blockLength = GetBlockLength(text, i);
                    if (blockLength > 0)
                    {
                        i += blockLength;
                        atFieldStart = false;
                        continue;
                    }
                }
                if (quotesAware && c == Quote)
                {
                    inQuotes = !inQuotes;
                }
                else if (!inQuotes && c == CommandTerminator[0])
                {
                    return i;
                }
                atFieldStart = !inQuotes && (c == FieldSeparator || c == '\r' || c == '\n');
                i++;
            }
            return -1;
        }

        /// <summary>
        /// Splits the reply at the separators, outside quotes (unless the quote is a separator)
        /// and binary blocks. Empty parts are dropped.
        /// </summary>
        private static string[] SplitReply(string text, char[] separators)
        {
            bool quotesAware = Array.IndexOf(separators, Quote) < 0;
            List<string> parts = new List<string>();
            StringBuilder current = new StringBuilder();
            bool inQuotes = false;
            int i = 0;
            while (i < text.Length)
            {
                if (!inQuotes && current.Length == 0)
                {
                    int blockLength = GetBlockLength(text, i);
                    if (blockLength > 0)
                    {
                        current.Append(text, i, blockLength);
                        i += blockLength;
                        continue;
                    }
                }
                char c = text[i];
                if (quotesAware && c == Quote)
                {
                    inQuotes = !inQuotes;
                    current.Append(c);
                }
                else if (!inQuotes && Array.IndexOf(separators, c) >= 0)
                {
                    if (current.Length > 0)
                    {
                        parts.Add(current.ToString());
                    }
                    current.Length = 0;
                }
                else
                {
                    current.Append(c);
                }
                i++;
            }
            if (current.Length > 0)
            {
                parts.Add(current.ToString());
            }
            return parts.ToArray();
        }
    }
}
