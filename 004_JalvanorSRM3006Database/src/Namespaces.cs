// Namespaces that only the Database module's files import, without using a type from them.
namespace Jalvanor.SRM3006.Database.Common
{
}

namespace Jalvanor.SRM3006.Database.Models.GeneralInfoModel
{
}

namespace Jalvanor.SRM3006.Database.Modules
{
}

namespace Jalvanor.SRM3006.Database.Partitions.DatabasePartition.UIElements
{
}

namespace Jalvanor.SRM3006.Database.Presenter.DatabaseWorkspace.DatabaseMainView
{
}

namespace Jalvanor.SRM3006.Database.Utilities
{
}

namespace Jalvanor.SRM3006.Database.Views.BaseViews.DatabaseTreeBaseView
{
}

namespace Jalvanor.SRM3006.Database.Views.DBInfoView
{
}

namespace Jalvanor.SRM3006.Database.Views.DatabaseDataOptionViews.OptionControls
{
}

namespace Jalvanor.SRM3006.Database.Views.DatabaseInfoView.Model
{
}

namespace Jalvanor.SRM3006.Database.Views.Interfaces.Constants
{
}

namespace Jalvanor.SRM3006.Database.Views.Interfaces.PresenterConstants
{
}

namespace Jalvanor.SRM3006.Database.Views.RegistersView.GenericTable.AdditionalStatistics
{
}

namespace Jalvanor.SRM3006.ObjectModel.Addins.Standards
{
}

namespace Jalvanor.SRM3006.ObjectModel.BusinessObjects
{
}

namespace Jalvanor.SRM3006.ObjectModel.Configures
{
}

namespace Jalvanor.SRM3006.ObjectModel.Controller
{
}

namespace Jalvanor.SRM3006.ObjectModel.Data
{
}

namespace Jalvanor.SRM3006.ObjectModel.DataObjects
{
}

namespace Jalvanor.SRM3006.ObjectModel.DatabaseElements
{
}

namespace Jalvanor.SRM3006.ObjectModel.Helpers
{
}

namespace Jalvanor.SRM3006.ObjectModel.Measurement.Safety.Results
{
}

namespace Jalvanor.SRM3006.ObjectModel.ModelDisplayAdornments.Implementation
{
}

namespace Jalvanor.SRM3006.ObjectModel.ModelTypes
{
}

namespace Jalvanor.SRM3006.ObjectModel.Provider
{
}

namespace Jalvanor.SRM3006.ObjectModel.SRM
{
}

namespace Jalvanor.SRM3006.ObjectModel.View.Interfaces
{
}

namespace Jalvanor.SRM3006.ObjectModel.Services.Common.Interfaces
{
}

namespace Jalvanor.SRM3006.ObjectModel.Services.Enums
{
}

namespace Jalvanor.SRM3006.ObjectModel.Services.NumberFormat
{
}

namespace Jalvanor.SRM3006.ObjectModel.Services.Interfaces.NumberFormat
{
}

namespace Jalvanor.SRM3006.Model_V1._0._0
{
}

namespace Jalvanor.SRMConstants
{
}

namespace SRM.Resource.Globals
{
}
