namespace Brimeto.Brasatec.Interfaces.Calibration
{
    /// <summary>
    /// One step of a calibration run.
    /// </summary>
    public interface ICalibrationStep
    {
        /// <summary>
        /// The name of the step.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// The position of the step within the calibration.
        /// </summary>
        int Index { get; }
    }
}
