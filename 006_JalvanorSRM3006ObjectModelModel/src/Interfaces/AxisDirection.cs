namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
    /// <summary>
    /// Axis of an isotropic antenna: the result over all axes or one axis.
    /// </summary>
    public enum AxisDirection
    {
        RSS,
        X,
        Y,
        Z,
        Single
    }
}
