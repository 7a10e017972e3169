/*
 * Lets anything that reads properties through TypeDescriptor, such as a property grid, see each
 * public property wrapped in a GlobalizedPropertyDescriptor, which gives its display name in the
 * current language. The other members pass the call on to TypeDescriptor with noCustomTypeDesc set
 * to true, so they return the default description built from the class itself.
 */
using System;
using System.ComponentModel;

namespace SRMUserControls
{
    /// <summary>
    /// Base of the data classes whose properties are shown with globalized names: its properties
    /// are described by GlobalizedPropertyDescriptors.
    /// </summary>
    public class GlobalizedObject : ICustomTypeDescriptor
    {
        /// <summary>
        /// One GlobalizedPropertyDescriptor per public property, found by the property's name.
        /// </summary>
        public PropertyDescriptorCollection GetProperties()
        {
            // A null filter means that no property is left out.
            return GetProperties(null);
        }

        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            // The true here makes TypeDescriptor skip this class's own descriptor; with false it
            // would call back into this method without end.
            PropertyDescriptorCollection baseProperties = TypeDescriptor.GetProperties(this, attributes, true);
            PropertyDescriptorCollection properties = new PropertyDescriptorCollection(null);
            foreach (PropertyDescriptor property in baseProperties)
            {
                // The wrapped descriptors keep the order, values and read-only state of the base
                // ones; only the display name changes.
                properties.Add(new GlobalizedPropertyDescriptor(property));
            }
            return properties;
        }

        public AttributeCollection GetAttributes()
        {
            return TypeDescriptor.GetAttributes(this, true);
        }

        public string GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }

        public string GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }

        public TypeConverter GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }

        public EventDescriptor GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }

        public PropertyDescriptor GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }

        public object GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        public EventDescriptorCollection GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }

        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }

        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            // The wrapped descriptors read and write their values on this object itself.
            return this;
        }
    }
}
