/*
 * Queries the remote IP server settings and, when the reply checks out, writes them into the
 * settings object given to the constructor. validate accepts only a six-field reply whose last
 * field is "0" and whose first field names the remote server type. Any mismatch or parse failure
 * returns false and leaves the settings untouched.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Extras.NetworkSettings.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Device_Communication.Commands.NetworkSettings.GetCommands
{
    internal class GetIpServerSettingsCmd : Command
    {
        private IIpServerSettings _ipServerSettings;

        public GetIpServerSettingsCmd(IIpServerSettings aIpServerSettings)
        {
            if (aIpServerSettings == null)
            {
                throw new ArgumentException();
            }

            this._ipServerSettings = aIpServerSettings;
            // IpServerType.Remote upper-cased gives "REMOTE", so the request reads "IP_SERVER?
            // REMOTE" plus the end-of-command marker.
            this.Tx = "IP_SERVER? " + IpServerType.Remote.ToString().ToUpper() + this.EndOfCommand;
        }

        public override bool validate()
        {
            bool validate = base.validate();

            if (!validate)
            {
                return false;
            }

            if (this.Fields.Length != 6)
            {
                return false; 
            }

            if (this.Fields[5] != "0")
            {
                return false;
            }

            IpServerType ipServerType = IpServerType.Remote;
            uint port= 0;
            uint udpPort = 0;
            SocketMode socketMode = SocketMode.Dyn;
            uint maxConnections = 0;

            try
            {
                // The type comparison ignores case, so "remote" in the reply is accepted.
                if (this.Fields[0].ToString().ToUpper() != IpServerType.Remote.ToString().ToUpper())
                {
                    return false;
                }
                ipServerType = IpServerType.Remote;
                // uint.Parse throws on negative, non-numeric or oversized text, and the catch
                // below turns that into false.
                port = uint.Parse(this.Fields[1]);
                udpPort = uint.Parse(this.Fields[2]);
                // Anything other than DYN or STAT, in any case, rejects the reply.
                switch (this.Fields[3].ToString().ToUpper())
                {
                    case "DYN":
                        socketMode = SocketMode.Dyn;
                        break;
                    case "STAT":
                        socketMode = SocketMode.Stat;
                        break;
                    default:
                        return false;
                }
                maxConnections = uint.Parse(this.Fields[4]);
            }
            catch
            {
                return false;
            }

            // Set is reached only after every field has parsed. For example, fields
            // {"remote","5025","5026","dyn","4","0"} give Remote, 5025, 5026, Dyn and 4.
            this._ipServerSettings.Set(ipServerType, port, udpPort, socketMode, maxConnections);

            return true;
        }

    }
}
