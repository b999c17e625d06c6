/*
 * Driver-side calibration parameter types; CalibrationParameterMap maps only IgnoreWarning.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper
{
    public enum CalibrationParameterTypeProxy
    {
        CPT_IgnoreWarning = 0,
        CPT_CameraInformation = 1
    }
}
