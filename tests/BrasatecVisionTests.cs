using System.Linq;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision;
using Brimeto.Brasatec.Interfaces.Vision;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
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

            Assert.Equal(new[] { CameraInformation.Overview, CameraInformation.Tele }, vision.ListAvailableCameras().ToArray());
            Assert.True(vision.HasCamera(CameraInformation.Tele));
            Assert.False(vision.HasCamera(CameraInformation.Plummet));
            ICamera tele = vision.GetCamera(CameraInformation.Tele);
            Assert.Equal(CameraInformation.Tele, tele.CameraInfo);
            Assert.Same(tele, vision.GetCamera(CameraInformation.Tele));
        }
    }
}
