namespace Jalvanor.SRM3006.ObjectModel.Utilities.Units
{
    /// <summary>
    /// Keys of the frequency units that UnitFlyweightFactory hands out, smallest first (views
    /// list them in this order).
    /// </summary>
    public enum CombinedSIUnitKeys
    {
        Hertz,
        KiloHertz,
        MegaHertz,
        GigaHertz
    }
}
