namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper
{
    /// <summary>
    /// The native driver reports no calibration requirement types, so the enum has no members.
    /// </summary>
    public enum CalibrationRequirementTypeProxy
    {
    }
}
