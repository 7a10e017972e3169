/*
 * Asks the device for the header of one sub-data-set of a stored measurement and attaches a
 * matching sub-measurement to that measurement. validate reads type, storing mode, date and time
 * from the reply; when fields are missing or wrong it falls back to the parent measurement's type
 * and mode. CreateAndAddSpecificSubMeasurement builds the object through
 * CreateSpecificSubMeasurement and adds it on its first call; later calls normally just update
 * IsMeasurementFrameOk. The local Failed records a 1-based ParameterErrorIndex and clears the
 * frame flag of any sub-measurement already made, so a broken reply still leaves a
 * sub-measurement, marked as not OK.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.LevelRecorder;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Lte;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.LteTDD;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.N5G;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Safety;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Scope;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Spectrum;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Umts;

namespace Jalvanor.SRM3006.ObjectModel.Device_Communication.Commands.DataLogger.GetCommands
{
    internal class GetInfoSubDataSetCmd : Command
    {
        private const int TypeIndex = 0;
        private const int StoreModeIndex = 1;
        private const int DateIndex = 2;
        private const int TimeIndex = 3;

        private const int ExpectedLengthOfResponse = 5;
        /// <summary>
        /// Counts calls to CreateAndAddSpecificSubMeasurement; only the call that finds it at zero
        /// takes the first-call branch.
        /// </summary>
        private int _validateCount;

        private readonly IMeasurementNewAlritra _measurement;
        private ISubMeasurementAlritra _subMeasurement;
        private readonly int _subindex;
        

        internal GetInfoSubDataSetCmd(IMeasurementNewAlritra aMeasurement, int aSelectedSubIndex)
        {
            if (aMeasurement == null)
                throw new ArgumentException();

            // A subindex equal to NumberSubindices is accepted and only larger ones throw, e.g.
            // with three subindices, 3 passes and 4 is rejected.
            if (aMeasurement.NumberSubindices < aSelectedSubIndex)
                throw new ArgumentException();

            _measurement = aMeasurement;
            _subMeasurement = null;
            _subindex = aSelectedSubIndex;
            _validateCount = 0;

            Tx = Commands.Common.CommandStrings.GetInfoSubCmd + " " +
                aMeasurement.Info.Index + "," +
                aSelectedSubIndex + EndOfCommand;
        }

        public override bool validate()
        {
            MeasurementTypeAlritra measurementType = _measurement.Type;
            StoringMode storingMode = _measurement.StoringMode;
            // Fallbacks for missing fields: the parent's type and storing mode, and
            // default(DateTime) for the storing time.
            DateTime storingTime = new DateTime();
            bool frameOrderOK = true;

            // A reply that fails base validation still gets a sub-measurement, flagged not OK and
            // built from the parent's type and mode. Parsing then continues so that the fields
            // present can still be checked.
            if (!base.validate())
            {
                if (!CreateAndAddSpecificSubMeasurement(false, _measurement.Type, storingMode, storingTime))
                    return false;
                
                frameOrderOK = false;
            }

            if (Fields.Length != ExpectedLengthOfResponse)
            {
                // If base validation already failed, this second call finds the object made and
                // only clears its flag again.
                if (!CreateAndAddSpecificSubMeasurement(false, _measurement.Type, storingMode, storingTime))
                    return false;
                
                frameOrderOK = false;
            }

            if (Fields.Length <= TypeIndex || !ValueConverterDeviceCommunication3006.GetMeasurementType(Fields[TypeIndex], out measurementType))
            {
                // Because && short-circuits, Failed runs here only when no error was recorded yet,
                // except for replies with at most one field, where Failed always runs.
                frameOrderOK = Fields.Length > StoreModeIndex ? frameOrderOK && Failed(TypeIndex) : Failed(TypeIndex);
            }

            if (Fields.Length <= StoreModeIndex || !ValueConverterDeviceCommunication3006.GetStoreModeType(Fields[StoreModeIndex], out storingMode))
            {
                frameOrderOK = frameOrderOK && Failed(StoreModeIndex);
            }

            // Date and time are read together; a reply with fewer than four fields skips parsing
            // and counts as a date error.
            if (Fields.Length <= TimeIndex || !ValueConverterDeviceCommunication3006.GetDateTime(Fields[DateIndex], Fields[TimeIndex], out storingTime))
            {
                frameOrderOK = frameOrderOK && Failed(DateIndex);
            }

            // On the normal path no earlier call has happened, so this call creates and adds the
            // sub-measurement with the parsed values.
            if (frameOrderOK)
            {
                if (!CreateAndAddSpecificSubMeasurement(true, measurementType, storingMode, storingTime))
                    return Failed(TypeIndex);
            }
            else
            {
                // nochmal neu anlegen, da vorher falsch bestückt worden ist
                CreateAndAddSpecificSubMeasurement(false, measurementType, storingMode, storingTime);
                // If an object already exists, the call above only resets its flag, and it creates
                // one only when none was made. The return then calls Failed(TypeIndex), so
                // ParameterErrorIndex ends as 1 whichever check set it earlier.
                return Failed(TypeIndex);
            }

            return true;
        }

        private bool CreateAndAddSpecificSubMeasurement(bool aMeasurementFrameOK, MeasurementTypeAlritra aMeasType, StoringMode aStoreMode, DateTime aTime)
        {
            // Post-increment: the test sees the old count, so the first call takes this branch and
            // every later call takes the else branch.
            if(_validateCount++ == 0)
            {
                _subMeasurement = CreateSpecificSubMeasurement(aMeasurementFrameOK, aMeasType, aStoreMode, aTime);

                if (_subMeasurement == null)
                    return Failed(TypeIndex);

                try
                {
                    // If adding throws, _subMeasurement stays set and is only flagged not OK, so
                    // later calls treat it as an existing object.
                    _measurement.AddSubmeasurement(_subMeasurement);
                }
                catch
                {
                    return Failed(TypeIndex);
                }
            }
            // wird bei mehrfachen Aufruf zugewiesen
            else
            {
                if (_subMeasurement != null)
                {
                    _subMeasurement.IsMeasurementFrameOk = aMeasurementFrameOK;
                }
                else
                {
                    _subMeasurement = CreateSpecificSubMeasurement(aMeasurementFrameOK, aMeasType, aStoreMode, aTime);

                    if (_subMeasurement == null)
                        return Failed(TypeIndex);

                    // Unlike in the first-call branch, an exception from AddSubmeasurement here is
                    // not caught and leaves validate.
                    _measurement.AddSubmeasurement(_subMeasurement);
                }
            }
            
            if (_subMeasurement != null)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Maps the measurement type to its sub-measurement class, keyed by the parent's index and
        /// this subindex and carrying the parent's serial number. Unknown and any unlisted type
        /// produce a spectrum sub-measurement whose Type is then set to Unknown. Returns null when
        /// TrySetStoringData rejects the mode and time.
        /// </summary>
        private ISubMeasurementAlritra CreateSpecificSubMeasurement(bool aMeasurementFrameOK, MeasurementTypeAlritra aType, StoringMode aMode, DateTime aTime)
        {
            IndexInfoAlritra indxInfo = new IndexInfoAlritra(_measurement.Info.Index, _subindex);
            string serialNo = _measurement.DeviceSerialNumber;
            ISubMeasurementAlritra submeas = null;

            switch (aType)
            {
                case MeasurementTypeAlritra.Spectrum:
                    submeas = new SubMeasurementSpectrumAlritra(indxInfo, serialNo);
                    break;

                case MeasurementTypeAlritra.Safety:
                    submeas = new SubMeasurementSafetyEvaluationAlritra(indxInfo, serialNo);
                    break;

                case MeasurementTypeAlritra.Umts:
                    submeas = new SubMeasurementUmtsAlritra(indxInfo, serialNo);
                    break;

                case MeasurementTypeAlritra.LevelRecorder:
                    submeas = new SubMeasurementLevelRecorderAlritra(indxInfo, serialNo);
                    break;

                case MeasurementTypeAlritra.Lte:
                    submeas = new SubMeasurementLteAlritra(indxInfo, serialNo);
                    break;

                case MeasurementTypeAlritra.LteTDD:
                    submeas = new SubMeasurementLteTDDAlritra(indxInfo, serialNo);
                    break;

                case MeasurementTypeAlritra.N5G:
                    submeas = new SubMeasurementN5GAlritra(indxInfo, serialNo);
                    break;

                case MeasurementTypeAlritra.Scope:
                    submeas = new SubMeasurementScopeAlritra(indxInfo, serialNo);
                    break;

                case MeasurementTypeAlritra.Safety_Condensed:
                    submeas = new SubMeasurementSafetyEvaluation_ConAlritra(indxInfo, serialNo);
                    break;

                case MeasurementTypeAlritra.Unknown:
                default:
                    submeas = new SubMeasurementSpectrumAlritra(indxInfo, serialNo);
                    submeas.Type = MeasurementTypeAlritra.Unknown;
                    break;
            }

            if (submeas == null)
                return null;

            if (!submeas.TrySetStoringData(aMode, aTime))
                return null;

            submeas.IsMeasurementFrameOk = aMeasurementFrameOK;
            
            return submeas;
        }

        private bool Failed(int aIndex)
        {
            // Stored 1-based, so Failed(StoreModeIndex) sets ParameterErrorIndex to 2.
            ParameterErrorIndex = aIndex + 1;
            if (_subMeasurement != null)
            {
                _subMeasurement.IsMeasurementFrameOk = false;
            }
            return false;
        }

        public int SubIndex
        {
            get { return _subindex; }
        }
    }
}
