using System.Collections.Generic;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.Interfaces.Calibration;

namespace Brimeto.Brasatec.DriverProxy.Common.Bridge.Features.Calibration
{
    /// <summary>
    /// Maps driver steps to public steps. A calibration and its step listener share one mapper, so
    /// the step of an event is the same object as the one listed in the calibration's steps.
    /// </summary>
    public class StepMapper
    {
        private readonly Dictionary<int, ICalibrationStep> _steps = new Dictionary<int, ICalibrationStep>();

        /// <summary>
        /// Returns the step already mapped for this index and name, or maps a new one; a changed
        /// name at an index replaces the earlier step.
        /// </summary>
        public ICalibrationStep MapStep(ICalibrationStepProxy stepProxy)
        {
            int index = stepProxy.getIndex();
            string name = stepProxy.getName();
            lock (_steps)
            {
                ICalibrationStep step;
                if (!_steps.TryGetValue(index, out step) || step.Name != name)
                {
                    step = new CalibrationStep(name, index);
                    _steps[index] = step;
                }
                return step;
            }
        }
    }
}
