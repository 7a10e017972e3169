/*
 * Marker interface for a setup entry; it adds no members to IItemBase.
 */
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategorySetup.Interfaces
{
    public interface ISetupEntry : IItemBase
    {
    }
}
