/*
 * Adds change notification to a trace-marker model: each setter and Set method compares the
 * request against the model's current values, writes only on a difference, and then invokes
 * Changed with the marker name plus a suffix such as ".Trace" or ".ToPeak". The base class holds
 * the model, and the constructor takes an ITraceMarkerModel, so the casts here succeed.
 */
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Evaluation
{
	public class TraceMarker : Marker, ITraceMarker, ITraceMarkerModel
	{
		/// <summary>
		/// This is a public delegate field, not an event, so outside code can also assign or invoke
		/// it directly.
		/// </summary>
		public ModelChangeHandler Changed;

		public TraceMarker(ITraceMarkerModel aTraceMarkerModel) : base(aTraceMarkerModel)
		{
			// The name is captured once here, and every notification key is built from this copy.
			_name = aTraceMarkerModel.Name;
		}

		public override bool IsOn
		{
			get { return this._markerModel.IsOn; }
			set
			{
				if (this._markerModel.IsOn != value)
				{
					this._markerModel.IsOn = value;
					this.Changed?.Invoke(this._name + ".OnOff");
				}
			}
		}

		public virtual bool NoiseFlag
		{
			get { return ((ITraceMarkerModel)this._markerModel).NoiseFlag; }
			set
			{
				if (((ITraceMarkerModel)this._markerModel).NoiseFlag != value)
				{
					((ITraceMarkerModel)this._markerModel).NoiseFlag = value;
					this.Changed?.Invoke(this._name + ".NoiseFlag");
				}
			}
		}

		public TraceTypes Trace
		{
			get { return ((ITraceMarkerModel)this._markerModel).Trace; }
			set
			{
				if (((ITraceMarkerModel)this._markerModel).Trace != value)
				{
					((ITraceMarkerModel)this._markerModel).Trace = value;
					this.Changed?.Invoke(this._name + ".Trace");
				}
			}
		}

		public virtual MarkerState State
		{
			get
			{
				return ((ITraceMarkerModel)this._markerModel).State;
			}
		}

		public void SetAsPeak(IMarkerModel aMarker, TraceTypes aTraceType, bool aNoiseFlag)
		{
			ITraceMarkerModel lMarkerModel = (ITraceMarkerModel)this._markerModel;
			// The write happens only when the marker is not already an active peak at this
			// position, trace and noise setting, so repeating an identical call raises nothing.
			if (lMarkerModel.State != MarkerState.OnPeak || !lMarkerModel.IsOn || lMarkerModel.X != aMarker.X || lMarkerModel.Y != aMarker.Y || lMarkerModel.Trace != aTraceType || lMarkerModel.NoiseFlag != aNoiseFlag)
			{
				lMarkerModel.SetAsPeak(aMarker, aTraceType, aNoiseFlag);
				this.Changed?.Invoke(this._name + ".ToPeak");
			}
		}

		public void Set(IMarkerModel aMarker, TraceTypes aTraceType, bool aNoiseFlag)
		{
			ITraceMarkerModel lMarkerModel = (ITraceMarkerModel)this._markerModel;
			// Unlike SetAsPeak, a marker in the OnPeak state always triggers the write and the
			// ".ToTrace" notification, even when every other value matches.
			if (lMarkerModel.State == MarkerState.OnPeak || lMarkerModel.IsOn != aMarker.IsOn || lMarkerModel.X != aMarker.X || lMarkerModel.Y != aMarker.Y || lMarkerModel.Trace != aTraceType || lMarkerModel.NoiseFlag != aNoiseFlag)
			{
				lMarkerModel.Set(aMarker, aTraceType, aNoiseFlag);
				this.Changed?.Invoke(this._name + ".ToTrace");
			}
		}

		public void SetInterpolated(double aX, float aY, bool aNoiseFlag)
		{
			ITraceMarkerModel lMarkerModel = (ITraceMarkerModel)this._markerModel;
			if (lMarkerModel.State != MarkerState.Interpolated || lMarkerModel.X != aX || lMarkerModel.Y != aY || lMarkerModel.NoiseFlag != aNoiseFlag)
			{
				lMarkerModel.SetInterpolated(aX, aY, aNoiseFlag);
				this.Changed?.Invoke(this._name + ".ToInterpolated");
			}
		}
	}
}
