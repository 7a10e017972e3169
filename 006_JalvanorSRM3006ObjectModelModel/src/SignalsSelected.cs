/*
 * Plain list of signal types that carries the ISignalsSelected interface and adds no members.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public class SignalsSelected : List<SignalTypes>, ISignalsSelected
    {
    }
}
