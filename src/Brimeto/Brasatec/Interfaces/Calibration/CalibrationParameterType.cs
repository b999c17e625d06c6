namespace Brimeto.Brasatec.Interfaces.Calibration
{
    /// <summary>
    /// Kinds of parameters a calibration accepts. The values line up with the interface-specific
    /// kinds (such as <c>CalibrationParameterTypeVision</c>), which are cast to this type.
    /// </summary>
    public enum CalibrationParameterType
    {
        IgnoreWarning = 0,
        CameraInformation = 1
    }
}
