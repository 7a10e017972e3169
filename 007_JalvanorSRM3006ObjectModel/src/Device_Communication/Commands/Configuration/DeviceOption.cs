namespace Jalvanor.SRM3006.ObjectModel.Device_Communication.Commands.Configuration
{
    /// <summary>
    /// Whether an option of the device is switched on.
    /// </summary>
    public enum OptionState
    {
        Active,
        Inactive
    }

    /// <summary>
    /// An option of the device as listed by OPT?.
    /// </summary>
    public class DeviceOption
    {
        private readonly string _name;
        private readonly OptionState _state;

        public DeviceOption(string name, OptionState state)
        {
            _name = name;
            _state = state;
        }

        public string Name
        {
            get { return _name; }
        }

        public OptionState State
        {
            get { return _state; }
        }
    }
}
