/*
 * Exposes a sensor's automatic camera calibration through the public calibration interface by
 * forwarding each call to a driver proxy. Shared mapping tables translate between public and proxy
 * enums. The constructor derives the proxy from the calibration container and wires a listener
 * container to the proxy's add and remove methods, so step-changed subscriptions become native
 * listener registrations. Steps are read from the proxy once and cached, and the same StepMapper
 * used for them is handed to the step-changed listener.
 */
using System.Collections.Generic;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Bridge.Features.Calibration;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Calibration;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Calibration;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Bridge.Features.Calibration
{
    internal class CameraCalibrationAutomatic : Interfaces.Vision.Calibration.CameraCalibrationAutomatic
    {
        private readonly ICameraCalibrationAutomaticProxy _proxy;
        /// <summary>
        /// Shared between Steps and the event listener, so both use one mapper instance for proxy
        /// steps.
        /// </summary>
        private readonly StepMapper _stepMapper;
        private List<ICalibrationStep> _calibrationSteps;
        /// <summary>
        /// Kept in a field rather than a local, so the proxy vector stays referenced for as long as
        /// this object once Steps has first run.
        /// </summary>
        private ICalibrationStepVector _calibrationStepVector;

        private readonly ListenerBridgeContainer<CalibrationStepChangedEventArgs, CalibrationStepChangedListener>
            _calibrationStepChangedListenerBridgeContainer;

        /// <summary>
        /// Wraps the sensor's calibration container; step events reach their handlers through
        /// proxySensor's event thread.
        /// </summary>
        public CameraCalibrationAutomatic(ProxySensor proxySensor, ICalibrationContainerProxy calibrationContainerProxy)
        {
            _proxy = ICameraCalibrationAutomaticProxy.getCameraCalibrationAutomatic(calibrationContainerProxy);
            _stepMapper = new StepMapper();
            _calibrationStepChangedListenerBridgeContainer = new ListenerBridgeContainer<CalibrationStepChangedEventArgs, CalibrationStepChangedListener>(
                proxySensor, _proxy.addCalibrationStepChangedListener, _proxy.removeCalibrationStepChangedListener);
        }

        public sealed override IEnumerable<ICalibrationStep> Steps
        {
            get
            {
                // The first read queries the proxy, and later reads return the same cached list,
                // so step changes in the proxy after that are not picked up.
                if (_calibrationSteps == null)
                {
                    _calibrationSteps = new List<ICalibrationStep>();
                    _calibrationStepVector = _proxy.getSteps();
                    foreach (ICalibrationStepProxy step in _calibrationStepVector)
                    {
                        _calibrationSteps.Add(_stepMapper.MapStep(step));
                    }
                }

                return _calibrationSteps;
            }
        }


        public override event System.EventHandler<CalibrationStepChangedEventArgs> CalibrationStepChanged
        {
            add
            {
                _calibrationStepChangedListenerBridgeContainer.Add(value);
                // Called after every Add, so the listener the container returns gets this object's
                // StepMapper each time a handler subscribes.
                _calibrationStepChangedListenerBridgeContainer.GetListener().SetStepMapper(_stepMapper);
            }
            remove { _calibrationStepChangedListenerBridgeContainer.Remove(value); }
        }

        public override IEnumerable<CalibrationParameterType> ListSupportedParameterTypes()
        {
            // Iterator method: the proxy is queried only once enumeration starts, and queried
            // again on each new enumeration.
            var types = _proxy.listSupportedCalibrationParameterTypes();
            foreach (CalibrationParameterTypeProxy type in types)
            {
                yield return CalibrationParameterMap.Map.MapValueToKey(type);
            }
        }

        public override ICalibrationParameter CreateParameter(CalibrationParameterType type)
        {
            // Only IgnoreWarning is built; any other type throws NotSupportedException, even if
            // ListSupportedParameterTypes reports it.
            if (type == CalibrationParameterType.IgnoreWarning)
            {
                return new CalibrationParameterIgnoreWarning(_proxy.createParameter(CalibrationParameterMap.Map.MapKeyToValue(type)));
            }
            throw new System.NotSupportedException("Calibration parameter type is not supported");
        }

        public override IEnumerable<CalibrationRequirementType> ListSupportedCalibrationRequirementTypes()
        {
            var types = _proxy.listSupportedCalibrationRequirementTypes();
            foreach (CalibrationRequirementTypeProxy type in types)
            {
                yield return CalibrationRequirementMap.Map.MapValueToKey(type);
            }          
        }

        public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type)
        {
            // Maps the public type to its proxy key and asks the proxy, then wraps the proxy
            // requirement back into the public form.
            return CalibrationRequirementMap.Map.MapCalibrationRequirement(
                _proxy.getCalibrationRequirement(
                    CalibrationRequirementMap.Map.MapKeyToValue(type)));
        }

        public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type, IEnumerable<ICalibrationParameter> parameters)
        {
            return GetCalibrationRequirement(type);
        }

        public override void RunCalibrationBlocking(IEnumerable<ICalibrationParameter> parameters)
        {
            // Parameters are converted to proxy form first, and the call does not return until the
            // proxy's blocking run does.
            _proxy.runCalibrationBlocking(CalibrationParameterMap.Map.MapCalibrationParameters(parameters));
        }

        public override void EndRunCalibration(System.IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }
    }
}
