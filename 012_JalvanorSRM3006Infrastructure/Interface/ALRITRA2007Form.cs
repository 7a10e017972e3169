using DevComponents.DotNetBar;

namespace Jalvanor.SRM3006.Infrastructure.Interface
{
    /// <summary>
    /// Base of the program's dialogs: an Office 2007 styled form whose caption is TitleText.
    /// </summary>
    public class ALRITRA2007Form : Office2007Form
    {
    }
}
