using System;
using System.IO;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    /// <summary>
    /// The comments of a measurement: its text comment and its voice comment. The voice comment is
    /// kept in its own audio file, so it is not serialized with the frame.
    /// </summary>
    [Serializable]
    public class Comments : IComments
    {
        #region fields

        private readonly string _comment;

        [NonSerialized]
        private readonly Stream _voiceComment;

        #endregion fields

        #region constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aComment">text comment</param>
        /// <param name="aVoiceComment">voice comment (audio), null if none was read</param>
        public Comments(string aComment, Stream aVoiceComment)
        {
            _comment = aComment;
            _voiceComment = aVoiceComment;
        }

        #endregion constructors

        #region properties

        /// <summary>
        /// Text comment
        /// </summary>
        public string Comment
        {
            get { return _comment; }
        }

        /// <summary>
        /// Voice comment (audio), null if none was read
        /// </summary>
        public Stream VoiceComment
        {
            get { return _voiceComment; }
        }

        #endregion properties

        #region functions

        /// <summary>
        /// Copy of the comments; the voice comment stream is shared.
        /// </summary>
        public IComments copy()
        {
            return new Comments(_comment, _voiceComment);
        }

        /// <summary>
        /// Two comments are equal when their texts are equal.
        /// </summary>
        public bool Equals(IComments other)
        {
            return Equals(this, other);
        }

        /// <summary>
        /// Comparer: equality of the texts.
        /// </summary>
        public bool Equals(IComments x, IComments y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }

            return x != null && y != null && x.Comment == y.Comment;
        }

        /// <summary>
        /// Comparer: hash of the text.
        /// </summary>
        public int GetHashCode(IComments obj)
        {
            return obj == null || obj.Comment == null ? 0 : obj.Comment.GetHashCode();
        }

        #endregion functions
    }
}
