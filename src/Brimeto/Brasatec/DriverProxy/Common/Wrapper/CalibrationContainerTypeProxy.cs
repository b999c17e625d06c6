/*
 * Driver-side calibration container kinds that ProxySensor requests by value.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper
{
    public enum CalibrationContainerTypeProxy
    {
        CCT_CameraCalibrationAutomatic = 0,
        CCT_CameraCalibrationReset = 1
    }
}
