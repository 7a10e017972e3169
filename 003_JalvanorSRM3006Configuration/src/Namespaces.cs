// Namespaces that the configuration files import without using a type from them.
namespace Jalvanor.SRM3006.Configuration.Helper
{
}

namespace Jalvanor.SRM3006.Configuration.Calculation
{
}

namespace Jalvanor.SRM3006.ObjectModel.CategoryConfigPartsPresenter
{
}
