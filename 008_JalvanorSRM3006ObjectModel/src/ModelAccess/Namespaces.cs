// Namespaces of the model access that 004 files import (using directives) but take no type from:
// ModelAccess.Provider and ModelAccess.Workspace (DirectionFindingInfoBearingControl.cs).
// Declaring them keeps those using directives valid; no type of the model access lives in them.

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Provider
{
}

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Workspace
{
}
