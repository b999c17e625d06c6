namespace Brimeto.Brasatec.Interfaces.Calibration
{
    /// <summary>
    /// Kinds of requirements a calibration can state before it runs. The instrument reports none
    /// yet, so the enumeration has no members.
    /// </summary>
    public enum CalibrationRequirementType
    {
    }
}
