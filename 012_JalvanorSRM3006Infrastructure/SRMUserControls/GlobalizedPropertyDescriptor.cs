using System;
using System.ComponentModel;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace SRMUserControls
{
    /// <summary>
    /// Wraps the descriptor of a property and gives its display name in the current language: the
    /// text of the ID in the property's GlobalizedProperty attribute, or of the property's name
    /// when it has none.
    /// </summary>
    public class GlobalizedPropertyDescriptor : PropertyDescriptor
    {
        private readonly PropertyDescriptor _basePropertyDescriptor;

        public GlobalizedPropertyDescriptor(PropertyDescriptor basePropertyDescriptor)
            : base(basePropertyDescriptor)
        {
            _basePropertyDescriptor = basePropertyDescriptor;
        }

        public override string DisplayName
        {
            get { return LanguagePicker.Instance.GetValueForID(DisplayNameId); }
        }

        /// <summary>
        /// The display name that depends on a case, such as a mode: the text of "ID.suffix", for
        /// example "ID_GraphicalZoomXMinimum.Safety".
        /// </summary>
        public string DisplayDependentName(string suffix)
        {
            return LanguagePicker.Instance.GetValueForID(DisplayNameId + "." + suffix);
        }

        private string DisplayNameId
        {
            get
            {
                GlobalizedPropertyAttribute attribute = (GlobalizedPropertyAttribute)_basePropertyDescriptor.Attributes[typeof(GlobalizedPropertyAttribute)];
                if (attribute == null || String.IsNullOrEmpty(attribute.DisplayName))
                {
                    return _basePropertyDescriptor.Name;
                }
                return attribute.DisplayName;
            }
        }

        public override Type ComponentType
        {
            get { return _basePropertyDescriptor.ComponentType; }
        }

        public override bool IsReadOnly
        {
            get { return _basePropertyDescriptor.IsReadOnly; }
        }

        public override Type PropertyType
        {
            get { return _basePropertyDescriptor.PropertyType; }
        }

        public override bool CanResetValue(object component)
        {
            return _basePropertyDescriptor.CanResetValue(component);
        }

        public override object GetValue(object component)
        {
            return _basePropertyDescriptor.GetValue(component);
        }

        public override void ResetValue(object component)
        {
            _basePropertyDescriptor.ResetValue(component);
        }

        public override void SetValue(object component, object value)
        {
            _basePropertyDescriptor.SetValue(component, value);
        }

        public override bool ShouldSerializeValue(object component)
        {
            return _basePropertyDescriptor.ShouldSerializeValue(component);
        }
    }
}
