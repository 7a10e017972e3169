// Namespaces that the program's files import without using a type from them.
namespace Jalvanor.Infrastructure.Interface
{
}

namespace Jalvanor.Infrastructure.Interface.Services
{
}

namespace Jalvanor.Infrastructure.Interface.DateTimeExtensions
{
}

namespace Infrastructure.Interface
{
}

namespace Jalvanor.Logging
{
}
