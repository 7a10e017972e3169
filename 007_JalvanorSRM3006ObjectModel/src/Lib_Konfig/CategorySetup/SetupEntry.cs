/*
 * A serializable setup entry that adds nothing to ItemBase beyond implementing ISetupEntry.
 */
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategorySetup.Interfaces;
using System;
using Jalvanor.SRM3006.ObjectModel.Common;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategorySetup
{
    [Serializable]
    public class SetupEntry : ItemBase, ISetupEntry
    {
    }
}
