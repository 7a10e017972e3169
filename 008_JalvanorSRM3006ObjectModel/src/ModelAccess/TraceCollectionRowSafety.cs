/*
 * Flattens one row of a safety trace collection into scalar properties. The constructor builds its
 * own TraceCollectionRowBaseSafety for the given collection and row index. Every property reads
 * through that base row on each access and returns a statistic's TraceValue, its NoiseFlag, or a
 * field of the row's Service descriptor. Nothing is cached here.
 */
using System;

using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess
{
    /**
	 * @brief Eine Zeile (2nd-Index) in einer AsciiTraceCollection (3d-Array)
	 */
	public class TraceCollectionRowSafety : ITraceCollectionRowSafety
	{
		/// <summary>
		/// Row position as passed to the constructor, without range checks here.
		/// </summary>
		protected int _rowIndex;
		private ITraceCollectionRowBaseSafety _traceCollectionRowBaseSafety;

		/**
		 * @brief Konstruktor
		 */
		public TraceCollectionRowSafety( ITraceCollectionSafety aTraceCollection, int aRowIndex )
		{
		  _rowIndex = aRowIndex;
		  // A new base row is created for each wrapper, so two wrappers for the same index do not
		  // share a base row object.
		  _traceCollectionRowBaseSafety = new TraceCollectionRowBaseSafety( aTraceCollection, aRowIndex );
		}

		public float Act
		{
			get
			{
				return _traceCollectionRowBaseSafety.Act.TraceValue;
			}
		}
		
		/// <summary>
		/// Each NF property pairs with the value property above it and reads the same statistic
		/// object, so the value and the flag describe one entry.
		/// </summary>
		public NoiseFlag ActNF
		{
			get
			{
				return _traceCollectionRowBaseSafety.Act.NoiseFlag;
			}
		}

		public float Max
		{
			get
			{
				return _traceCollectionRowBaseSafety.Max.TraceValue;
			}
		}

		public NoiseFlag MaxNF
		{
			get
			{
				return _traceCollectionRowBaseSafety.Max.NoiseFlag;
			}
		}
		public float MxA
		{
			get
			{
				return _traceCollectionRowBaseSafety.MxA.TraceValue;
			}
		}
		public NoiseFlag MxANF
		{
			get
			{
				return _traceCollectionRowBaseSafety.MxA.NoiseFlag;
			}
		}

		public float Avg
		{
			get
			{
				return _traceCollectionRowBaseSafety.Avg.TraceValue;
			}
		}
		public NoiseFlag AvgNF
		{
			get
			{
				return _traceCollectionRowBaseSafety.Avg.NoiseFlag;
			}
		}
		public float MnA
		{
			get
			{
				return _traceCollectionRowBaseSafety.MnA.TraceValue;
			}
		}
		public NoiseFlag MnANF
		{
			get
			{
				return _traceCollectionRowBaseSafety.MnA.NoiseFlag;
			}
		}

		public float Min
		{
			get
			{
				return _traceCollectionRowBaseSafety.Min.TraceValue;
			}
		}
		public NoiseFlag MinNF
		{
			get
			{
				return _traceCollectionRowBaseSafety.Min.NoiseFlag;
			}
		}
		public float SpA
		{
			get
			{
				return _traceCollectionRowBaseSafety.SpA.TraceValue;
			}
		}
		public NoiseFlag SpANF
		{
			get
			{
				return _traceCollectionRowBaseSafety.SpA.NoiseFlag;
			}
		}

		/// <summary>
		/// The service name, frequency limits and resolution bandwidth are read from the base row's
		/// Service object rather than from a trace value.
		/// </summary>
		public string Service
		{
			get
			{
				return _traceCollectionRowBaseSafety.Service.ServiceName;
			}
		}
		public double Fmin
		{
			get
			{
				return _traceCollectionRowBaseSafety.Service.Fmin;
			}
		}
		public double Fmax
		{
			get
			{
				return _traceCollectionRowBaseSafety.Service.Fmax;
			}
		}
		public double Rbw
		{
			get
			{
				return _traceCollectionRowBaseSafety.Service.Rbw;
			}
		}

		/// <summary>
		/// Std exposes only its value; unlike the other statistics, it has no NoiseFlag property
		/// here.
		/// </summary>
		public float Std
		{
			get
			{
				return _traceCollectionRowBaseSafety.Std.TraceValue;
			}
		}
	}
}
