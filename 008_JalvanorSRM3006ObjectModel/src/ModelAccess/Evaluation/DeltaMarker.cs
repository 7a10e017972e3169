/*
 * Read-only adapter over a delta-marker model: each property forwards to the wrapped model, and
 * the class also implements the model interface so it can be passed where a model is expected.
 */
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Evaluation
{
	public class DeltaMarker : IDeltaMarker, IDeltaMarkerModel
	{
		/// <summary>
		/// Source of every value shown here, set once by the constructor.
		/// </summary>
		private IDeltaMarkerModel _deltaMarkerModel;

		public DeltaMarker(IDeltaMarkerModel aDeltaMarkerModel)
		{
			_deltaMarkerModel = aDeltaMarkerModel;
		}

		public string Name
		{
			get
			{
				return this._deltaMarkerModel.Name;
			}
		}

		public float Ypercent
		{
			get { return this._deltaMarkerModel.Ypercent; }
		}

		public double X
		{
			get
			{
				return this._deltaMarkerModel.X;
			}
		}

		public float Y
		{
			get
			{
				return this._deltaMarkerModel.Y;
			}
		}

		public bool IsOn { get { return this._deltaMarkerModel.IsOn; } set { } }
	}
}
