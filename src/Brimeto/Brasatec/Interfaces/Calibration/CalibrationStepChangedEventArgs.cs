using System;

namespace Brimeto.Brasatec.Interfaces.Calibration
{
    /// <summary>
    /// Carries the step a running calibration has moved to.
    /// </summary>
    public class CalibrationStepChangedEventArgs : EventArgs
    {
        public CalibrationStepChangedEventArgs(ICalibrationStep step)
        {
            Step = step;
        }

        /// <summary>
        /// The step the calibration is now in.
        /// </summary>
        public ICalibrationStep Step { get; }
    }
}
