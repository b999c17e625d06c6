/*
 * Tests the automatic camera calibration and the calibration reset obtained from a connected
 * ProxySensor. It checks their step lists and their parameter and requirement types, runs them
 * blocking or through Begin/End, and checks that each step-changed event carries a step from the
 * Steps list. Step events are collected in a BlockingCollection and awaited with a timeout, so a
 * missing event fails the test rather than hanging it.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.Interfaces.Calibration;
using Brimeto.Brasatec.Interfaces.Vision.Calibration;
using Xunit;

namespace Brimeto.Brasatec.DriverProxy.Vision.Tests
{
    public class CalibrationTests
    {
        // The steps the handlers saw, in order, once as many as the calibration has arrived.
        private static ICalibrationStep[] Await(BlockingCollection<ICalibrationStep> seen, int count)
        {
            var steps = new List<ICalibrationStep>();
            // Each wait lasts up to five seconds; on timeout the loop stops early, and the shorter
            // array makes the caller's comparison fail.
            while (steps.Count < count && seen.TryTake(out ICalibrationStep step, TimeSpan.FromSeconds(5)))
            {
                steps.Add(step);
            }
            return steps.ToArray();
        }

        [Fact]
        public void AutomaticCalibrationRunsItsStepsWithIgnoreWarning()
        {
            var sensor = new ProxySensor();
            sensor.Connect();

            CameraCalibrationAutomatic calibration = sensor.GetCameraCalibrationAutomatic();
            ICalibrationStep[] steps = calibration.Steps.ToArray();
            Assert.Equal(new[] { "Aim at the target", "Measure in face I", "Measure in face II", "Compute the camera offsets", "Store the calibration" },
                steps.Select(s => s.Name).ToArray());
            // Step indexes run from 0 to 4, matching each step's position in Steps.
            Assert.Equal(Enumerable.Range(0, 5), steps.Select(s => s.Index));
            Assert.Equal(new[] { CalibrationParameterType.IgnoreWarning }, calibration.ListSupportedParameterTypes().ToArray());
            // This calibration lists no requirement types.
            Assert.Empty(calibration.ListSupportedCalibrationRequirementTypes());

            var seen = new BlockingCollection<ICalibrationStep>();
            // The handler only stores the step, so Await can take steps that arrive on any thread
            // or after the run returns.
            calibration.CalibrationStepChanged += (sender, e) => seen.Add(e.Step);
            ICalibrationParameter ignoreWarning = calibration.CreateParameter(CalibrationParameterType.IgnoreWarning);
            Assert.Equal(CalibrationParameterType.IgnoreWarning, ignoreWarning.Type);
            calibration.RunCalibrationBlocking(new[] { ignoreWarning });

            // The events carry the very step objects that Steps lists.
            Assert.Equal(steps, Await(seen, steps.Length));
        }

        [Fact]
        public void CalibrationResetRunsAsynchronouslyWithIgnoreWarning()
        {
            var sensor = new ProxySensor();
            sensor.Connect();

            CameraCalibrationReset reset = sensor.GetCameraCalibrationReset();
            ICalibrationStep[] steps = reset.Steps.ToArray();
            Assert.Equal(new[] { "Restore the factory calibration" }, steps.Select(s => s.Name).ToArray());

            var seen = new BlockingCollection<ICalibrationStep>();
            reset.CalibrationStepChanged += (sender, e) => seen.Add(e.Step);
            var parameters = new[] { reset.CreateParameter(CalibrationParameterType.IgnoreWarning) };
            IAsyncResult run = reset.BeginRunCalibration(parameters, null, null);
            // EndRunCalibration waits for the run started above; callback and state are left null.
            reset.EndRunCalibration(run);

            Assert.Equal(steps, Await(seen, steps.Length));
        }

        [Fact]
        public void CalibrationsRefuseOtherParameterTypesAndADisconnectedSensor()
        {
            var sensor = new ProxySensor();
            sensor.Connect();

            // A vision-specific parameter kind is cast to the general enum, and neither
            // calibration supports it.
            var cameraInformation = (CalibrationParameterType)CalibrationParameterTypeVision.CameraInformation;
            Assert.Throws<NotSupportedException>(() => sensor.GetCameraCalibrationAutomatic().CreateParameter(cameraInformation));
            Assert.Throws<NotSupportedException>(() => sensor.GetCameraCalibrationReset().CreateParameter(cameraInformation));

            sensor.Disconnect();
            // Once disconnected, the sensor refuses to hand out either calibration.
            Assert.Throws<NotConnectedException>(() => sensor.GetCameraCalibrationAutomatic());
            Assert.Throws<NotConnectedException>(() => sensor.GetCameraCalibrationReset());
        }
    }
}
