/*
 * Base adapter for markers that forwards the name, position and on/off state to a wrapped marker
 * model. TraceMarker derives from it and overrides IsOn to add change notification.
 */
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;
using System;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Evaluation
{
	public class Marker : IMarker, IMarkerModel
	{
		public Marker(IMarkerModel aMarkerModel)
		{
			_markerModel = aMarkerModel;
		}

		protected double _x = 0;
		protected float _y = 0f;
		protected bool _isOn = false;
		protected String _name;
		protected bool _noiseFlag = false;
		/// <summary>
		/// Holds the wrapped model; derived classes cast it to richer model interfaces.
		/// </summary>
		protected IMarkerModel _markerModel;

		public string Name
		{
			get
			{
				return this._markerModel.Name;
			}
		}

		public virtual double X
		{
			get
			{
				return this._markerModel.X;
			}
		}

		public virtual float Y
		{
			get
			{
				return this._markerModel.Y;
			}
		}

		public virtual bool IsOn
		{
			get { return this._markerModel.IsOn; }
			set { this._markerModel.IsOn = value; }
		}
	}
}
