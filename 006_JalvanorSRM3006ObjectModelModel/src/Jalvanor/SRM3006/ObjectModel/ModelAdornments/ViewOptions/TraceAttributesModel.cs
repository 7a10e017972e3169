namespace Jalvanor.SRM3006.ObjectModel.ModelAdornments.ViewOptions
{
	using System;
	using System.Diagnostics.CodeAnalysis;
	using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
	using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;

	/// <summary>
	/// Class TraceAttributesModel
	/// Implements the class of the ITraceAttributesModel interface.
	/// Contains the different settings of the Trace.
	/// </summary>
	[Serializable]
	public class TraceAttributesModel : ITraceAttributesModel
	{
		#region fields

		/// <summary>
		/// Type of Trace
		/// </summary>
		private TraceTypes _traceType;

		/// <summary>
		/// Is the trace visible
		/// </summary>
		private bool _visible;

		/// <summary>
		/// Traceline color
		/// </summary>
		private string _colorAsString;

		/// <summary>
		/// width of trace (px)
		/// </summary>
		private int _lineWidth;

		#endregion fields

		#region / * * * * * * *   C O N S T R U C T O R S   * * * * * * * /

		/// <summary>
		/// Standard constructor
		/// </summary>
		/// <param name="aTraceType"></param>
		public TraceAttributesModel(TraceTypes aTraceType)
		{
			_traceType = aTraceType;
			// A new trace starts visible, with the default colour for its type and a width of 1
			// px. SetToDefaults restores these same values.
			Init(true, TraceDefaultColor(aTraceType), 1);
		}

		/// <summary>
		/// initial the default
		/// </summary>
		/// <param name="aVisible">Is the trace visible</param>
		/// <param name="aColorAsString">Traceline color</param>
		/// <param name="aLineWidth">width of trace (px)</param>
		private void Init(bool aVisible, string aColorAsString, int aLineWidth)
		{
			_visible = aVisible;
			_colorAsString = aColorAsString;
			_lineWidth = aLineWidth;
		}

		#endregion / * * * * * * *   C O N S T R U C T O R S   * * * * * * * /

		#region properties

		/// <summary>
		/// Type of TraceAttribute
		/// </summary>
		public TraceTypes TraceType
		{
			get { return _traceType; }
		}

		/// <summary>
		/// Trace is visible
		/// </summary>
		public bool Visible
		{
			get { return _visible; }
			// No check is made on the value; the colour string is expected to be in "A,R,G,B"
			// form.
			set { _visible = value; }
		}

		/// <summary>
		/// Traceline color
		/// </summary>
		public string ColorAsString
		{
			get { return _colorAsString; }
			set { _colorAsString = value; }
		}

		/// <summary>
		/// width of trace (px)
		/// </summary>
		public int LineWidth
		{
			get { return _lineWidth; }
			// Not range checked, so zero or negative widths are stored as given.
			set { _lineWidth = value; }
		}

		#endregion properties

		#region function

		/// <summary>
		/// defines the default color of the Traceline
		/// </summary>
		/// <param name="aTraceType">TraceType</param>
		/// <returns></returns>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "TBD")]
		private string TraceDefaultColor(TraceTypes aTraceType)
		{
			// Colours are strings in "A,R,G,B" form with alpha 255 (opaque). For example,
			// "255,0,132,0" is R=0, G=132, B=0.
			switch (aTraceType)
			{
				case TraceTypes.Act:
					return "255,0,0,0";// Black 

				case TraceTypes.Avg:
					return "255,0,132,0";// Dark Green

				case TraceTypes.Max:
					return "255,132,0,0"; // Dark Red

				// MxA, MaxPeak and MaxRMS all share the same red.
				case TraceTypes.MxA:
					return "255,255,0,0"; // Red

				case TraceTypes.MaxPeak:
					return "255,255,0,0"; // Red

				case TraceTypes.MaxRMS:
					return "255,255,0,0"; // Red

				case TraceTypes.Min:
					return "255,0,0,132"; // Dark Blue

				case TraceTypes.MnA:
					return "255,0,0,255"; // blue

				case TraceTypes.Peak:
					return "255,0,0,132"; // Dark Blue

				case TraceTypes.RMS:
					return "255,0,0,132"; // Dark Blue

				case TraceTypes.SpA:
					return "255,0,132,0"; // Dark Green

				case TraceTypes.Std:
					return "255,132,0,132"; // Dark Pink
			}
			// Any trace type not listed above, including types added later, falls back to opaque
			// black.
			return "255,0,0,0";// default color
		}

		/// <summary>
		/// Sets all properties to the default of the Trace
		/// </summary>
		public void SetToDefaults()
		{
			// The trace type is never changed by this method; only the display settings are reset.
			ColorAsString = TraceDefaultColor(TraceType);
			Visible = true;
			LineWidth = 1;
		}
		#endregion function
	}
}
