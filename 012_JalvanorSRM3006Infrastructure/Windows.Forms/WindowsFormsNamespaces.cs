// Namespaces that the program's files import without using a type from them.
namespace Jalvanor.SRM3006.Windows.Forms.Interchange.Views
{
}

namespace Jalvanor.SRM3006.Windows.Forms.Services
{
}

namespace Jalvanor.SRM3006.Windows.Forms.Controls.DataGridView
{
}

namespace Jalvanor.SRM3006.Windows.Forms.Controls.Progress
{
}

namespace Jalvanor.SRM3006.Windows.Forms.UserControls.Contracts.Event
{
}

namespace Jalvanor.SRM3006.Windows.Forms.UserControls.Controls.AlertBar.Interfaces
{
}

namespace Jalvanor.SRM3006.Windows.Forms.UserControls.DAL.BindingSource
{
}

namespace Jalvanor.SRM3006.Windows.Forms.UserControls.DataGridViewUserControl
{
}

namespace Jalvanor.SRM3006.Windows.Forms.UserControls.SRMUserControls.DatabaseInfoPanelView
{
}

namespace Jalvanor.SRM3006.Windows.Forms.UserControls.SRMUserControls.Dock
{
}

namespace Jalvanor.SRM3006.Windows.Forms.Wizard.Interfaces
{
}

namespace Jalvanor.SRM3006.Windows.Forms.Wizard.Library.Extended
{
}

namespace Jalvanor.Windows.Forms.Docking
{
}
