/*
 * Exposes one row of a spectrum trace collection as plain floats. Each is read on access from the
 * TraceValue of the matching statistic on a TraceCollectionRowBaseSpectrum. The constructor
 * creates that base row for the given collection and row index. Unlike the Safety rows, this row
 * exposes no noise flags, groups or service data.
 */
using System;

using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess
{
    /**
	 * @brief Eine Zeile (2nd-Index) in einer AsciiTraceCollection (3d-Array)
	 */
	public class TraceCollectionRowSpectrum : ITraceCollectionRowSpectrum
	{
		protected int _rowIndex;
		private ITraceCollectionRowBaseSpectrum _traceCollectionRowBaseSpectrum;

		/**
		 * @brief Konstruktor
		 */
		public TraceCollectionRowSpectrum(ITraceCollectionSpectrum aTraceCollection, int aRowIndex)
		{
		  _rowIndex = aRowIndex;
		  // Each wrapper builds its own base row, and the collection and index are passed on
		  // without checks.
		  _traceCollectionRowBaseSpectrum = new TraceCollectionRowBaseSpectrum(aTraceCollection, aRowIndex);
		}

		public float Act
		{
			get
			{
				return _traceCollectionRowBaseSpectrum.Act.TraceValue;
			}
		}

		public float Max
		{
			get
			{
				return _traceCollectionRowBaseSpectrum.Max.TraceValue;
			}
		}
		public float MxA
		{
				get
			{
				return _traceCollectionRowBaseSpectrum.MxA.TraceValue;
			}
		}

		public float Avg
		{
			get
			{
				return _traceCollectionRowBaseSpectrum.Avg.TraceValue;
			}
		}
		public float MnA
		{
			get
			{
				return _traceCollectionRowBaseSpectrum.MnA.TraceValue;
			}
		}

		public float Min
		{
			get
			{
				return _traceCollectionRowBaseSpectrum.Min.TraceValue;
			}
		}

		/// <summary>
		/// SpA is present here but not on the Scope or Umts rows.
		/// </summary>
		public float SpA
		{
			get
			{
				return _traceCollectionRowBaseSpectrum.SpA.TraceValue;
			}
		}

		public float Std
		{
			get
			{
				return _traceCollectionRowBaseSpectrum.Std.TraceValue;
			}
		}
	}
}
