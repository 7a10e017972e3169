namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategorySetup.Interfaces
{
    /// <summary>
    /// How a setup starts measuring: normally, or as a direction finding with a directional
    /// antenna.
    /// </summary>
    public enum StartModes
    {
        Normal,
        Direction
    }
}
