/*
 * Turns one row of a UMTS trace collection into scalar properties, read through a
 * TraceCollectionRowBaseUmts that the constructor creates for the given collection and row index.
 * The plain statistics come from the base row's generic values. The Analog, AnalogNF and Total
 * variants come from separate per-statistic UMTS objects such as ActUmts. The row's Code and
 * selection state are forwarded unchanged. Every access reads the base row anew, and nothing is
 * cached.
 */
using System;

using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess
{
    /**
	 * @brief Eine Zeile (2nd-Index) in einer AsciiTraceCollection (3d-Array)
	 */
    public class TraceCollectionRowUmts : ITraceCollectionRowUmts
	{
		/// <summary>
		/// Row position as passed in, stored without range checks.
		/// </summary>
		protected int _rowIndex;
		private ITraceCollectionRowBaseUmts _traceCollectionRowBaseUmts;

		/**
		 * @brief Konstruktor
		 */
		public TraceCollectionRowUmts( ITraceCollectionUmts aTraceCollection, int aRowIndex )
		{
		  _rowIndex = aRowIndex;
		  // A fresh base row is created per wrapper, so wrappers for the same index do not share
		  // one.
		  _traceCollectionRowBaseUmts = new TraceCollectionRowBaseUmts( aTraceCollection, aRowIndex );
		}

		public float Act
		{
			get
			{
				return _traceCollectionRowBaseUmts.Act.TraceValue;
			}
		}

		public float Max
		{
			get
			{
				return _traceCollectionRowBaseUmts.Max.TraceValue;
			}
		}
		public float MxA
		{
				get
			{
				return _traceCollectionRowBaseUmts.MxA.TraceValue;
			}
		}

		public float Avg
		{
			get
			{
				return _traceCollectionRowBaseUmts.Avg.TraceValue;
			}
		}
		public float MnA
		{
			get
			{
				return _traceCollectionRowBaseUmts.MnA.TraceValue;
			}
		}

		public float Min
		{
			get
			{
				return _traceCollectionRowBaseUmts.Min.TraceValue;
			}
		}

		public float Std
		{
			get
			{
				return _traceCollectionRowBaseUmts.Std.TraceValue;
			}
		}

		/// <summary>
		/// Code and IsSelected are row-level values of the base row, not statistics.
		/// </summary>
		public short Code
		{
			get
			{
				return _traceCollectionRowBaseUmts.Code;
			}
		}
		public bool IsSelected
		{
			get
			{
				return _traceCollectionRowBaseUmts.IsSelected;
			}
		}

		
		/// <summary>
		/// From here on, each statistic has three properties read from its UMTS object:
		/// AnalogValue, its NoiseFlag AnalogNF, and TotalValue. ActAnalog reads ActUmts, which is a
		/// different base-row member from the Act used by the plain Act property, so the two are
		/// read from separate objects.
		/// </summary>
		public float ActAnalog
		{
			get
			{
				return _traceCollectionRowBaseUmts.ActUmts.AnalogValue;
			}
		}
		public NoiseFlag ActAnalogNF
		{
			get
			{
				return _traceCollectionRowBaseUmts.ActUmts.AnalogNF;
			}
		}
		public float ActTotal
		{
			get
			{
				return _traceCollectionRowBaseUmts.ActUmts.TotalValue;
			}
		}

		public float MaxAnalog
		{
			get
			{
				return _traceCollectionRowBaseUmts.MaxUmts.AnalogValue;
			}
		}
		public NoiseFlag MaxAnalogNF
		{
			get
			{
				return _traceCollectionRowBaseUmts.MaxUmts.AnalogNF;
			}
		}
		public float MaxTotal
		{
			get
			{
				return _traceCollectionRowBaseUmts.MaxUmts.TotalValue;
			}
		}

		/// <summary>
		/// Names with an underscore, such as MxA_Analog and MnA_Analog, differ in form from
		/// AvgAnalog or MinAnalog but follow the same pattern.
		/// </summary>
		public float MxA_Analog
		{
			get
			{
				return _traceCollectionRowBaseUmts.MxAUmts.AnalogValue;
			}
		}
		public NoiseFlag MxA_AnalogNF
		{
			get
			{
				return _traceCollectionRowBaseUmts.MxAUmts.AnalogNF;
			}
		}
		public float MxATotal
		{
			get
			{
				return _traceCollectionRowBaseUmts.MxAUmts.TotalValue;
			}
		}

		public float AvgAnalog
		{
			get
			{
				return _traceCollectionRowBaseUmts.AvgUmts.AnalogValue;
			}
		}
		public NoiseFlag AvgAnalogNF
		{
			get
			{
				return _traceCollectionRowBaseUmts.AvgUmts.AnalogNF;
			}
		}
		public float AvgTotal
		{
			get
			{
				return _traceCollectionRowBaseUmts.AvgUmts.TotalValue;
			}
		}

		public float MnA_Analog
		{
			get
			{
				return _traceCollectionRowBaseUmts.MnAUmts.AnalogValue;
			}
		}
		public NoiseFlag MnA_AnalogNF
		{
			get
			{
				return _traceCollectionRowBaseUmts.MnAUmts.AnalogNF;
			}
		}
		public float MnATotal
		{
			get
			{
				return _traceCollectionRowBaseUmts.MnAUmts.TotalValue;
			}
		}

		public float MinAnalog
		{
			get
			{
				return _traceCollectionRowBaseUmts.MinUmts.AnalogValue;
			}
		}
		public NoiseFlag MinAnalogNF
		{
			get
			{
				return _traceCollectionRowBaseUmts.MinUmts.AnalogNF;
			}
		}
		public float MinTotal
		{
			get
			{
				return _traceCollectionRowBaseUmts.MinUmts.TotalValue;
			}
		}

		/// <summary>
		/// The plain Std property has no flag, but the UMTS Std object also supplies AnalogNF.
		/// </summary>
		public float StdAnalog
		{
			get
			{
				return _traceCollectionRowBaseUmts.StdUmts.AnalogValue;
			}
		}
		public NoiseFlag StdAnalogNF
		{
			get
			{
				return _traceCollectionRowBaseUmts.StdUmts.AnalogNF;
			}
		}
		public float StdTotal
		{
			get
			{
				return _traceCollectionRowBaseUmts.StdUmts.TotalValue;
			}
		}
	}
}
