using DevComponents.AdvTree;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryCable.Interfaces;

namespace Jalvanor.SRM3006.Configuration.BaseViews
{
    /// <summary>
    /// Compares two nodes of the cable list by the cable property that its name chooses: "Type"
    /// compares the type numbers, "Manufacturer" the manufacturers, any other the names.
    /// </summary>
    public class CableNodeComparer : TextNodeComparer
    {
        public CableNodeComparer(string property)
            : base(property)
        {
        }

        protected override string GetText(Node node)
        {
            ICable cable = node != null ? node.Tag as ICable : null;
            if (cable == null)
            {
                return base.GetText(node);
            }
            switch (_property)
            {
                case "Type":
                    return cable.TypeNumber;
                case "Manufacturer":
                    return cable.Manufacturer;
                default:
                    return cable.LongName;
            }
        }
    }
}
