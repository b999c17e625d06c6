/*
 * Names two frame types with explicit integer codes 0 and 1.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper
{
    public enum FrameTypeProxy
    {
        FT_Rectangle = 0,
        FT_FullDome = 1
    }
}
