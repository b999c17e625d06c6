namespace Brimeto.Brasatec.Interfaces.Vision.Calibration
{
    /// <summary>
    /// Calibration parameter kinds that only camera calibrations know. Each value equals the
    /// matching <c>Interfaces.Calibration.CalibrationParameterType</c> value.
    /// </summary>
    public enum CalibrationParameterTypeVision
    {
        CameraInformation = 1
    }
}
