using System;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.Interfaces.Calibration;

namespace Brimeto.Brasatec.DriverProxy.Common.Bridge.Features.Calibration
{
    public class CalibrationStepChangedListener : ICalibrationStepChangedListenerProxy, IListenerBridge<CalibrationStepChangedEventArgs>
    {
        private volatile StepMapper _stepMapper;

        public IEventInvokeQueue<CalibrationStepChangedEventArgs> EventInvokeQueue { get; set; }
        public EventHandler<CalibrationStepChangedEventArgs> EventHandler { get; set; }

        /// <summary>
        /// Sets the mapper of the calibration this listener reports for.
        /// </summary>
        public void SetStepMapper(StepMapper stepMapper)
        {
            _stepMapper = stepMapper;
        }

        /// <summary>
        /// The step is mapped here, while the driver's event is still valid. Nothing is queued
        /// while EventInvokeQueue or the step mapper is not set.
        /// </summary>
        public override void calibrationStepChanged(CalibrationStepChangedEventProxy arg0)
        {
            var stepMapper = _stepMapper;
            var eventInvokeQueue = EventInvokeQueue;
            if (stepMapper != null && eventInvokeQueue != null)
            {
                eventInvokeQueue.Enqueue(new CalibrationStepChangedEventArgs(stepMapper.MapStep(arg0.getStep())));
            }
        }
    }
}
