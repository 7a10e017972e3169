/*
 * Translates measurement types in both directions between the application enum MeasurementType and
 * the stored enum MeasurementTypeAlritra, and builds a DatasetId from a stored index record. Both
 * translations are plain switches that start from a preset default, so an input with no case falls
 * through to that default instead of throwing. The two defaults differ: the stored-to-application
 * direction starts from LevelRecorder, not Unknown.
 */
using System;

using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer; 

namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
    /// <summary>
    /// Maps between the application's MeasurementType and the stored MeasurementTypeAlritra, one case
    /// per member on each side.
    /// </summary>
    public static class MeasurementTypeConvert
    {
        /// <summary>
        /// A value with no matching case (a type that the stored enum does not hold, such as the
        /// spectrograms and the IQ analyzer) returns Unknown. A new enum member needs a case here
        /// and in GetMeasurementType.
        /// </summary>
        public static MeasurementTypeAlritra GetMeasurementTypeAlritra(MeasurementType aMeasurementType)
        {
            // This is the result for any value the switch does not name, and the explicit Unknown
            // case below gives the same result.
            MeasurementTypeAlritra retval = MeasurementTypeAlritra.Unknown;
            try
            {
                switch (aMeasurementType)
                {
                    // Each case maps a member to the member of the same name, except for the
                    // condensed safety pair.
                    case MeasurementType.Direction:                         retval = MeasurementTypeAlritra.Direction; break;
                    case MeasurementType.DirectionExternal:                 retval = MeasurementTypeAlritra.DirectionExternal; break;
                    case MeasurementType.LevelRecorder:                     retval = MeasurementTypeAlritra.LevelRecorder; break;
                    case MeasurementType.Lte:                               retval = MeasurementTypeAlritra.Lte; break;
                    case MeasurementType.LteTDD:                            retval = MeasurementTypeAlritra.LteTDD; break;
                    case MeasurementType.N5G:                               retval = MeasurementTypeAlritra.N5G; break;
                    case MeasurementType.Safety:                            retval = MeasurementTypeAlritra.Safety; break;
                    // The names differ only here: SafetyCon pairs with Safety_Condensed, and
                    // GetMeasurementType maps it back.
                    case MeasurementType.SafetyCon:                         retval = MeasurementTypeAlritra.Safety_Condensed; break;
                    case MeasurementType.Scope:                             retval = MeasurementTypeAlritra.Scope; break;
                    case MeasurementType.Spectrum:                          retval = MeasurementTypeAlritra.Spectrum; break;
                    case MeasurementType.Umts:                              retval = MeasurementTypeAlritra.Umts; break;
                    case MeasurementType.Mixed:                             retval = MeasurementTypeAlritra.Mixed; break;
                    case MeasurementType.Unknown:                           retval = MeasurementTypeAlritra.Unknown; break;
                }
                
            }
            catch (Exception e)
            {
                throw e;
            }
            return retval;
        }

        public static MeasurementType GetMeasurementType(MeasurementTypeAlritra aMeasurementTypeAlritra)
        {
            // Unlike GetMeasurementTypeAlritra, an unmatched stored value yields LevelRecorder
            // here. Only a value that is explicitly Unknown maps to MeasurementType.Unknown.
            MeasurementType retval = MeasurementType.LevelRecorder;
            try
            {
                // If a member is added to MeasurementTypeAlritra without a case here, it silently
                // takes the LevelRecorder default.
                switch (aMeasurementTypeAlritra)
                {
                    case MeasurementTypeAlritra.Direction:                      retval = MeasurementType.Direction; break;
                    case MeasurementTypeAlritra.DirectionExternal:              retval = MeasurementType.DirectionExternal; break;
                    case MeasurementTypeAlritra.LevelRecorder:                  retval = MeasurementType.LevelRecorder; break;
                    case MeasurementTypeAlritra.Lte:                            retval = MeasurementType.Lte; break;
                    case MeasurementTypeAlritra.LteTDD:                         retval = MeasurementType.LteTDD; break;
                    case MeasurementTypeAlritra.N5G:                            retval = MeasurementType.N5G; break;
                    case MeasurementTypeAlritra.Safety:                         retval = MeasurementType.Safety; break;
                    // This is the reverse of the SafetyCon mapping, so keep both cases in step if
                    // either enum member changes.
                    case MeasurementTypeAlritra.Safety_Condensed:                      retval = MeasurementType.SafetyCon; break;
                    case MeasurementTypeAlritra.Scope:                          retval = MeasurementType.Scope; break;
                    case MeasurementTypeAlritra.Spectrum:                       retval = MeasurementType.Spectrum; break;
                    case MeasurementTypeAlritra.Umts:                           retval = MeasurementType.Umts; break;
                    case MeasurementTypeAlritra.Mixed:                          retval = MeasurementType.Mixed; break;
                    // Unknown is named explicitly so that it does not fall to the LevelRecorder
                    // default.
                    case MeasurementTypeAlritra.Unknown:                        retval = MeasurementType.Unknown; break;
                }

            }
            catch (Exception e)
            {
                throw e;
            }
            return retval;
        }

        /// <summary>
        /// Copies Index and Subindex into a new DatasetId, in that order. It does no type
        /// conversion, and a null argument throws NullReferenceException on the first property
        /// read.
        /// </summary>
        public static DatasetId GetDataSetID(IndexInfoAlritra aIndexInfoAlritra)
        {
            return new DatasetId(aIndexInfoAlritra.Index, aIndexInfoAlritra.Subindex);
        }
    }
}
