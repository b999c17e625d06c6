namespace Brimeto.Brasatec.Interfaces.Calibration
{
    /// <summary>
    /// A parameter handed to a calibration run, created by the calibration itself.
    /// </summary>
    public interface ICalibrationParameter
    {
        /// <summary>
        /// The kind of the parameter.
        /// </summary>
        CalibrationParameterType Type { get; }
    }
}
