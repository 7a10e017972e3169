using System;
using System.Collections.Generic;
using DevComponents.DotNetBar;
using Jalvanor.SRM3006.ObjectModel.Device_Communication.Interfaces;

namespace Jalvanor.SRM3006.Infrastructure.Library
{
    /// <summary>
    /// Shows the interfaces of a selector in a toolbar combo box: one entry per port of an
    /// interface with ports (COM3, COM4, ...), one entry for an interface without (LAN), and
    /// takes the chosen entry over into the selector.
    /// </summary>
    public static class CommunicationInterfaceComboboxHelper
    {
        /// <summary>
        /// Refills the combo box with the entries of the interfaces and ports present now.
        /// </summary>
        public static void FillCommunicationComboBox(ICommunicationInterfaceSelector selector, ComboBoxItem comboBox)
        {
            comboBox.Items.Clear();
            foreach (InterfaceEntry entry in GetEntries(selector))
            {
                comboBox.Items.Add(entry);
            }
        }

        /// <summary>
        /// True when the entries the selector gives now differ from those in the combo box (a USB
        /// device was plugged in or pulled).
        /// </summary>
        public static bool CheckIsComportCollectionChanged(ComboBoxItem comboBox, ICommunicationInterfaceSelector selector)
        {
            List<InterfaceEntry> entries = GetEntries(selector);
            if (entries.Count != comboBox.Items.Count)
            {
                return true;
            }
            for (int i = 0; i < entries.Count; i++)
            {
                InterfaceEntry shown = comboBox.Items[i] as InterfaceEntry;
                if (shown == null || !shown.Matches(entries[i].CommunicationInterface, entries[i].Port))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Takes the entry chosen in the combo box over into the selector. False when nothing is
        /// chosen or the chosen port is no longer present.
        /// </summary>
        public static bool CheckComboBox(ComboBoxItem comboBoxItem, ICommunicationInterfaceSelector selector)
        {
            if (comboBoxItem == null || selector == null)
            {
                return false;
            }
            InterfaceEntry entry = comboBoxItem.SelectedItem as InterfaceEntry;
            if (entry == null)
            {
                return false;
            }
            ICommunicationPortSelectable portSelectable = entry.CommunicationInterface as ICommunicationPortSelectable;
            if (entry.Port != null)
            {
                if (!portSelectable.AvailablePorts.Contains(entry.Port))
                {
                    return false;
                }
                portSelectable.SelectedPort = entry.Port;
            }
            selector.SelectedInterface = entry.CommunicationInterface;
            return true;
        }

        /// <summary>
        /// True when the combo box does not show the selector's interface (and port).
        /// </summary>
        public static bool CheckIsSelectionChanged(ComboBoxItem comboBox, ICommunicationInterfaceSelector selector)
        {
            InterfaceEntry shown = comboBox.SelectedItem as InterfaceEntry;
            return shown == null || !shown.Matches(selector.SelectedInterface, GetSelectedPort(selector.SelectedInterface));
        }

        /// <summary>
        /// Selects the entry of the selector's interface (and port); none when it is not listed.
        /// </summary>
        public static void ShowSelected(ICommunicationInterfaceSelector selector, ComboBoxItem comboBox)
        {
            string port = GetSelectedPort(selector.SelectedInterface);
            for (int i = 0; i < comboBox.Items.Count; i++)
            {
                InterfaceEntry entry = comboBox.Items[i] as InterfaceEntry;
                if (entry != null && entry.Matches(selector.SelectedInterface, port))
                {
                    comboBox.SelectedIndex = i;
                    return;
                }
            }
            comboBox.SelectedIndex = -1;
        }

        private static List<InterfaceEntry> GetEntries(ICommunicationInterfaceSelector selector)
        {
            List<InterfaceEntry> entries = new List<InterfaceEntry>();
            foreach (ICommunicationInterface communicationInterface in selector.CommunicationInterfaces)
            {
                ICommunicationPortSelectable portSelectable = communicationInterface as ICommunicationPortSelectable;
                if (portSelectable != null && portSelectable.SupportsPortsSelection)
                {
                    foreach (string port in portSelectable.AvailablePorts)
                    {
                        entries.Add(new InterfaceEntry(communicationInterface, port));
                    }
                }
                else
                {
                    entries.Add(new InterfaceEntry(communicationInterface, null));
                }
            }
            return entries;
        }

        /// <summary>
        /// The selected port of an interface with ports, null for one without.
        /// </summary>
        private static string GetSelectedPort(ICommunicationInterface communicationInterface)
        {
            ICommunicationPortSelectable portSelectable = communicationInterface as ICommunicationPortSelectable;
            if (portSelectable == null || !portSelectable.SupportsPortsSelection)
            {
                return null;
            }
            return portSelectable.SelectedPort;
        }

        /// <summary>
        /// One entry of the combo box: an interface and, for an interface with ports, the port.
        /// </summary>
        private class InterfaceEntry
        {
            private readonly ICommunicationInterface _communicationInterface;
            private readonly string _port;

            public InterfaceEntry(ICommunicationInterface communicationInterface, string port)
            {
                _communicationInterface = communicationInterface;
                _port = port;
            }

            public ICommunicationInterface CommunicationInterface
            {
                get { return _communicationInterface; }
            }

            public string Port
            {
                get { return _port; }
            }

            public bool Matches(ICommunicationInterface communicationInterface, string port)
            {
                return _communicationInterface == communicationInterface && string.Equals(_port, port, StringComparison.OrdinalIgnoreCase);
            }

            public override string ToString()
            {
                return _port ?? _communicationInterface.Name;
            }
        }
    }
}
