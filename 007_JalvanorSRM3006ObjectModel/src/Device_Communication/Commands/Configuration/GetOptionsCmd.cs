/*
 * Parses the device's option list into the list the caller passes in, which also becomes the
 * command's Item. validate clears that list first and collects the options in a local list. It
 * appends them only after every pair has parsed, so a failed or rejected reply leaves the caller's
 * list empty. A bad count or a wrong field total marks field 0, and a bad state marks that state's
 * field.
 */
using System;
using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.Device_Communication.Commands.Common;

namespace Jalvanor.SRM3006.ObjectModel.Device_Communication.Commands.Configuration
{
    /// <summary>
    /// Reads the options of the device: "OPT?;" answers the number n, then n pairs of name and
    /// state (ACTIVE or INACTIVE), then the error number.
    /// </summary>
    internal class GetOptionsCmd : Command
    {
        private const int MinFieldSize = 2;
        private const int FieldSizePerOption = 2;
        private const int indexNumberOptions = 0;
        private const int FirstOptionIndex = 1;

        private readonly List<DeviceOption> _options;

        public GetOptionsCmd(List<DeviceOption> options)
            : base(options)
        {
            if (options == null)
                throw new ArgumentException();

            _options = options;
            Tx = CommandStrings.GetOptionsCmd + EndOfCommand;
        }

        public override bool validate()
        {
            _options.Clear();

            if (!base.validate())
                return false;

            // A reply holds at least the count and the error number, and with zero options it
            // holds exactly these two fields.
            if (Fields.Length < MinFieldSize)
                return false;

            int noOptions;
            if (!int.TryParse(Fields[indexNumberOptions], out noOptions) || noOptions < 0)
                return Failed(indexNumberOptions);

            // count, the pairs, the error number
            if (Fields.Length != FirstOptionIndex + noOptions * FieldSizePerOption + 1)
                return Failed(indexNumberOptions);

            List<DeviceOption> options = new List<DeviceOption>();
            for (int i = 0; i < noOptions; i++)
            {
                // For n = 2 the fields are count, name, state, name, state and the error number,
                // six in all, so option i = 1 has its name at 3 and its state at 4.
                int indexName = FirstOptionIndex + i * FieldSizePerOption;
                OptionState state;
                // The state is matched after ToUpper, so "active" is accepted as well as "ACTIVE".
                switch (Fields[indexName + 1].ToUpper())
                {
                    case "ACTIVE":
                        state = OptionState.Active;
                        break;
                    case "INACTIVE":
                        state = OptionState.Inactive;
                        break;
                    default:
                        return Failed(indexName + 1);
                }
                options.Add(new DeviceOption(Fields[indexName], state));
            }
            _options.AddRange(options);
            return true;
        }
    }
}
