namespace Jalvanor.SRM3006.Windows.Forms.UserControls
{
    /// <summary>
    /// The globalized display name of a property, as written under this namespace; the property
    /// descriptors read it like SRMUserControls.GlobalizedPropertyAttribute.
    /// </summary>
    public class GlobalizedPropertyAttribute : global::SRMUserControls.GlobalizedPropertyAttribute
    {
    }
}
