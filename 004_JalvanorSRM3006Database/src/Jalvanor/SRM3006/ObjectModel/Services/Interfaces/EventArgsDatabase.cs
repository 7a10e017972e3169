/*
 * Event data for a database notification: a notification kind, an optional comment and an optional
 * copy descriptor, set once by one of three constructors and exposed read-only.
 */
using System;
using SRMUserControls;
using Jalvanor.Infrastructure.Interface;
using Jalvanor.SRM3006.ObjectModel.Services.ModelCopyPasteDragDrop.ModelCopyPasteErsatzViews.Interfaces;
namespace Jalvanor.SRM3006.ObjectModel.Services.Interfaces
{
    public class EventArgsDatabase : EventArgs
    {
        public Notifications Notification
        {
            get { return _notification; }
        }
        public string Comment
        {
            get { return _comment; }
        }
        public IDatabaseCopyDescriptor dcd
        {
            get { return _dcd; }
        }
        /// <summary>
        /// The comment becomes empty and the copy descriptor stays null.
        /// </summary>
        public EventArgsDatabase(Notifications notification)
        {
            _notification = notification;
            _comment = string.Empty;
        }

        /// <summary>
        /// The copy descriptor stays null here.
        /// </summary>
        public EventArgsDatabase(Notifications notification, string comment)
        {
            _notification = notification;
            _comment = comment;
        }

        public EventArgsDatabase(Notifications notification, string comment, IDatabaseCopyDescriptor dcd)
        {
            _notification = notification;
            _comment = comment;
            _dcd = dcd;
        }

        public override string ToString()
        {
            // An empty comment falls back to the base ToString; otherwise the comment is returned
            // behind a fixed prefix.
            if (_comment.Equals(string.Empty))
            {
                return base.ToString();
            }
            return "Database Notification: " + _comment;
        }

        private Notifications _notification;
        private string _comment;
        private IDatabaseCopyDescriptor _dcd;
    }
}
