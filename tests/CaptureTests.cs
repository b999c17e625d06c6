/*
 * Tests image captures taken through a camera's image feature: their format, size, timestamp and
 * bytes, and the imaging properties each capture carries. It also tests the image calibration
 * reached through the native video feature proxy, and Begin/End capture with its refusals. JPEG
 * bytes are checked by walking the markers to read the frame size and the first quantizer value,
 * and BMP bytes by reading header fields. Parameters passed to one capture are checked not to
 * carry over to the next.
 */
using System;
using System.IO;
using System.Linq;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Image;
using Brimeto.Brasatec.Interfaces.Vision.Property;
using Xunit;
using static Brimeto.Brasatec.DriverProxy.Vision.Wrapper.ImagingPropertyTypeProxy;
using P = Brimeto.Brasatec.Interfaces.Vision.Property.ImagingPropertyType;

namespace Brimeto.Brasatec.DriverProxy.Vision.Tests
{
    public class CaptureTests
    {
        private static ICamera Camera(CameraInformation info)
        {
            var sensor = new ProxySensor();
            sensor.Connect();
            var vision = new BrasatecVision(sensor, sensor.GetInterfaceProxy(InterfaceTypeVision.Vision));
            return vision.GetCamera(info);
        }

        // The image format (JPEG at a quality, or BMP) and the resolution of one capture.
        private static IImageCaptureParameter[] Parameters(ICamera camera, ImageFormatType type, Resolution resolution, double quality = 0)
        {
            var format = (ICaptureParameterImageFormat)camera.CreateCaptureParameter(CaptureParameterType.ImageFormat);
            IImageFormat imageFormat = format.CreateImageFormat(type);
            if (imageFormat is IImageFormatJpeg jpeg)
                jpeg.Quality = quality;
            format.ImageFormat = imageFormat;
            var size = (ICaptureParameterImageResolution)camera.CreateCaptureParameter(CaptureParameterType.ImageResolution);
            size.Resolution = resolution;
            return new IImageCaptureParameter[] { format, size };
        }

        /// <summary>
        /// Copies the capture's stream into a byte array.
        /// </summary>
        private static byte[] Bytes(IImageCapture capture)
        {
            var memory = new MemoryStream();
            capture.Stream.CopyTo(memory);
            return memory.ToArray();
        }

        /// <summary>
        /// Reads a big-endian 16-bit value: bytes 0x04 and 0x00 give 1024.
        /// </summary>
        private static int At16(byte[] b, int i) => b[i] << 8 | b[i + 1];

        // Walks the JPEG markers: the size of the baseline frame and the first luminance quantizer.
        private static (int Width, int Height, int DcQuantizer) ReadJpeg(byte[] b)
        {
            // A JPEG starts with the SOI marker and ends with the EOI marker.
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, b.Take(2));
            Assert.Equal(new byte[] { 0xFF, 0xD9 }, b.Skip(b.Length - 2));
            int width = 0, height = 0, dc = 0;
            // i sits on a marker's 0xFF byte, and the segment length that follows the marker
            // counts its own two bytes, so the next marker lies 2 + length further on. The walk
            // stops at start of scan, 0xDA, where the coded data begins.
            for (int i = 2; b[i + 1] != 0xDA; i += 2 + At16(b, i + 2))
            {
                // In the baseline SOF0 segment, marker, length and a one-byte precision come
                // first, so height sits at i + 5 and width at i + 7.
                if (b[i + 1] == 0xC0) { height = At16(b, i + 5); width = At16(b, i + 7); }
                // In the first DQT segment, i + 4 holds the table's precision and id, so i + 5 is
                // its first value, the DC quantizer.
                if (b[i + 1] == 0xDB && dc == 0) dc = b[i + 5];
            }
            return (width, height, dc);
        }

        [Fact]
        public void CaptureImageWithDefaultsAndWithParameters()
        {
            ICamera camera = Camera(CameraInformation.Overview);
            ICameraFeatureImage image = camera.GetFeature(CameraFeatureType.Image);

            // The window is widened by a second on each side so clock granularity cannot fail the
            // timestamp check.
            DateTime before = DateTime.UtcNow.AddSeconds(-1);
            var defaults = (IImageCapture)image.CaptureImage();
            Assert.Equal(CaptureType.Image, defaults.CaptureType);
            Assert.Equal((ImageFormatType.Jpeg, 1024, 768), (defaults.Format, defaults.Width, defaults.Height));
            // Under the libjpeg scaling, quality 85 gives scale 200 - 170 = 30, and the base DC
            // value 16 becomes (16 * 30 + 50) / 100 = 5.
            Assert.Equal((1024, 768, 5), ReadJpeg(Bytes(defaults)));   // quality 85
            Assert.InRange(defaults.TimeStamp, before, DateTime.UtcNow.AddSeconds(1));

            // JPEG at a set quality: the quantizer is the one libjpeg scales for it, and fewer bytes come out.
            var low = (IImageCapture)image.CaptureImage(Parameters(camera, ImageFormatType.Jpeg, Resolution.VGA640x480, 20));
            var high = (IImageCapture)image.CaptureImage(Parameters(camera, ImageFormatType.Jpeg, Resolution.VGA640x480, 95));
            // Quality 20 gives scale 5000 / 20 = 250, so DC becomes (16 * 250 + 50) / 100 = 40;
            // quality 95 gives scale 10, so DC becomes 2.
            Assert.Equal((640, 480, 40), ReadJpeg(Bytes(low)));
            Assert.Equal((640, 480, 2), ReadJpeg(Bytes(high)));
            // The low-quality file must be less than half the size of the high-quality one.
            Assert.True(Bytes(low).Length * 2 < Bytes(high).Length);

            // BMP at a set resolution, brighter with a higher Brightness.
            var bmp = Parameters(camera, ImageFormatType.Bmp, Resolution.QVGA320x240);
            byte[] normal = Bytes((IImageCapture)image.CaptureImage(bmp));
            var brightness = (ICaptureParameterBrightness)camera.CreateCaptureParameter(CaptureParameterType.Brightness);
            brightness.Brightness = 80;
            var brighter = (IImageCapture)image.CaptureImage(bmp.Append(brightness));
            Assert.Equal("BM", System.Text.Encoding.ASCII.GetString(normal, 0, 2));
            // File size = 54 header bytes + 320 * 3 * 240 pixel bytes = 230454; each 960-byte row
            // is already a multiple of four, so there is no row padding.
            Assert.Equal(54 + 320 * 3 * 240, BitConverter.ToInt32(normal, 2));
            // Width sits at offset 18, height at 22 and bits per pixel at 28, here 24-bit colour.
            Assert.Equal((320, 240, 24), (BitConverter.ToInt32(normal, 18), BitConverter.ToInt32(normal, 22), (int)BitConverter.ToInt16(normal, 28)));
            // Brightness 80 raises the mean pixel byte by more than 20 over the default capture.
            Assert.True(Bytes(brighter).Skip(54).Average(v => v) > normal.Skip(54).Average(v => v) + 20);
            // A BMP capture carries no JPEG settings property.
            Assert.False(brighter.HasProperty(P.JpegSettings));

            // The parameters applied to those captures only.
            var again = (IImageCapture)image.CaptureImage();
            Assert.Equal((ImageFormatType.Jpeg, 1024, 768), (again.Format, again.Width, again.Height));
        }

        [Fact]
        public void CaptureCarriesThePropertiesOfCameraAndParameters()
        {
            ICamera tele = Camera(CameraInformation.Tele);
            ICameraFeatureImage image = tele.GetFeature(CameraFeatureType.Image);
            var zoom = (ICaptureParameterOpticalZoom)tele.CreateCaptureParameter(CaptureParameterType.OpticalZoom);
            zoom.ZoomStep = 2;
            var whiteBalance = (ICaptureParameterWhiteBalance)tele.CreateCaptureParameter(CaptureParameterType.WhiteBalance);
            whiteBalance.WhiteBalanceType = WhiteBalanceType.Cloudy;
            var zoomed = (IImageCapture)image.CaptureImage(Parameters(tele, ImageFormatType.Jpeg, Resolution.XGA4TH512x384, 60).Append(zoom).Append(whiteBalance));
            var plain = (IImageCapture)image.CaptureImage(Parameters(tele, ImageFormatType.Jpeg, Resolution.XGA4TH512x384, 60));

            // A zoomed tele JPEG capture carries each of these fifteen property kinds, and each
            // property reports its own kind.
            foreach (P kind in new P[] { P.CameraSpecs, P.Intrinsic, P.IntrinsicImage, P.Distortion, P.CameraRelativeToTelescope, P.TelescopeRelativeToInstrument,
                                         P.EdmRelativeToTelescope, P.WhiteBalance, P.Flip, P.DigitalZoomStep, P.OpticalZoomStep, P.CameraID, P.Orientation,
                                         P.SlopeDistance, P.JpegSettings })
            {
                Assert.True(zoomed.HasProperty(kind), kind.ToString());
                Assert.Equal(kind, zoomed.GetProperty(kind).ImagingPropertyType);
            }
            // No lens property is attached.
            Assert.Null(zoomed.GetProperty(P.Lens));

            // Camera ID and orientation on the capture match the camera's own properties.
            Assert.Equal(tele.GetProperty(P.CameraID).ID, zoomed.GetProperty(P.CameraID).ID);
            Assert.Equal(tele.GetProperty(P.Orientation).Orientation, zoomed.GetProperty(P.Orientation).Orientation);
            // The tele camera's images are flipped both ways; the overview camera's, checked at
            // the end, are not.
            Assert.Equal(FlipType.FlipHorizontalAndVertical, zoomed.GetProperty(P.Flip).FlipType);
            Assert.Equal(WhiteBalanceType.Cloudy, zoomed.GetProperty(P.WhiteBalance).WhiteBalanceType);
            // Without a white balance parameter, the capture reports the default, Automatic.
            Assert.Equal(WhiteBalanceType.Automatic, plain.GetProperty(P.WhiteBalance).WhiteBalanceType);
            Assert.Equal(2, zoomed.GetProperty(P.OpticalZoomStep).ZoomStep);
            Assert.Equal(60, zoomed.GetProperty(P.JpegSettings).Quality);

            // Intrinsic: the image's size; the principal distance grows with the optical magnification.
            IImagePropertyIntrinsic intrinsic = zoomed.GetProperty(P.Intrinsic);
            // The principal point is the image centre in pixel coordinates: (512 - 1) / 2 = 255.5
            // and (384 - 1) / 2 = 191.5.
            Assert.Equal((512, 384, 255.5, 191.5), (intrinsic.WidthInPixel, intrinsic.HeightInPixel, intrinsic.PrincipalPointColumnInPixel, intrinsic.PrincipalPointRowInPixel));
            // The principal distance scales with optical magnification, compared to 9 digits
            // against the plain capture taken at step 0.
            Assert.Equal(zoom.GetMagnification(2) / zoom.GetMagnification(0),
                intrinsic.PrincipalDistanceInPixel / plain.GetProperty(P.Intrinsic).PrincipalDistanceInPixel, 9);
            IImagePropertyIntrinsicImage crop = zoomed.GetProperty(P.IntrinsicImage);
            Assert.Equal((512, 384), (crop.ImageWidth, crop.ImageHeight));
            // The source region keeps the image's 4:3 aspect ratio to three digits.
            Assert.Equal(512.0 / 384.0, (double)crop.SourceWidthInPixel / crop.SourceHeightInPixel, 3);
            IImagePropertyIntrinsicDistortion distortion = zoomed.GetProperty(P.Distortion);
            Assert.True(distortion.AngularMagnification > 1);

            // Each camera reports its own mounting.
            var overview = (IImageCapture)Camera(CameraInformation.Overview).GetFeature(CameraFeatureType.Image).CaptureImage();
            // The overview camera is mounted at a negative Y offset relative to the telescope.
            Assert.True(overview.GetProperty(P.CameraRelativeToTelescope).CameraPositionY < 0);
            Assert.Equal(FlipType.NotFlipped, overview.GetProperty(P.Flip).FlipType);
        }

        [Fact]
        public void VideoFeatureGivesItsImageCalibrationInAContainer()
        {
            ICameraFeatureVideo video = Camera(CameraInformation.Overview).GetFeature(CameraFeatureType.Video);
            // This reaches below the public interface: the feature's proxy object is cast to the
            // native video feature proxy so getImageCalibration can be called.
            ICameraFeatureVideoProxy proxy = ICameraFeatureProxy.getCameraFeatureVideo(((IProxyObjectHolder<ICameraFeatureProxy>)video).ProxyObject);
            // The arguments end up as the telescope rotation, 0.5 as RotationZ and 0.1 as
            // RotationX, as the check below shows.
            ImagePropertyContainerProxy calibration = proxy.getImageCalibration(0.5, 0.1);
            // Seven property types are listed, in this order.
            Assert.Equal(new[] { IPT_Intrinsic, IPT_Distortion, IPT_IntrinsicImage, IPT_CameraSpecs, IPT_CameraRelativeToTelescope,
                                 IPT_TelescopeRelativeToInstrument, IPT_EdmRelativeToTelescope },
                         calibration.listSupportedPropertyTypes().ToArray());
            var telescope = IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy.getContractProperty(IImagingPropertyProxy.getImagePropertyExtrinsicTelescopeRelativeToInstrument(
                calibration.getProperty(IPT_TelescopeRelativeToInstrument)));
            Assert.Equal((0.1, 0.5), (telescope.getRotationX(), telescope.getRotationZ()));

            // A container of one's own holds a copy of what it is given.
            var own = new ImagePropertyContainerProxy();
            Assert.False(own.hasProperty(IPT_Intrinsic));
            own.addProperty(calibration.getProperty(IPT_Intrinsic));
            // Disposing the source container after the copy leaves the copy readable.
            calibration.Dispose();
            Assert.True(own.hasProperty(IPT_Intrinsic));
            // A type never added reads back as null.
            Assert.Null(own.getProperty(IPT_Distortion));
            var intrinsic = IImagePropertyIntrinsicProxy.getContractProperty(IImagingPropertyProxy.getImagePropertyIntrinsic(own.getProperty(IPT_Intrinsic)));
            Assert.Equal((640, 480), (intrinsic.getWidthInPixel(), intrinsic.getHeightInPixel()));   // the default video resolution
            // Only the one added type is listed.
            Assert.Equal(new[] { IPT_Intrinsic }, own.listSupportedPropertyTypes().ToArray());
        }

        /// <summary>
        /// A parameter of a known kind that the library did not create.
        /// </summary>
        private class ForeignParameter : IImageCaptureParameter
        {
            public CaptureParameterType Type => CaptureParameterType.Brightness;
        }

        [Fact]
        public void BeginEndCaptureAndRefusals()
        {
            ICamera camera = Camera(CameraInformation.Overview);
            ICameraFeatureImage image = camera.GetFeature(CameraFeatureType.Image);
            IAsyncResult result = image.BeginCaptureImage(Parameters(camera, ImageFormatType.Bmp, Resolution.QVGA320x240), null, "state");
            // The state object reaches the async result unchanged.
            Assert.Equal("state", result.AsyncState);
            var capture = (IImageCapture)image.EndCaptureImage(result);
            Assert.Equal((ImageFormatType.Bmp, 320, 240), (capture.Format, capture.Width, capture.Height));
            // Begin called with just two null arguments still yields a default JPEG capture.
            Assert.Equal(ImageFormatType.Jpeg, ((IImageCapture)image.EndCaptureImage(image.BeginCaptureImage(null, null))).Format);

            // CaptureImage refuses a null parameter array.
            Assert.Throws<ArgumentNullException>(() => image.CaptureImage(null));
            // The foreign parameter fails with BrasatecException, both in a direct capture and
            // when the async capture is ended.
            Assert.Throws<BrasatecException>(() => image.CaptureImage(new IImageCaptureParameter[] { new ForeignParameter() }));
            Assert.Throws<BrasatecException>(() => image.EndCaptureImage(image.BeginCaptureImage(new IImageCaptureParameter[] { new ForeignParameter() }, null, null)));
        }
    }
}
