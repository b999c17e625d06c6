/*
 * Tests each capture parameter kind a camera creates. It checks its defaults and its allowed range
 * or list of choices, how out-of-range or unlisted values are refused, and that a refused value
 * leaves the previous setting in place. Each Camera call connects a fresh sensor, and Create casts
 * the result of CreateCaptureParameter to the expected interface. The last test checks that
 * formats and frames made outside the library, or ones the library has no wrapper for, are
 * refused.
 */
using System;
using System.Linq;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision;
using Brimeto.Brasatec.Interfaces.Features.Common;
using Brimeto.Brasatec.Interfaces.Utilities.Frame;
using Brimeto.Brasatec.Interfaces.Vision;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Image;
using Brimeto.Brasatec.Interfaces.Vision.Panorama;
using Brimeto.Brasatec.Interfaces.Vision.Video;
using Xunit;
using ForeignFormat = Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Image.ImageFormatBasic;

namespace Brimeto.Brasatec.DriverProxy.Vision.Tests
{
    public class CaptureParameterTests
    {
        /// <summary>
        /// Each call connects a new ProxySensor, so cameras from two calls do not share a
        /// connection.
        /// </summary>
        private static ICamera Camera(CameraInformation info)
        {
            var sensor = new ProxySensor();
            sensor.Connect();
            var vision = new BrasatecVision(sensor, sensor.GetInterfaceProxy(InterfaceTypeVision.Vision));
            return vision.GetCamera(info);
        }

        /// <summary>
        /// If the created parameter has another interface, the cast to T throws
        /// InvalidCastException and the test fails.
        /// </summary>
        private static T Create<T>(ICamera camera, CaptureParameterType type) where T : ICaptureParameter => (T)camera.CreateCaptureParameter(type);

        /// <summary>
        /// A frame the library did not create, used to check that such frames are refused.
        /// </summary>
        private class ForeignFrame : IFrame
        {
            public FrameType FrameType => FrameType.Rectangle;
        }

        [Fact]
        public void BrightnessAndSharpnessHoldValuesInTheirRange()
        {
            var camera = Camera(CameraInformation.Overview);
            var brightness = Create<ICaptureParameterBrightness>(camera, CaptureParameterType.Brightness);
            var sharpness = Create<ICaptureParameterSharpness>(camera, CaptureParameterType.Sharpness);

            // Defaults: a range of 0 to 100, starting at 50.
            Assert.Equal((0, 100, 50), (brightness.MinBrightness, brightness.MaxBrightness, brightness.Brightness));
            brightness.Brightness = 80;
            // 101 lies one above the maximum, and the exception's message names the rejected
            // value.
            var refused = Assert.Throws<ArgumentOutOfRangeException>(() => brightness.Brightness = 101);
            Assert.Contains("101", refused.Message);   // the driver's message crosses the error bridge
            // The refused set leaves the earlier value of 80 in place.
            Assert.Equal(80, brightness.Brightness);

            // Sharpness reports a maximum of 10 and a starting modifier of 0; setting the maximum
            // itself is accepted.
            Assert.Equal((10, 0), (sharpness.MaxSharpnessValue, sharpness.SharpnessModifier));
            sharpness.SharpnessModifier = 10;
            Assert.Equal(10, sharpness.SharpnessModifier);
        }

        [Fact]
        public void WhiteBalanceAndDynamicRangeChooseFromTheirLists()
        {
            var camera = Camera(CameraInformation.Tele);
            var whiteBalance = Create<ICaptureParameterWhiteBalance>(camera, CaptureParameterType.WhiteBalance);
            var dynamicRange = Create<ICaptureParameterDynamicRange>(camera, CaptureParameterType.DynamicRange);

            // Every WhiteBalanceType value is supported, in enum order, and the default is
            // Automatic.
            Assert.Equal(Enum.GetValues<WhiteBalanceType>(), whiteBalance.ListSupportedWhiteBalanceTypes().ToArray());
            Assert.True(whiteBalance.IsSupported(WhiteBalanceType.Neon));
            Assert.Equal(WhiteBalanceType.Automatic, whiteBalance.WhiteBalanceType);
            whiteBalance.WhiteBalanceType = WhiteBalanceType.Cloudy;
            Assert.Equal(WhiteBalanceType.Cloudy, whiteBalance.WhiteBalanceType);

            // Dynamic range starts low and can be switched to high.
            Assert.Equal(DynamicRange.LowDynamicRange, dynamicRange.DynamicRange);
            dynamicRange.DynamicRange = DynamicRange.HighDynamicRange;
            Assert.Equal(DynamicRange.HighDynamicRange, dynamicRange.DynamicRange);
        }

        [Fact]
        public void BrightnessReferenceWindowIsNormalisedToTheImage()
        {
            var window = Create<ICaptureParameterBrightnessReferenceWindow>(Camera(CameraInformation.Overview), CaptureParameterType.BrightnessReferenceWindow);

            // The window starts centred at 0.5 by 0.5, with a quarter of the image as its size.
            Assert.Equal((0.5, 0.5, 0.25), (window.NormalizedCenterColumn, window.NormalizedCenterRow, window.NormalizedWindowSize));
            window.NormalizedCenterColumn = 0.2;
            window.NormalizedCenterRow = 0.7;
            window.NormalizedWindowSize = 0.1;
            Assert.Equal((0.2, 0.7, 0.1), (window.NormalizedCenterColumn, window.NormalizedCenterRow, window.NormalizedWindowSize));
            // A window size of zero is refused.
            Assert.Throws<ArgumentOutOfRangeException>(() => window.NormalizedWindowSize = 0);
        }

        [Fact]
        public void OpticalAndDigitalZoomStepThroughTheirMagnifications()
        {
            var optical = Create<ICaptureParameterOpticalZoom>(Camera(CameraInformation.Tele), CaptureParameterType.OpticalZoom);
            var digital = Create<ICaptureParameterVideoDigitalZoom>(Camera(CameraInformation.Overview), CaptureParameterType.VideoDigitalZoom);

            // There are four steps, numbered 0 to 3, and zoom starts at step 0.
            Assert.Equal((4, 0), (optical.NumberOfSteps, optical.ZoomStep));
            // Each step doubles the magnification: 1, 2, 4 and 8.
            Assert.Equal(new[] { 1.0, 2.0, 4.0, 8.0 }, Enumerable.Range(0, 4).Select(optical.GetMagnification));
            optical.ZoomStep = 3;
            Assert.Equal(3, optical.ZoomStep);
            // Step 4 is one past the last valid step, 3.
            Assert.Throws<ArgumentOutOfRangeException>(() => optical.ZoomStep = 4);

            Assert.Equal((4, 0), (digital.NumberOfSteps, digital.ZoomStep));
            digital.ZoomStep = 2;
            // The digital zoom follows the same doubling, so step 2 gives 4.0.
            Assert.Equal((2, 4.0), (digital.ZoomStep, digital.GetMagnification(digital.ZoomStep)));
        }

        [Fact]
        public void ImageFormatIsCreatedChangedAndSetBack()
        {
            var parameter = Create<ICaptureParameterImageFormat>(Camera(CameraInformation.Overview), CaptureParameterType.ImageFormat);

            // Three formats are listed, though the raw pixel format cannot be created, as the last
            // test shows.
            Assert.Equal(new[] { ImageFormatType.Jpeg, ImageFormatType.Bmp, ImageFormatType.RgbaPixels32NoHeader }, parameter.ListSupportedImageFormatTypes());
            Assert.False(parameter.IsSupported(ImageFormatType.RGB_Tiff));
            // The default format is JPEG at quality 85.
            var jpeg = Assert.IsAssignableFrom<IImageFormatJpeg>(parameter.ImageFormat);
            Assert.Equal(85, jpeg.Quality);
            jpeg.Quality = 40;
            // The changed format object is assigned back, and the parameter then reports quality
            // 40.
            parameter.ImageFormat = jpeg;
            Assert.Equal(40, ((IImageFormatJpeg)parameter.ImageFormat).Quality);
            // The JPEG format object itself refuses a quality above 100.
            Assert.Throws<ArgumentOutOfRangeException>(() => jpeg.Quality = 101);

            // CreateImageFormat builds a fresh format of the asked type, which can then be set as
            // the parameter's format.
            var bmp = parameter.CreateImageFormat(ImageFormatType.Bmp);
            parameter.ImageFormat = bmp;
            Assert.Equal(ImageFormatType.Bmp, parameter.ImageFormat.FormatType);
            // A newly created JPEG format keeps its own quality once assigned: 95 here.
            var created = (IImageFormatJpeg)parameter.CreateImageFormat(ImageFormatType.Jpeg);
            created.Quality = 95;
            parameter.ImageFormat = created;
            Assert.Equal(95, ((IImageFormatJpeg)parameter.ImageFormat).Quality);
        }

        [Fact]
        public void ImageAndVideoResolutionsChooseFromTheCamerasList()
        {
            var camera = Camera(CameraInformation.Overview);
            var image = Create<ICaptureParameterImageResolution>(camera, CaptureParameterType.ImageResolution);
            var video = Create<ICaptureParameterVideoResolution>(camera, CaptureParameterType.VideoResolution);

            // Six image resolutions are listed, and the default is 1024 by 768.
            Assert.Equal(6, image.ListSupportedResolutions().Count());
            Assert.Equal(Resolution.XGA1024x768, image.Resolution);
            image.Resolution = Resolution.QVGA320x240;
            Assert.Equal(Resolution.QVGA320x240, image.Resolution);
            Assert.False(image.IsSupported(Resolution.XGA16TH256x192));
            // For a resolution the table knows but this camera does not support, IsSupported
            // returns false and setting it throws ArgumentException.
            Assert.Throws<ArgumentException>(() => image.Resolution = Resolution.XGA16TH256x192);
            // No HD entry in the image resolution table.
            Assert.Throws<ArgumentOutOfRangeException>(() => image.IsSupported(Resolution.HD1280x720));

            // The video list holds five resolutions, including HD, with 640 by 480 as the default.
            Assert.Equal(5, video.ListSupportedResolutions().Count());
            Assert.True(video.IsSupported(Resolution.HD1280x720));
            Assert.Equal(Resolution.VGA640x480, video.Resolution);
            video.Resolution = Resolution.HD1280x720;
            Assert.Equal(Resolution.HD1280x720, video.Resolution);
        }

        [Fact]
        public void FrameRateMaximumAndVideoQualityHoldTheStreamsLimits()
        {
            var camera = Camera(CameraInformation.Overview);
            var frameRate = Create<ICaptureParameterFrameRateMaximum>(camera, CaptureParameterType.FrameRateMaximum);
            var quality = Create<ICaptureParameterVideoQuality>(camera, CaptureParameterType.VideoQuality);

            // Six frame rates from 5 to 30, in steps of 5, are listed; 3 is not among them, and
            // the default is 15.
            Assert.Equal(new[] { FrameRate._5, FrameRate._10, FrameRate._15, FrameRate._20, FrameRate._25, FrameRate._30 }, frameRate.ListSupportedFrameRates());
            Assert.False(frameRate.IsSupported(FrameRate._3));
            Assert.Equal(FrameRate._15, frameRate.FrameRateMaximum);
            frameRate.FrameRateMaximum = FrameRate._30;
            Assert.Equal(FrameRate._30, frameRate.FrameRateMaximum);
            // Setting an unlisted rate throws ArgumentException rather than an out-of-range error.
            Assert.Throws<ArgumentException>(() => frameRate.FrameRateMaximum = FrameRate._1);

            // Video quality defaults to 80 and accepts fractions such as 62.5.
            Assert.Equal(80, quality.Quality);
            quality.Quality = 62.5;
            Assert.Equal(62.5, quality.Quality);
            // A negative quality is refused.
            Assert.Throws<ArgumentOutOfRangeException>(() => quality.Quality = -1);
        }

        [Fact]
        public void PanoramaOverlapResolutionAndExposureMode()
        {
            var camera = Camera(CameraInformation.Overview);
            var overlap = Create<ICaptureParameterPanoramaOverlap>(camera, CaptureParameterType.PanoramaOverlap);
            var resolution = Create<ICaptureParameterPanoramaResolution>(camera, CaptureParameterType.PanoramaResolution);
            var exposure = Create<ICaptureParameterPanoramaExposureMode>(camera, CaptureParameterType.PanoramaExposureMode);

            // Overlap runs from 0 to 100 and starts at 20; 101 is refused.
            Assert.Equal((0, 100, 20), (overlap.OverlapMinimum, overlap.OverlapMaximum, overlap.Overlap));
            overlap.Overlap = 35;
            Assert.Equal(35, overlap.Overlap);
            Assert.Throws<ArgumentOutOfRangeException>(() => overlap.Overlap = 101);

            // Every PanoramaResolution value is listed, with Medium as the default.
            Assert.Equal(Enum.GetValues<PanoramaResolution>(), resolution.ListSupportedResolutions());
            Assert.True(resolution.IsSupported(PanoramaResolution.Fine));
            Assert.Equal(PanoramaResolution.Medium, resolution.Resolution);
            resolution.Resolution = PanoramaResolution.Fine;
            Assert.Equal(PanoramaResolution.Fine, resolution.Resolution);

            // Every exposure mode is listed, and Fixed can be set.
            Assert.Equal(Enum.GetValues<PanoramaExposureMode>(), exposure.ListSupportedExposureModes());
            Assert.True(exposure.IsSupported(PanoramaExposureMode.Fixed));
            exposure.ExposureMode = PanoramaExposureMode.Fixed;
            Assert.Equal(PanoramaExposureMode.Fixed, exposure.ExposureMode);
        }

        [Fact]
        public void FrameIsCreatedFromTheListedTypesAndSet()
        {
            var frame = Create<ICaptureParameterFrame>(Camera(CameraInformation.Overview), CaptureParameterType.Frame);

            // The overview camera's panorama offers rectangle and full-dome frames and starts with
            // a rectangle.
            Assert.Equal(new[] { FrameType.Rectangle, FrameType.FullDome }, frame.ListAllFrameTypes());
            Assert.Equal(FrameType.Rectangle, frame.Frame.FrameType);
            var dome = frame.CreateFrame(FrameType.FullDome);
            frame.Frame = dome;
            // Frame returns the very object that was assigned.
            Assert.Same(dome, frame.Frame);
            Assert.Equal(FrameType.FullDome, frame.Frame.FrameType);
        }

        [Fact]
        public void FormatsAndFramesTheLibraryCannotHandleAreRefused()
        {
            var frame = Create<ICaptureParameterFrame>(Camera(CameraInformation.Tele), CaptureParameterType.Frame);
            var format = Create<ICaptureParameterImageFormat>(Camera(CameraInformation.Overview), CaptureParameterType.ImageFormat);

            // The tele camera's panorama knows rectangular frames only.
            Assert.Equal(new[] { FrameType.Rectangle }, frame.ListAllFrameTypes());
            // A frame kind the camera does not list cannot be created.
            Assert.Throws<ArgumentException>(() => frame.CreateFrame(FrameType.FullDome));
            // A foreign frame is refused, and the frame stays rectangular.
            Assert.Throws<ArgumentException>(() => frame.Frame = new ForeignFrame());
            Assert.Equal(FrameType.Rectangle, frame.Frame.FrameType);

            // The driver makes raw pixel formats, for which the library has no wrapper.
            Assert.Throws<ArgumentException>(() => format.CreateImageFormat(ImageFormatType.RgbaPixels32NoHeader));
            // A format made outside this library is refused even for a listed type, and so is
            // null; the parameter keeps its JPEG format.
            Assert.Throws<ArgumentException>(() => format.ImageFormat = new ForeignFormat(ImageFormatType.Jpeg));
            Assert.Throws<ArgumentException>(() => format.ImageFormat = new ForeignFormat(ImageFormatType.Bmp));
            Assert.Throws<ArgumentException>(() => format.ImageFormat = null);
            Assert.Equal(ImageFormatType.Jpeg, format.ImageFormat.FormatType);
        }
    }
}
