using System;

namespace SRMUserControls
{
    /// <summary>
    /// Gives a property the ID of its display name; GlobalizedPropertyDescriptor looks the text up
    /// with LanguagePicker.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class GlobalizedPropertyAttribute : Attribute
    {
        private string _displayName = String.Empty;

        /// <summary>
        /// The text ID of the display name.
        /// </summary>
        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }
    }
}
