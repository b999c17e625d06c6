using System;
using System.Collections.Generic;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.Interfaces.Calibration;

namespace Brimeto.Brasatec.Interfaces.Vision.Calibration
{
    /// <summary>
    /// Calibrates a camera automatically. The run goes through its steps
    /// and reports each one through <see cref="CalibrationStepChanged"/>.
    /// </summary>
    public abstract class CameraCalibrationAutomatic
    {
        /// <summary>
        /// The steps of the calibration, in order.
        /// </summary>
        public abstract IEnumerable<ICalibrationStep> Steps { get; }

        /// <summary>
        /// Occurs when the running calibration moves to another step.
        /// </summary>
        public abstract event EventHandler<CalibrationStepChangedEventArgs> CalibrationStepChanged;

        /// <summary>
        /// Lists the parameter kinds the calibration accepts.
        /// </summary>
        public abstract IEnumerable<CalibrationParameterType> ListSupportedParameterTypes();

        /// <summary>
        /// Creates a parameter of the given kind for a later run.
        /// </summary>
        public abstract ICalibrationParameter CreateParameter(CalibrationParameterType type);

        /// <summary>
        /// Lists the requirement kinds the calibration can report.
        /// </summary>
        public abstract IEnumerable<CalibrationRequirementType> ListSupportedCalibrationRequirementTypes();

        /// <summary>
        /// Gets the requirement of the given kind.
        /// </summary>
        public abstract ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type);

        /// <summary>
        /// Gets the requirement of the given kind for a run with the given parameters.
        /// </summary>
        public abstract ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type, IEnumerable<ICalibrationParameter> parameters);

        /// <summary>
        /// Runs the calibration and returns when it has ended.
        /// </summary>
        public abstract void RunCalibrationBlocking(IEnumerable<ICalibrationParameter> parameters);

        /// <summary>
        /// Starts <see cref="RunCalibrationBlocking"/> on another thread; finish it with
        /// <see cref="EndRunCalibration"/>.
        /// </summary>
        public IAsyncResult BeginRunCalibration(IEnumerable<ICalibrationParameter> parameters, AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod<IEnumerable<ICalibrationParameter>>(RunCalibrationBlocking, parameters, callback, state);
        }

        /// <summary>
        /// Waits for a run started by <see cref="BeginRunCalibration"/> and rethrows its exception.
        /// </summary>
        public abstract void EndRunCalibration(IAsyncResult asyncResult);
    }
}
