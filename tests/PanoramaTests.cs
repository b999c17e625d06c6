/*
 * Exercises the panorama feature of the simulated sensor: estimating image counts and times from
 * resolution, overlap and frame parameters, running a capture to its end, stopping one from inside
 * an image handler, and refusing calls after disconnection. Parameters builds the three capture
 * parameters a run takes, using the camera's own factory, and the same array goes to both the
 * estimate and the start. Watch funnels state, image and status events into one queue along with
 * their thread id, so each test reads the exact order of events through Next. Each test owns its
 * own sensor and connection.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Utilities.Frame;
using Brimeto.Brasatec.Interfaces.Vision;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Image;
using Brimeto.Brasatec.Interfaces.Vision.Panorama;
using Xunit;
using P = Brimeto.Brasatec.Interfaces.Vision.Property.ImagingPropertyType;

namespace Brimeto.Brasatec.DriverProxy.Vision.Tests
{
    public class PanoramaTests
    {
        /// <summary>
        /// Waits up to thirty seconds for each event, which bounds the gap between consecutive
        /// panorama events that a test tolerates.
        /// </summary>
        private static T Next<T>(BlockingCollection<T> events)
        {
            Assert.True(events.TryTake(out T item, TimeSpan.FromSeconds(30)), "No event arrived.");
            return item;
        }

        // The panoramic parameters of one run: resolution, overlap and frame type.
        private static IPanoramicCaptureParameter[] Parameters(ICamera camera, PanoramaResolution resolution, int overlap, FrameType frameType)
        {
            // Each parameter comes from the camera's CreateCaptureParameter and is cast to its
            // specific interface before its value is set.
            var size = (ICaptureParameterPanoramaResolution)camera.CreateCaptureParameter(CaptureParameterType.PanoramaResolution);
            size.Resolution = resolution;
            var share = (ICaptureParameterPanoramaOverlap)camera.CreateCaptureParameter(CaptureParameterType.PanoramaOverlap);
            share.Overlap = overlap;
            var frame = (ICaptureParameterFrame)camera.CreateCaptureParameter(CaptureParameterType.Frame);
            // The frame object is created by the parameter itself from the frame type, then
            // assigned back to it.
            frame.Frame = frame.CreateFrame(frameType);
            return new IPanoramicCaptureParameter[] { size, share, frame };
        }

        // Every panorama event in the order its handler ran, with the thread it ran on.
        private static BlockingCollection<(EventArgs Args, int Thread)> Watch(ICameraFeaturePanorama panorama)
        {
            // A single queue for all three events keeps their interleaving, which the run tests
            // check step by step.
            var events = new BlockingCollection<(EventArgs, int)>();
            panorama.PanoramaStateChanged += (sender, e) => events.Add((e, Environment.CurrentManagedThreadId));
            panorama.PanoramaImage += (sender, e) => events.Add((e, Environment.CurrentManagedThreadId));
            panorama.PanoramaStatusUpdate += (sender, e) => events.Add((e, Environment.CurrentManagedThreadId));
            return events;
        }

        [Fact]
        public void EstimateRunAndWatchAPanoramaToItsEnd()
        {
            var sensor = new ProxySensor(); sensor.Connect();
            var vision = new BrasatecVision(sensor, sensor.GetInterfaceProxy(InterfaceTypeVision.Vision));
            ICamera camera = vision.GetCamera(CameraInformation.Overview);
            ICameraFeaturePanorama panorama = camera.GetFeature(CameraFeatureType.Panoramic);
            var parameters = Parameters(camera, PanoramaResolution.Coarse, 20, FrameType.Rectangle);

            // 90° x 45° at the camera's widest field of view (39° x 30°) and 20 % overlap: 3 columns, 2 rows.
            IPanoramaEstimate estimate = panorama.EstimatePanorama(parameters);
            // Before any run, nothing is completed and no time has elapsed, so the remaining time
            // equals the whole predicted duration.
            Assert.Equal((0, 6), (estimate.ImagesCompleted, estimate.ImagesTotal));
            Assert.Equal(TimeSpan.Zero, estimate.TimeEstimate.TimeElapsed);
            Assert.True(estimate.TimeEstimate.PredictedDuration > TimeSpan.Zero);
            Assert.Equal(estimate.TimeEstimate.PredictedDuration, estimate.TimeEstimate.TimeRemaining);

            var events = Watch(panorama);
            // Plain driver listeners, which override nothing, are not called back.
            var proxy = ICameraFeatureProxy.getCameraFeaturePanorama(((IProxyObjectHolder<ICameraFeatureProxy>)panorama).ProxyObject);
            using var plainImage = new IPanoramaImageListenerProxy();
            using var plainState = new IPanoramaStateListenerProxy();
            using var plainStatus = new IPanoramaStatusListenerProxy();
            proxy.addPanoramaImageListener(plainImage);
            proxy.addPanoramaStateListener(plainState);
            proxy.addPanoramaStatusListener(plainStatus);
            Assert.Equal(PanoramaState.NotRunning, panorama.State);
            panorama.StartPanorama(parameters);
            var running = Next(events);
            Assert.Equal(PanoramaState.Running, ((PanoramaStateChangedEventArgs)running.Args).State);
            // The driver tells of the start on the caller's thread; the handler runs on the sensor's event thread.
            Assert.NotEqual(Environment.CurrentManagedThreadId, running.Thread);
            // Holds each image's telescope rotation pair; a repeated pair makes Add return false
            // and fails the test.
            var positions = new HashSet<(double, double)>();
            for (int i = 0; i < estimate.ImagesTotal; i++)
            {
                // For image i the queue holds its image event and then a status event with i + 1
                // completed, for example 1 of 6 after index 0.
                var image = Assert.IsType<PanoramaUpdateEventArgs>(Next(events).Args);
                Assert.Equal(i, image.ImageIndex);
                var capture = Assert.IsAssignableFrom<IImageCapture>(image.Capture);
                // Each image is a 1024 x 768 JPEG image capture.
                Assert.Equal((CaptureType.Image, ImageFormatType.Jpeg, 1024, 768), (capture.CaptureType, capture.Format, capture.Width, capture.Height));
                var telescope = capture.GetProperty(P.TelescopeRelativeToInstrument);
                Assert.True(positions.Add((telescope.RotationX, telescope.RotationZ)));   // each image at its own position
                var status = Assert.IsType<PanoramaStatusUpdateEventArgs>(Next(events).Args);
                Assert.Equal((i + 1, estimate.ImagesTotal), (status.Estimate.ImagesCompleted, status.Estimate.ImagesTotal));
                var time = status.Estimate.TimeEstimate;
                Assert.InRange((time.PredictedDuration - time.TimeElapsed - time.TimeRemaining).Ticks, -1, 1);   // each rounded to ticks
            }
            // After the last status, a NotRunning state event closes the run, and State reads the
            // same.
            Assert.Equal(PanoramaState.NotRunning, ((PanoramaStateChangedEventArgs)Next(events).Args).State);
            Assert.Equal(PanoramaState.NotRunning, panorama.State);
        }

        [Fact]
        public void EstimateFollowsResolutionOverlapAndFrame()
        {
            var sensor = new ProxySensor(); sensor.Connect();
            var vision = new BrasatecVision(sensor, sensor.GetInterfaceProxy(InterfaceTypeVision.Vision));
            ICamera overview = vision.GetCamera(CameraInformation.Overview);
            ICameraFeaturePanorama panorama = overview.GetFeature(CameraFeatureType.Panoramic);
            // Builds fresh parameters for each combination and keeps only the image total of the
            // estimate.
            int Images(PanoramaResolution resolution, int overlap, FrameType frame) => panorama.EstimatePanorama(Parameters(overview, resolution, overlap, frame)).ImagesTotal;

            // A finer resolution, a wider overlap or the full dome each take more images.
            int coarse = Images(PanoramaResolution.Coarse, 20, FrameType.Rectangle);
            Assert.All(new[] { Images(PanoramaResolution.Fine, 20, FrameType.Rectangle), Images(PanoramaResolution.Coarse, 60, FrameType.Rectangle),
                               Images(PanoramaResolution.Coarse, 20, FrameType.FullDome) }, images => Assert.True(images > coarse));
        }

        [Fact]
        public void StopFromTheFirstImageHandlerEndsThePanoramaEarly()
        {
            var sensor = new ProxySensor(); sensor.Connect();
            var vision = new BrasatecVision(sensor, sensor.GetInterfaceProxy(InterfaceTypeVision.Vision));
            ICamera camera = vision.GetCamera(CameraInformation.Overview);
            ICameraFeaturePanorama panorama = camera.GetFeature(CameraFeatureType.Panoramic);
            var dome = Parameters(camera, PanoramaResolution.Medium, 20, FrameType.FullDome);
            int total = panorama.EstimatePanorama(dome).ImagesTotal;
            // The full dome at medium resolution and 20 % overlap gives this exact count, leaving
            // room for the run to be stopped well before its end.
            Assert.Equal(345, total);
            var seenWhileRunning = new BlockingCollection<object>();
            int handled = 0;
            panorama.PanoramaImage += (sender, e) =>
            {
                // The handled counter lets the body run at most once, and only for image index 0.
                if (e.ImageIndex != 0 || handled++ > 0) return;
                seenWhileRunning.Add(panorama.State);
                // Record.Exception captures the exception from a second start, so nothing is
                // thrown out of the handler.
                seenWhileRunning.Add(Record.Exception(() => panorama.StartPanorama(dome)));
                panorama.StopPanorama();
                // Inside the handler the state reads Running before the stop and NotRunning right
                // after it.
                seenWhileRunning.Add(panorama.State);
            };
            // Watch is attached after the stopping handler, so both handlers see the same events.
            var events = Watch(panorama);

            panorama.StartPanorama(dome);
            Assert.Equal(PanoramaState.Running, ((PanoramaStateChangedEventArgs)Next(events).Args).State);
            var images = new List<int>();
            EventArgs args;
            // Collects image indexes up to the next state event, skipping the status events in
            // between.
            while (!((args = Next(events).Args) is PanoramaStateChangedEventArgs))
                if (args is PanoramaUpdateEventArgs image) images.Add(image.ImageIndex);
            Assert.Equal(PanoramaState.NotRunning, ((PanoramaStateChangedEventArgs)args).State);
            Assert.Equal(PanoramaState.Running, Next(seenWhileRunning));
            Assert.IsType<InvalidOperationException>(Next(seenWhileRunning));
            Assert.Equal(PanoramaState.NotRunning, Next(seenWhileRunning));
            // At least the first image arrived but not all of them, and those that did run
            // consecutively from 0.
            Assert.InRange(images.Count, 1, total - 1);
            Assert.Equal(Enumerable.Range(0, images.Count), images);

            // Stopping again changes nothing; a new panorama starts from its first image.
            panorama.EndStopPanorama(panorama.BeginStopPanorama(null));
            // A new coarse rectangle run raises Running and then begins again at image 0.
            panorama.EndStartPanorama(panorama.BeginStartPanorama(Parameters(camera, PanoramaResolution.Coarse, 20, FrameType.Rectangle), null));
            Assert.Equal(PanoramaState.Running, ((PanoramaStateChangedEventArgs)Next(events).Args).State);
            Assert.Equal(0, Assert.IsType<PanoramaUpdateEventArgs>(Next(events).Args).ImageIndex);
            panorama.StopPanorama();
            // Drains events up to the stop's state event, so the run has ended before the test
            // finishes.
            while (!(Next(events).Args is PanoramaStateChangedEventArgs)) { }
            // The stopping handler acted only during the first run, so nothing more was queued.
            Assert.Empty(seenWhileRunning);
        }

        [Fact]
        public void DisconnectedSensorRefusesPanoramaCallsAlsoFromEnd()
        {
            var sensor = new ProxySensor(); sensor.Connect();
            var vision = new BrasatecVision(sensor, sensor.GetInterfaceProxy(InterfaceTypeVision.Vision));
            ICamera camera = vision.GetCamera(CameraInformation.Tele);
            ICameraFeaturePanorama panorama = camera.GetFeature(CameraFeatureType.Panoramic);
            var parameters = Parameters(camera, PanoramaResolution.Coarse, 20, FrameType.Rectangle);
            // The camera and parameters are obtained while connected, so only the calls below meet
            // a disconnected sensor.
            sensor.Disconnect();

            Assert.Throws<NotConnectedException>(() => panorama.StartPanorama(parameters));
            Assert.Throws<NotConnectedException>(() => panorama.StopPanorama());
            Assert.Throws<NotConnectedException>(() => panorama.EstimatePanorama(parameters));
            // Each whole Begin/End pair sits inside the lambda, so the assertion holds whether
            // Begin or End raises the exception.
            Assert.Throws<NotConnectedException>(() => panorama.EndStartPanorama(panorama.BeginStartPanorama(parameters, null)));
            Assert.Throws<NotConnectedException>(() => panorama.EndStopPanorama(panorama.BeginStopPanorama(null, null)));
            // State can still be read after disconnection and reports NotRunning.
            Assert.Equal(PanoramaState.NotRunning, panorama.State);
        }
    }
}
