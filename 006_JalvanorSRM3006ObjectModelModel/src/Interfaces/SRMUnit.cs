namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
    /// <summary>
    /// Unit of measured values, as the device reports it (dBm, dBV, dBmV, dBµV, dBV/m, dBmV/m, dBµV/m, dBA/m, V/m, A/m, W/m², W/cm², %, A, dBA and the IQ units V, V/m, A/m, A).
    /// </summary>
    public enum SRMUnit
    {
        dBm,
        dBV,
        dBmV,
        dBµV,
        dBV_per_m,
        dBmV_per_m,
        dBµV_per_m,
        dBA_per_m,
        V_per_m,
        A_per_m,
        mW_per_m2,
        µW_per_cm2,
        Percent,
        Ampere,
        dBAmpere,
        VoltRms_IQ,
        V_per_m_IQ,
        A_per_m_IQ,
        A_IQ
    }
}
