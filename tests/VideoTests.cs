/*
 * Tests that drive a camera's video feature through a connected proxy sensor and check what a
 * caller can observe: streaming state and its change events, the size of delivered frames after a
 * resolution change, how frames reach a handler that is slow or throws, and how bad arguments or a
 * stopped stream are refused. Each test builds its own sensor, vision object, Overview camera and
 * Video feature. Events are pushed into blocking collections, so the test thread can wait for them
 * in order through Next. Frame sizes are checked both from the reported Width and Height and from
 * the JPEG bytes themselves.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;
using Brimeto.Brasatec.DriverCommon.Error;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Vision;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Image;
using Brimeto.Brasatec.Interfaces.Vision.Video;
using Xunit;

namespace Brimeto.Brasatec.DriverProxy.Vision.Tests
{
    public class VideoTests
    {
        private static T Next<T>(BlockingCollection<T> events)
        {
            // Waiting at most five seconds turns a missing event into a failed assertion instead
            // of a hung test.
            Assert.True(events.TryTake(out T item, TimeSpan.FromSeconds(5)), "No event arrived.");
            return item;
        }

        // A stream of the given size at 30 frames a second.
        private static IVideoCaptureParameter[] Parameters(ICamera camera, Resolution resolution)
        {
            // The camera creates each parameter from its type, and the result is cast to the
            // matching interface. The resolution comes first in the returned array, and the first
            // test relies on that when it edits parameters[0].
            var size = (ICaptureParameterVideoResolution)camera.CreateCaptureParameter(CaptureParameterType.VideoResolution);
            size.Resolution = resolution;
            var rate = (ICaptureParameterFrameRateMaximum)camera.CreateCaptureParameter(CaptureParameterType.FrameRateMaximum);
            rate.FrameRateMaximum = FrameRate._30;
            return new IVideoCaptureParameter[] { size, rate };
        }

        // The frame's size as its JPEG stream's baseline frame header gives it.
        private static (int Width, int Height) JpegSize(IImageCapture frame)
        {
            var memory = new MemoryStream();
            frame.Stream.CopyTo(memory);
            byte[] b = memory.ToArray();
            // A JPEG must begin with the start-of-image marker FF D8.
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, b[..2]);
            // i sits on the FF of each segment marker. Each segment's two-byte big-endian length
            // counts itself but not the marker, so the loop skips 2 plus that length until the
            // marker byte is C0, the baseline frame header.
            int i = 2;
            while (b[i + 1] != 0xC0) i += 2 + (b[i + 2] << 8 | b[i + 3]);
            // After the header's length and precision byte, the height comes before the width, so
            // the pairs are swapped. For a 320x240 frame, i+5..6 hold 00 F0 (240) and i+7..8 hold
            // 01 40 (320).
            return (b[i + 7] << 8 | b[i + 8], b[i + 5] << 8 | b[i + 6]);
        }

        [Fact]
        public void VideoStreamsFollowsAChangeOfResolutionAndStops()
        {
            var sensor = new ProxySensor(); sensor.Connect();
            var vision = new BrasatecVision(sensor, sensor.GetInterfaceProxy(InterfaceTypeVision.Vision));
            var camera = vision.GetCamera(CameraInformation.Overview);
            var video = camera.GetFeature(CameraFeatureType.Video);
            var states = new BlockingCollection<StreamingState>();
            var frames = new BlockingCollection<IImageCapture>();
            // Both handlers are attached before the stream starts, so the change to Streaming and
            // the first frame are captured.
            video.VideoStreamingStateChanged += (sender, e) => states.Add(e.State);
            video.VideoUpdate += (sender, e) => frames.Add(e.ImageCapture);
            Assert.Equal(StreamingState.Stopped, video.VideoStreamingState);

            var parameters = Parameters(camera, Resolution.QVGA320x240);
            // End blocks until the begun start completes, so the state can be asserted right after
            // it.
            video.EndStartVideo(video.BeginStartVideo(parameters, null, null));
            Assert.Equal(StreamingState.Streaming, video.VideoStreamingState);
            Assert.Equal(StreamingState.Streaming, Next(states));
            var frame = Next(frames);
            Assert.Equal((320, 240), (frame.Width, frame.Height));
            Assert.Equal((320, 240), JpegSize(frame));

            ((ICaptureParameterVideoResolution)parameters[0]).Resolution = Resolution.HD1280x720;
            // Only the resolution parameter is passed, and the frame rate set at start is not
            // resent.
            video.ChangeVideo(new[] { parameters[0] });
            // Frames queued before the change can still arrive at 320 wide, so they are discarded
            // until a wider one comes.
            while ((frame = Next(frames)).Width == 320) { }
            Assert.Equal((1280, 720), (frame.Width, frame.Height));
            Assert.Equal((1280, 720), JpegSize(frame));

            video.EndStopVideo(video.BeginStopVideo(null, null));
            Assert.Equal(StreamingState.Stopped, video.VideoStreamingState);
            Assert.Equal(StreamingState.Stopped, Next(states));
        }

        [Fact]
        public void ASlowHandlerLosesAllButTheTwoLatestFramesAndAThrowingOneStopsNoLaterFrame()
        {
            var sensor = new ProxySensor(); sensor.Connect();
            var vision = new BrasatecVision(sensor, sensor.GetInterfaceProxy(InterfaceTypeVision.Vision));
            var camera = vision.GetCamera(CameraInformation.Overview);
            var video = camera.GetFeature(CameraFeatureType.Video);
            // A second, quick subscriber to the same camera counts the frames the driver delivers.
            var watcher = new BrasatecVision(sensor, sensor.GetInterfaceProxy(InterfaceTypeVision.Vision))
                .GetCamera(CameraInformation.Overview).GetFeature(CameraFeatureType.Video);
            // The report handler compares against this exact instance, so exceptions from other
            // sources are ignored.
            var failure = new InvalidOperationException("handler fails");
            var reported = new BlockingCollection<object>();
            EventHandler<UnhandledExceptionEventArgs> report = (sender, e) => { if (e.ExceptionObject == failure) reported.Add(sender); };
            EventHandlerExceptionNotifier.Instance.ExceptionOccured += report;
            // blocked marks that the first frame's handler call has begun, and gate holds that
            // call until the test releases it.
            var blocked = new ManualResetEventSlim();
            var gate = new ManualResetEventSlim();
            var slow = new BlockingCollection<int>();
            var seen = new BlockingCollection<int>();
            EventHandler<VideoStreamingUpdateEventArgs> slowHandler = (sender, e) =>
            {
                // Every call after the first records the frame width and returns at once.
                if (blocked.IsSet) { slow.Add(e.ImageCapture.Width); return; }
                blocked.Set();
                gate.Wait();
                throw failure;
            };
            EventHandler<VideoStreamingUpdateEventArgs> watch = (sender, e) => seen.Add(e.ImageCapture.Width);
            try
            {
                video.VideoUpdate += slowHandler;
                watcher.VideoUpdate += watch;
                video.StartVideo(Parameters(camera, Resolution.QVGA320x240));
                Assert.True(blocked.Wait(TimeSpan.FromSeconds(5)));
                for (int i = 0; i < 8; i++) Next(seen);   // seven or more frames came while the first one blocks
                // Stopping before the gate opens means no new frames can join those already
                // waiting for the slow handler.
                video.StopVideo();
                gate.Set();

                Assert.Equal(320, Next(slow));   // the two latest waited; the others were dropped
                Assert.Equal(320, Next(slow));
                // The thrown exception reaches the notifier exactly once.
                Assert.Single(reported);
                // Restarting at 640 wide tells new frames apart from any leftover 320-wide ones.
                video.StartVideo(Parameters(camera, Resolution.VGA640x480));
                Assert.Equal(640, Next(slow));   // no third old frame waited, and frames still arrive
            }
            finally
            {
                // The notifier is a shared instance, so detaching from it here keeps this handler
                // from outliving the test.
                video.StopVideo();
                video.VideoUpdate -= slowHandler;
                watcher.VideoUpdate -= watch;
                EventHandlerExceptionNotifier.Instance.ExceptionOccured -= report;
            }
        }

        [Fact]
        public void NullParametersAreRefusedAndOnlyARunningStreamChanges()
        {
            var sensor = new ProxySensor(); sensor.Connect();
            var vision = new BrasatecVision(sensor, sensor.GetInterfaceProxy(InterfaceTypeVision.Vision));
            var camera = vision.GetCamera(CameraInformation.Overview);
            var video = camera.GetFeature(CameraFeatureType.Video);

            Assert.Throws<ArgumentNullException>(() => video.StartVideo(null));
            // The null may be refused in either Begin or End, and the lambda covers both calls, so
            // either way passes.
            Assert.Throws<ArgumentNullException>(() => video.EndStartVideo(video.BeginStartVideo(null, null, null)));
            Assert.Throws<ArgumentNullException>(() => video.ChangeVideo(null));
            Assert.Throws<ArgumentNullException>(() => video.EndChangeVideo(video.BeginChangeVideo(null, null, null)));
            // Changing a stream that was never started throws, and the state is then checked to
            // still be Stopped.
            Assert.Throws<InvalidOperationException>(() => video.ChangeVideo(Parameters(camera, Resolution.VGA640x480)));
            Assert.Equal(StreamingState.Stopped, video.VideoStreamingState);
        }
    }
}
