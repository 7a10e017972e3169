// Namespaces that the program's files import without using a type from them.
namespace Jalvanor.SRM3006.Infrastructure.Library.Config
{
}
