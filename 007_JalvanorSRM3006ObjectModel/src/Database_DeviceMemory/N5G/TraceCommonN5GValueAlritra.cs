using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.N5G
{
    /// <summary>
    /// An immutable per-cell value: every field is set once in the constructor.
    /// </summary>
    public class TraceCommonN5GValueAlritra : ITraceCommonValueN5GAlritra
    {
        /// <summary>
        /// Gets the Cell identifier
        /// </summary>
        private readonly short _cellId;

		/// <summary>
		/// Gets the indicator whether selection is active or not
		/// </summary>
		private readonly bool _isSelected;

		/// <summary>
		/// Gets the number of antennas
		/// </summary>
		private readonly short _noOfAntennas;

		/// <summary>
        /// Intializes the Common n5G
        /// </summary>
        /// <param name="aCellId"></param>
        /// <param name="aNoOfAntennas"></param>
        /// <param name="aIsSelected"></param>
        public TraceCommonN5GValueAlritra(short aCellId, short aNoOfAntennas, bool aIsSelected)
        {
            _cellId = aCellId;
            _noOfAntennas = aNoOfAntennas;
            _isSelected = aIsSelected;
        }

        /// <summary>
		/// Gets the number of cell id
		/// </summary>
        public Int16 CellId
        {
            get
            {
                return _cellId;
            }
        }

		/// <summary>
		/// Get ths indicator whether selction is active or not
		/// </summary>
		public bool IsSelected
		{
			get
			{
				return _isSelected;
			}
		}

		/// <summary>
		/// Gets the number of antennas
		/// </summary>
		public short NoOfAntennas
		{
			get
			{
				return _noOfAntennas;
			}
		}
		
		#region miscellaneous

		/// <summary>
		/// Clones this instance
		/// </summary>
		public object Clone()
        {
            // Because all fields are readonly value types, a copy built from the public getters
            // holds the same state.
            return new TraceCommonN5GValueAlritra(this.CellId, this.NoOfAntennas, this.IsSelected);
        }

		/// <summary>
		/// Returns whether objects are equal
		/// </summary>
		/// <param name="other">Object to compare to</param>
		/// <returns><c>true</c> for equal objects, <c>false</c> otherwise.</returns>
		public bool Equals(ITraceCommonValueN5GAlritra other)
		{
			// Throws NullReferenceException when other is null. Cell id, antenna count and
			// selection must all match.
			if (other.CellId != this.CellId)
			{
				return false;
			}

			if (other.NoOfAntennas != this.NoOfAntennas)
			{
				return false;
			}

			if (other.IsSelected != this.IsSelected)
			{
				return false;
			}

			return true;
		}
		#endregion
	}
}
