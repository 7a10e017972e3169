using System;

namespace Jalvanor.SRM3006.ObjectModel.Services.Interfaces {
   /// <summary>
   /// Describes a notification for the ObjectModel.
   /// </summary>
   public class EventArgsObjectModel : EventArgs {

      #region Properties

      /// <summary>
      /// Assigned only in the constructors and exposed without setters, so an instance keeps its
      /// notification and comment once created.
      /// </summary>
      Notifications _notification;
      ///Gets the notification for the ObjectModel.
      public Notifications Notification {
         get {return _notification;}
      }

      string _comment;
      /// <summary>
      /// Comment about the notification.
      /// </summary>
      public string Comment {
         get {return _comment;}
      }
      #endregion //"Properties"

      #region Methods

      /// <summary>
      /// Constructor. Initializes the argument.
      /// </summary>
      /// <param name="notification">Notification for the ObjectModel.</param>
      public EventArgsObjectModel(Notifications notification) {
         _notification = notification;
         // Empty rather than null, so ToString can call Equals on the field without a null check.
         _comment = string.Empty;
      }

      /// <summary>
      /// Constructor. Initializes the argument.
      /// </summary>
      /// <param name="notification">Notification for the ObjectModel.</param>
      /// <param name="comment">Comment about the notification.</param>
      public EventArgsObjectModel(Notifications notification, string comment) {
         _notification = notification;
         _comment = comment;
      }

      /// <summary>
      /// Returns a <see cref="T:System.String"/> that represents the current object.
      /// </summary>
      /// <returns>
      /// A <see cref="T:System.String"/> that represents the current object.
      /// </returns>
      public override string  ToString() {
         // With no comment the default type text is returned; otherwise the comment gets a prefix,
         // e.g. comment "Saved" gives "Object Model Notification: Saved".
         if (_comment.Equals(string.Empty)) {
            return base.ToString();
         }
         return "Object Model Notification: " + _comment;
      }

      #endregion //"Methods"
   }
}
