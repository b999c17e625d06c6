namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// Kinds of capture parameters a camera feature can accept.
    /// </summary>
    public enum CaptureParameterType
    {
        ImageFormat,
        Brightness,
        Frame,
        FrameRateMaximum,
        PanoramaOverlap,
        ImageResolution,
        OpticalZoom,
        Sharpness,
        VideoDigitalZoom,
        VideoResolution,
        WhiteBalance,
        VideoQuality,
        BrightnessReferenceWindow,
        PanoramaExposureMode,
        PanoramaResolution,
        DynamicRange
    }
}
