/*
 * Requests one service table from the device by its long name and fills that table from the reply.
 * The constructor marks the table invalid and builds the query text. validate then checks the
 * reply, copies the short name and confirms the echoed long name. It reads the service count and
 * turns each block of four fields into a ServiceTableEntry, which it adds to the table's Services.
 * IsDataValid becomes true only after every block has been parsed and added, so any early return
 * or exception leaves it false.
 */
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryServiceTable;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryServiceTable.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Utilities;
using Jalvanor.SRM3006.ObjectModel.Utilities.Constants;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units;
using System;

namespace Jalvanor.SRM3006.ObjectModel.Device_Communication.Commands.Configuration
{
    internal class GetServiceTableCmd : Command
    {
        private const int MinFieldSize = 4;
        private const int FieldSizePerService = 4;

        // Mapping index auf Parameterposition
        private const int indexShortName = 0;
        private const int indexLongName = 1;
        private const int indexNumberServices = 2;
        private const int FirstServiceTableEntryIndex = 3;

        // Mapping index auf Parameterposition des Eintrags innerhalb Block 'ServiceTable'
        private const int indexFreqLow = 0;
        private const int indexFreqHigh = 1;
        private const int indexRbw = 2;
        private const int indexServiceName = 3;

        public GetServiceTableCmd(IServiceTable serviceTable)
            : base(serviceTable)
        {
            if (serviceTable == null)
                throw new ArgumentException();

            // Cleared here so the table reads as invalid from the moment the request is built
            // until validate succeeds.
            serviceTable.IsDataValid = false;
            
            Tx = "SRV_DS? \"" + serviceTable.LongName + "\"" + EndOfCommand;
        }

        public override bool validate()
        {
            if (!base.validate())
                return false;

            if (Fields.Length < MinFieldSize)
                return false;

            IServiceTable serviceTable = Item as IServiceTable;
            if (serviceTable == null)
                return false;

            serviceTable.IsDataValid = false;

            try
            {
                serviceTable.ShortName = Fields[indexShortName];
                // A reply for a different table is rejected here, after the short name has already
                // been overwritten from field 0.
                if (serviceTable.LongName != Fields[indexLongName])
                    return Failed(indexLongName);

                // Convert.ToInt32 throws on non-numeric text, and the catch below turns that into
                // a plain false; a count of zero or less adds no entries but still ends valid.
                int iNoServices = Convert.ToInt32(Fields[indexNumberServices]);

                for (int serviceNo = 0; serviceNo < iNoServices; serviceNo++)
                {
                    // Example: the third service (serviceNo 2) starts at 3 + 2 * 4 = 11 and uses
                    // fields 11 to 14. A reply shorter than the count implies throws
                    // IndexOutOfRangeException, which the catch turns into false.
                    int indexFirstBlockPara = FirstServiceTableEntryIndex + serviceNo * FieldSizePerService;

                    double freqLow;
                    if (!double.TryParse(Fields[indexFirstBlockPara], CommunicationFormatProvider.NumberStyle, CommunicationFormatProvider.NumberFormatProvider, out freqLow))
                        return Failed(indexFirstBlockPara);

                    double freqHigh;
                    if (!double.TryParse(Fields[indexFirstBlockPara + indexFreqHigh], CommunicationFormatProvider.NumberStyle, CommunicationFormatProvider.NumberFormatProvider, out freqHigh))
                        return Failed(indexFirstBlockPara + indexFreqHigh);
                    
                    double rbw;
                    if (!double.TryParse(Fields[indexFirstBlockPara + indexRbw], CommunicationFormatProvider.NumberStyle, CommunicationFormatProvider.NumberFormatProvider, out rbw))
                        return Failed(indexFirstBlockPara + indexRbw);

                    string name = Fields[indexFirstBlockPara + indexServiceName];

                    // All three frequency values are stored in plain Hertz, and every entry gets
                    // RbwSetMode.Individual.
                    IServiceTableEntry serviceTableEntry =
                        new ServiceTableEntry(
                            freqLow, UnitFlyweightFactory.Instance.GetCombinedSIUnit(Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitKeys.Hertz),
                            freqHigh, UnitFlyweightFactory.Instance.GetCombinedSIUnit(Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitKeys.Hertz),
                            rbw, UnitFlyweightFactory.Instance.GetCombinedSIUnit(Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitKeys.Hertz),
                            name, RbwSetMode.Individual);

                    if (!serviceTable.Services.TryAdd(serviceTableEntry))
                        return Failed(indexFirstBlockPara + indexRbw);
                }
            }
            catch
            {
                return false;
            }

            serviceTable.IsDataValid = true;
            return true;
        }        
    }
}
