/*
 * Declares a subclass of GeneralInfoTraceSpecificN5G that adds no members, so it behaves as its
 * base type.
 */
using Jalvanor.SRM3006.ObjectModel.Services.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.Database.Services;

namespace Jalvanor.SRM3006.Database.Views.GeneralInfoView
{
	/// <summary>
	/// Documentation for N5GGeneralInfo.
	/// </summary>
	public class N5GGeneralInfo: GeneralInfoTraceSpecificN5G
	{
		/// <summary>
		/// The empty body runs only the base's parameterless constructor.
		/// </summary>
		public N5GGeneralInfo()
		{
		}
	}    // class
}
