/*
 * Connects the ProxySensor first, because GetInterfaceProxy throws NotConnectedException on a
 * disconnected sensor, then wraps its vision interface in BrasatecVision. Each listed camera is
 * fetched and printed. With exactly two arguments, CaptureToFile turns the file extension into an
 * image format and passes it as the only capture parameter to the Image feature. It then copies
 * the returned stream into the file. The sensor is disconnected last.
 */
using System;
using System.IO;
using System.Linq;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision;
using Brimeto.Brasatec.Interfaces.Vision;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Image;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace VisionExample
{
    /// <summary>
    /// Starts the library over the native driver and lists the cameras with their properties,
    /// features and supported capture parameter types. Given a camera and a file
    /// (`Overview out.jpg`), it also captures one image with that camera into the file, as JPEG or
    /// BMP after the file's extension.
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            var sensor = new ProxySensor();
            sensor.Connect();
            var vision = new BrasatecVision(sensor, sensor.GetInterfaceProxy(InterfaceTypeVision.Vision));

            foreach (CameraInformation cameraInformation in vision.ListAvailableCameras())
            {
                ICamera camera = vision.GetCamera(cameraInformation);
                Console.WriteLine("Camera {0}", camera.CameraInfo);
                Console.WriteLine("  CameraID:    {0}", camera.GetProperty(ImagingPropertyType.CameraID).ID);
                Console.WriteLine("  Orientation: {0}", camera.GetProperty(ImagingPropertyType.Orientation).Orientation);
                // A feature type missing from this array is never printed, even if the camera has
                // it.
                var features = new CameraFeatureType[] { CameraFeatureType.Image, CameraFeatureType.Video, CameraFeatureType.Panoramic, CameraFeatureType.Focus };
                Console.WriteLine("  Features:    {0}", string.Join(", ", features.Where(feature => camera.HasFeature(feature))));
                Console.WriteLine("  Capture parameters: {0}", string.Join(", ", camera.ListSupportedCaptureParameterTypes()));
            }

            if (args.Length == 2)
                CaptureToFile(vision.GetCamera(Enum.Parse<CameraInformation>(args[0], true)), args[1]);
            sensor.Disconnect();
        }

        private static void CaptureToFile(ICamera camera, string path)
        {
            // GetExtension keeps the dot and the lowercasing turns "shot.JPG" into ".jpg"; a path
            // with no extension matches nothing below.
            string extension = Path.GetExtension(path).ToLowerInvariant();
            // For "shot.jpeg" this picks Jpeg; for "shot.png" it throws before the camera is used.
            ImageFormatType type = extension == ".bmp" ? ImageFormatType.Bmp
                : extension == ".jpg" || extension == ".jpeg" ? ImageFormatType.Jpeg
                : throw new ArgumentException("The file name must end in .jpg, .jpeg or .bmp.", nameof(path));
            // The cast holds only if the camera returns an ICaptureParameterImageFormat for
            // ImageFormat; otherwise it throws InvalidCastException.
            var format = (ICaptureParameterImageFormat)camera.CreateCaptureParameter(CaptureParameterType.ImageFormat);
            format.ImageFormat = format.CreateImageFormat(type);
            var capture = (IImageCapture)camera.GetFeature(CameraFeatureType.Image).CaptureImage(new IImageCaptureParameter[] { format });
            // File.Create replaces an existing file; the using block closes it even if copying
            // throws.
            using (FileStream file = File.Create(path))
                capture.Stream.CopyTo(file);
            Console.WriteLine("Captured a {0}x{1} {2} image with the {3} camera into {4}", capture.Width, capture.Height, capture.Format, camera.CameraInfo, path);
        }
    }
}
