// Namespaces of the object model that 004 files import (using directives) but take no type from:
// Model.Primitive (Module.cs, EvaluationIntegrationData.cs, SafetyEvaluationGeneralInfo.cs),
// Model.Model (RegistersViewPresenter.cs), Model.MeasurementStrategy (DataOutCopy.cs),
// Model.Enums (MarkersView.cs) and Model.Contracts (CScanModeModelDataAsStrings.cs).
// Declaring them keeps those using directives valid; no type of the model lives in them.

namespace Jalvanor.SRM3006.ObjectModel.Model.Primitive
{
}

namespace Jalvanor.SRM3006.ObjectModel.Model.Model
{
}

namespace Jalvanor.SRM3006.ObjectModel.Model.MeasurementStrategy
{
}

namespace Jalvanor.SRM3006.ObjectModel.Model.Enums
{
}

namespace Jalvanor.SRM3006.ObjectModel.Model.Contracts
{
}
