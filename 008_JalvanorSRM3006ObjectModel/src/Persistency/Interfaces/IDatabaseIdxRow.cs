using System;

using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model.Persistency.Interfaces
{
    /// <summary>
    /// One row of a database index. The row holds its columns as text (as the lists show them);
    /// the ...As&lt;Type&gt; members are typed views of the same columns.
    /// </summary>
    public interface IDatabaseIdxRow
    {
        /// <summary>
        /// Copy of this row
        /// </summary>
        IDatabaseIdxRow copy();

        /// <summary>
        /// Copy of the given row
        /// </summary>
        IDatabaseIdxRow copy(IDatabaseIdxRow aDatabaseIdxRow);

        /// <summary>
        /// "Index.SubIndex"
        /// </summary>
        string DatasetId { get; }

        /// <summary>
        /// "Index.SubIndex;DoubletIndex;StoredAsPartOfMeasurementSet"
        /// </summary>
        string DatasetIdLong { get; }

        string DoubletIndex { get; }

        string StoringMode { get; }

        /// <summary>
        /// Storing date and time in the universal sortable format ("u")
        /// </summary>
        string StoringDateTime { get; }

        /// <summary>
        /// "True" or "False"
        /// </summary>
        string VoiceCommentAvailable { get; }

        string Comment { get; }

        string DevSerialNumber { get; }

        IDatasetId DatasetIdAsDatasetId { get; set; }

        int NumberOfSubindicesAsInt { get; set; }

        int DoubletIndexAsInt { get; }

        StoringMode StoringModeAsEnum { get; }

        DateTime StoringDateTimeAsDateTime { get; }

        bool VoiceCommentAvailableAsBool { get; }

        MeasurementType MeasurementTypeAsEnum { get; }

        MeasurementFrameDataType MeasurementFrameDataTypeAsEnum { get; }

        /// <summary>
        /// Long header of the dataset of the row (the key of the measurement sets)
        /// </summary>
        IDatasetHeaderLong DatasetHeaderLong { get; }

        /// <summary>
        /// The measurement frame that the row describes
        /// </summary>
        IMeasurementFrame MeasurementFrameSubset { get; }
    }
}
