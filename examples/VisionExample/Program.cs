using System;
using System.Linq;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision;
using Brimeto.Brasatec.Interfaces.Vision;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace VisionExample
{
    /// <summary>
    /// Starts the library over the native driver and lists the cameras with their properties,
    /// features and supported capture parameter types.
    /// </summary>
    internal static class Program
    {
        private static void Main()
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
                var features = new CameraFeatureType[] { CameraFeatureType.Image, CameraFeatureType.Video, CameraFeatureType.Panoramic, CameraFeatureType.Focus };
                Console.WriteLine("  Features:    {0}", string.Join(", ", features.Where(feature => camera.HasFeature(feature))));
                Console.WriteLine("  Capture parameters: {0}", string.Join(", ", camera.ListSupportedCaptureParameterTypes()));
            }

            sensor.Disconnect();
        }
    }
}
