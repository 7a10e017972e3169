/*
 * Flattens one row of a SafetyCon trace collection into scalar properties. They are built on a
 * TraceCollectionRowBaseSafetyCon that the constructor creates for the given collection and row
 * index. For each statistic, up to three views of the same value object are exposed: the float
 * TraceValue, its NoiseFlag and its GroupName. All are read anew from the base row on every
 * access. Std offers a value and a group but no flag, and unlike TraceCollectionRowSafety no
 * Service data is exposed.
 */
using System;

using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess
{
    /**
	 * @brief Eine Zeile (2nd-Index) in einer AsciiTraceCollection (3d-Array)
	 */
	public class TraceCollectionRowSafetyCon : ITraceCollectionRowSafetyCon
	{
		/// <summary>
		/// Row position as passed in, stored without range checks.
		/// </summary>
		protected int _rowIndex;
		private ITraceCollectionRowBaseSafetyCon _traceCollectionRowBaseSafetyCon;

		/**
		 * @brief Konstruktor
		 */
		public TraceCollectionRowSafetyCon(ITraceCollectionSafetyCon aTraceCollection, int aRowIndex)
		{
		  _rowIndex = aRowIndex;
		  // Each wrapper owns a fresh base row, and the collection and index are handed on
		  // unchecked.
		  _traceCollectionRowBaseSafetyCon = new TraceCollectionRowBaseSafetyCon(aTraceCollection, aRowIndex);
		}

		public float Act
		{
			get
			{
				return _traceCollectionRowBaseSafetyCon.Act.TraceValue;
			}
		}
		
		public NoiseFlag ActNF
		{
			get
			{
				return _traceCollectionRowBaseSafetyCon.Act.NoiseFlag;
			}
		}
		/// <summary>
		/// GroupName comes from the same Act value object as the value and the noise flag, so all
		/// three describe one entry. The same value, flag and group pattern repeats for Max, MxA,
		/// Avg, MnA, Min and SpA below.
		/// </summary>
		public string ActGroup
		{
			get
			{
				return _traceCollectionRowBaseSafetyCon.Act.GroupName;
			}
		}

		public float Max
		{
			get
			{
				return _traceCollectionRowBaseSafetyCon.Max.TraceValue;
			}
		}

		public NoiseFlag MaxNF
		{
			get
			{
				return _traceCollectionRowBaseSafetyCon.Max.NoiseFlag;
			}
		}
		public string MaxGroup
		{
			get
			{
				return _traceCollectionRowBaseSafetyCon.Max.GroupName;
			}
		}



		public float MxA
		{
			get
			{
				return _traceCollectionRowBaseSafetyCon.MxA.TraceValue;
			}
		}
		public NoiseFlag MxANF
		{
			get
			{
				return _traceCollectionRowBaseSafetyCon.MxA.NoiseFlag;
			}
		}
		public string MxAGroup
		{
			get
			{
				return _traceCollectionRowBaseSafetyCon.MxA.GroupName;
			}
		}

		public float Avg
		{
			get
			{
				return _traceCollectionRowBaseSafetyCon.Avg.TraceValue;
			}
		}
		public NoiseFlag AvgNF
		{
			get
			{
				return _traceCollectionRowBaseSafetyCon.Avg.NoiseFlag;
			}
		}
		public string AvgGroup
		{
			get
			{
				return _traceCollectionRowBaseSafetyCon.Avg.GroupName;
			}
		}


		public float MnA
		{
			get
			{
				return _traceCollectionRowBaseSafetyCon.MnA.TraceValue;
			}
		}
		public NoiseFlag MnANF
		{
			get
			{
				return _traceCollectionRowBaseSafetyCon.MnA.NoiseFlag;
			}
		}
		public string MnAGroup
		{
			get
			{
				return _traceCollectionRowBaseSafetyCon.MnA.GroupName;
			}
		}

		public float Min
		{
			get
			{
				return _traceCollectionRowBaseSafetyCon.Min.TraceValue;
			}
		}
		public NoiseFlag MinNF
		{
			get
			{
				return _traceCollectionRowBaseSafetyCon.Min.NoiseFlag;
			}
		}
		public string MinGroup
		{
			get
			{
				return _traceCollectionRowBaseSafetyCon.Min.GroupName;
			}
		}

		public float SpA
		{
			get
			{
				return _traceCollectionRowBaseSafetyCon.SpA.TraceValue;
			}
		}
		public NoiseFlag SpANF
		{
			get
			{
				return _traceCollectionRowBaseSafetyCon.SpA.NoiseFlag;
			}
		}
		public string SpAGroup
		{
			get
			{
				return _traceCollectionRowBaseSafetyCon.SpA.GroupName;
			}
		}

		/// <summary>
		/// Std has no NoiseFlag accessor here, only its value and its group name.
		/// </summary>
		public float Std
		{
			get
			{
				return _traceCollectionRowBaseSafetyCon.Std.TraceValue;
			}
		}
		public string StdGroup
		{
			get
			{
				return _traceCollectionRowBaseSafetyCon.Std.GroupName;
			}
		}
	}
}
