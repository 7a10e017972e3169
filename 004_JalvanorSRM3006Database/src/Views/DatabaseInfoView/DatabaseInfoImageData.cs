/*
 * Exposes the images attached to the dataset info of the object model service passed in at
 * construction. It reads and writes that collection directly rather than keeping its own copy.
 */
using System.ComponentModel;
using System.Drawing;
using SRMUserControls;
using Jalvanor.SRM3006.ObjectModel.Services.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelExtensions.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.Database.Services;
using Jalvanor.SRM3006.Database.Views.DatabaseInfoView.Interfaces;

namespace Jalvanor.SRM3006.Database.Views.DatabaseInfoView
{
	/// <summary>
	/// Documentation for DatabaseInfoImageData.
	/// </summary>
	public class DatabaseInfoImageData : GlobalizedObject, IDatabaseInfoImageData
	{
		#region fields
		/// <summary>
		/// The only state held; every member goes through this service.
		/// </summary>
		private IObjectModelService _objectModelInstance;
		#endregion fields
		
		#region ctor
        public DatabaseInfoImageData(IObjectModelService aObjectModelInstance)
		{
			_objectModelInstance = aObjectModelInstance;
		}
		#endregion ctor

		#region properties
		[GlobalizedProperty(DisplayName="ID_InfoImages")]
		public IAttachedImages Images
		{
			get
			{
				// Nothing is cached, so each read reflects the service's current AttachedInfo.
				return _objectModelInstance.AttachedInfo.Images;
			}
		}
		#endregion properties

		#region methods
		public void SetImage(int aIndex, Image aBitmap, string aPath, string aLegend)
		{
			// Writes into the same collection that Images returns. All four arguments are passed
			// through unchanged.
			_objectModelInstance.AttachedInfo.Images.SetValues(aIndex,aBitmap, aPath, aLegend);
		}
		#endregion methods
	}
}
