using System;

using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess
{
    /**
	 * @brief Eine Zeile (2nd-Index) in einer AsciiTraceCollection (3d-Array)
	 */
	public class TraceCollectionRowScope : ITraceCollectionRowScope
	{
		protected int _rowIndex;
		private ITraceCollectionRowBaseScope _traceCollectionRowBaseScope;

		/**
		 * @brief Konstruktor
		 */
		public TraceCollectionRowScope(ITraceCollectionScope aTraceCollection, int aRowIndex)
		{
		  _rowIndex = aRowIndex;
		  // A new base row is created per wrapper. Nothing is cached, and every getter reads
		  // through it.
		  _traceCollectionRowBaseScope = new TraceCollectionRowBaseScope(aTraceCollection, aRowIndex);
		}

		public float Act
		{
			get
			{
				return _traceCollectionRowBaseScope.Act.TraceValue;
			}
		}

		public float Max
		{
			get
			{
				return _traceCollectionRowBaseScope.Max.TraceValue;
			}
		}
		public float MxA
		{
				get
			{
				return _traceCollectionRowBaseScope.MxA.TraceValue;
			}
		}

		public float Avg
		{
			get
			{
				return _traceCollectionRowBaseScope.Avg.TraceValue;
			}
		}
		public float MnA
		{
			get
			{
				return _traceCollectionRowBaseScope.MnA.TraceValue;
			}
		}

		public float Min
		{
			get
			{
				return _traceCollectionRowBaseScope.Min.TraceValue;
			}
		}

		/// <summary>
		/// Read directly from the base row, not from a trace value object.
		/// </summary>
		public bool Overdriven
		{
			get
			{
				return _traceCollectionRowBaseScope.Overdriven;
			}
		}

		public float Std
		{
			get
			{
				return _traceCollectionRowBaseScope.Std.TraceValue;
			}
		}
		
		public float I
		{
			get
			{
				return _traceCollectionRowBaseScope.I.TraceValue;
			}
		}
		public float Q
		{
			get
			{
				return _traceCollectionRowBaseScope.Q.TraceValue;
			}
		}
	}
}
