/*
 * Names four focus modes with explicit integer codes 0 to 3.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper
{
    public enum FocusModeProxy
    {
        FM_DAMPERFOCUSING = 0,
        FM_INSTANTFOCUSING = 1,
        FM_MANUALFOCUSING = 2,
        FM_ADAPTIVEFOCUSING = 3
    }
}
