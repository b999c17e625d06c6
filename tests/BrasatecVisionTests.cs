/*
 * Tests BrasatecVision as built from a connected ProxySensor and its vision interface proxy. It
 * checks which cameras are listed, that cameras and features come back as cached objects, and
 * which camera properties are mapped. It also checks how a camera gathers capture parameter kinds
 * from its features, and that all of these refuse work while the sensor is disconnected. Each test
 * builds its own sensor, so no state passes between tests.
 */
using System;
using System.Linq;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision;
using Brimeto.Brasatec.Interfaces.Vision;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Property;
using Xunit;

namespace Brimeto.Brasatec.DriverProxy.Vision.Tests
{
    public class BrasatecVisionTests
    {
        [Fact]
        public void ConnectedSensorOpensVisionAndListsItsCameras()
        {
            var sensor = new ProxySensor();
            sensor.Connect();
            var vision = new BrasatecVision(sensor, sensor.GetInterfaceProxy(InterfaceTypeVision.Vision));

            // The list holds Overview then Tele, in that order; the Plummet camera is absent, as
            // HasCamera confirms below.
            Assert.Equal(new[] { CameraInformation.Overview, CameraInformation.Tele }, vision.ListAvailableCameras().ToArray());
            Assert.True(vision.HasCamera(CameraInformation.Tele));
            Assert.False(vision.HasCamera(CameraInformation.Plummet));
            ICamera tele = vision.GetCamera(CameraInformation.Tele);
            Assert.Equal(CameraInformation.Tele, tele.CameraInfo);
            // GetCamera hands back the same object on each call for one camera, and a distinct
            // object for another camera.
            Assert.Same(tele, vision.GetCamera(CameraInformation.Tele));
            Assert.NotSame(tele, vision.GetCamera(CameraInformation.Overview));
        }

        [Fact]
        public void CameraHasItsIdAndOrientationAndNoUnmappedProperty()
        {
            var sensor = new ProxySensor();
            sensor.Connect();
            var vision = new BrasatecVision(sensor, sensor.GetInterfaceProxy(InterfaceTypeVision.Vision));
            ICamera overview = vision.GetCamera(CameraInformation.Overview), tele = vision.GetCamera(CameraInformation.Tele);

            Assert.True(overview.HasProperty(ImagingPropertyType.CameraID));
            // The two cameras carry different IDs: 3 for overview and 1 for tele.
            Assert.Equal(3, overview.GetProperty(ImagingPropertyType.CameraID).ID);
            // The enum cast onto itself and the cast to the camera-ID interface reach the same
            // property as the typed calls.
            Assert.Equal(1, ((ICameraImagePropertyCameraId)tele.GetProperty((ImagingPropertyType)ImagingPropertyType.CameraID)).ID);
            Assert.True(tele.HasProperty((ImagingPropertyType)ImagingPropertyType.Orientation));
            Assert.Equal("Upright", overview.GetProperty(ImagingPropertyType.Orientation).Orientation);
            Assert.Equal("Rotated180", tele.GetProperty(ImagingPropertyType.Orientation).Orientation);
            // The camera map holds no JpegSettings; SerialNumber it holds, but has no wrapper for.
            Assert.False(tele.HasProperty(ImagingPropertyType.JpegSettings));
            Assert.Null(tele.GetProperty(ImagingPropertyType.JpegSettings));
            Assert.True(tele.HasProperty(ImagingPropertyType.SerialNumber));
            Assert.Null(tele.GetProperty(ImagingPropertyType.SerialNumber));
        }

        [Fact]
        public void FeaturesAreCachedAndMissingOnesAreNull()
        {
            var sensor = new ProxySensor();
            sensor.Connect();
            var vision = new BrasatecVision(sensor, sensor.GetInterfaceProxy(InterfaceTypeVision.Vision));
            ICamera overview = vision.GetCamera(CameraInformation.Overview), tele = vision.GetCamera(CameraInformation.Tele);

            foreach (var type in new CameraFeatureType[] { CameraFeatureType.Image, CameraFeatureType.Video, CameraFeatureType.Panoramic, CameraFeatureType.Focus })
            {
                Assert.True(overview.HasFeature(type));
                ICameraFeature feature = overview.GetFeature(type);
                // Assert.Same passes only if the feature reports the very type instance it was
                // asked for.
                Assert.Same(type, feature.FeatureType);
                // A second GetFeature returns the cached feature object.
                Assert.Same(feature, overview.GetFeature(type));
            }
            ICameraFeatureFocus focus = tele.GetFeature(CameraFeatureType.Focus);
            // The cast form of the feature type reaches the same cached focus feature.
            Assert.Same(focus, tele.GetFeature((CameraFeatureType)CameraFeatureType.Focus));
            // The tele camera lacks video: HasFeature is false, and GetFeature returns null rather
            // than throwing.
            Assert.False(tele.HasFeature(CameraFeatureType.Video));
            Assert.Null(tele.GetFeature(CameraFeatureType.Video));
        }

        [Fact]
        public void CameraListsChecksAndCreatesCaptureParametersAcrossItsFeatures()
        {
            var sensor = new ProxySensor();
            sensor.Connect();
            var vision = new BrasatecVision(sensor, sensor.GetInterfaceProxy(InterfaceTypeVision.Vision));
            ICamera overview = vision.GetCamera(CameraInformation.Overview), tele = vision.GetCamera(CameraInformation.Tele);

            var all = overview.ListSupportedCaptureParameterTypes().ToArray();
            // The camera's parameter kinds are the union over its features and cover every
            // CaptureParameterType value here. Both sides are sorted because the order is not
            // checked.
            Assert.Equal(Enum.GetValues<CaptureParameterType>().OrderBy(t => t), all.OrderBy(t => t));
            foreach (var type in all)
            {
                Assert.True(overview.IsSupported(type));
                // Each kind can be created through the camera, and the result reports that kind.
                Assert.Equal(type, overview.CreateCaptureParameter(type).Type);
            }
            var video = overview.GetFeature(CameraFeatureType.Video);
            // A single feature lists only its own kinds: here four, in this order.
            Assert.Equal(new[] { CaptureParameterType.VideoResolution, CaptureParameterType.FrameRateMaximum, CaptureParameterType.VideoQuality, CaptureParameterType.VideoDigitalZoom },
                         video.ListSupportedCaptureParameterTypes().ToArray());
            Assert.False(video.IsSupported(CaptureParameterType.Brightness));
            Assert.IsAssignableFrom<ICaptureParameterVideoQuality>(video.CreateCaptureParameter(CaptureParameterType.VideoQuality));
            // A feature asked for a kind it lacks throws ArgumentException, while the camera
            // throws NotSupportedException for a kind none of its features has.
            Assert.Throws<ArgumentException>(() => video.CreateCaptureParameter(CaptureParameterType.Brightness));

            // The tele camera has no video: its parameter kinds are no feature's.
            Assert.DoesNotContain(CaptureParameterType.VideoResolution, tele.ListSupportedCaptureParameterTypes());
            Assert.False(tele.IsSupported(CaptureParameterType.VideoResolution));
            Assert.Throws<NotSupportedException>(() => tele.CreateCaptureParameter(CaptureParameterType.VideoResolution));
            // A kind that another of the tele camera's features supports is still created.
            Assert.IsAssignableFrom<ICaptureParameterOpticalZoom>(tele.CreateCaptureParameter(CaptureParameterType.OpticalZoom));
        }

        [Fact]
        public void DisconnectedSensorRefusesVisionCamerasAndFeatures()
        {
            var sensor = new ProxySensor();
            sensor.Connect();
            var proxy = sensor.GetInterfaceProxy(InterfaceTypeVision.Vision);
            var vision = new BrasatecVision(sensor, proxy);
            ICamera tele = vision.GetCamera(CameraInformation.Tele);

            // After Disconnect, every object obtained while connected throws
            // NotConnectedException, and so does a new BrasatecVision over the old proxy.
            sensor.Disconnect();
            Assert.Throws<NotConnectedException>(() => sensor.GetInterfaceProxy(InterfaceTypeVision.Vision));
            Assert.Throws<NotConnectedException>(() => new BrasatecVision(sensor, proxy));
            Assert.Throws<NotConnectedException>(() => vision.GetCamera(CameraInformation.Tele));
            Assert.Throws<NotConnectedException>(() => tele.HasFeature(CameraFeatureType.Image));
            Assert.Throws<NotConnectedException>(() => tele.GetFeature(CameraFeatureType.Image));
            Assert.Throws<NotConnectedException>(() => tele.IsSupported(CaptureParameterType.Brightness));
            Assert.Throws<NotConnectedException>(() => tele.ListSupportedCaptureParameterTypes());
            Assert.Throws<NotConnectedException>(() => tele.CreateCaptureParameter(CaptureParameterType.Brightness));

            // Reconnecting brings back the same cached camera object, which works again.
            sensor.Connect();
            Assert.Same(tele, vision.GetCamera(CameraInformation.Tele));
            Assert.True(tele.IsSupported(CaptureParameterType.Brightness));
        }
    }
}
