/*
 * Declares the proxy-side enumerations for vision features such as camera selection, capture
 * parameters, image formats, imaging properties, resolutions, white balance and zoom. Mapping
 * tables pair these members with interface enums, as the image capture code does for
 * CaptureTypeProxy and ImageFormatTypeProxy. Except in FrameRateProxy, members take implicit
 * values from zero in declaration order, so inserting or reordering a member shifts the value of
 * every later member.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper
{
    public enum CameraFeatureTypeProxy
    {
        CFT_Image,
        CFT_Panorama,
        CFT_Video,
        CFT_Focus
    }

    public enum CameraInformationProxy
    {
        CI_Default,
        CI_Tele,
        CI_Measure,
        CI_Overview,
        CI_Plummet,
        CI_Laser
    }

    public enum CaptureParameterTypeProxy
    {
        CPT_Focus,
        CPT_WhiteBalance,
        CPT_Brightness,
        CPT_Sharpness,
        CPT_VideoDigitalZoom,
        CPT_OpticalZoom,
        CPT_ImageFormat,
        CPT_Frame,
        CPT_ImageResolution,
        CPT_VideoResolution,
        CPT_FrameRateMaximum,
        CPT_VideoQuality,
        CPT_PanoramaOverlap,
        CPT_DynamicRange,
        CPT_BrightnessReferenceWindow,
        CPT_PanoramaResolution,
        CPT_PanoramaExposureMode
    }

    /// <summary>
    /// CT_Image is the only member and is 0, so it is also the default value; CaptureTypeMap maps
    /// it to CaptureType.Image.
    /// </summary>
    public enum CaptureTypeProxy
    {
        CT_Image
    }

    public enum DynamicRangeProxy
    {
        DR_LOW,
        DR_HIGH
    }

    public enum EncodingProxy
    {
        E_None,
        E_H264
    }

    public enum ExposureTypeProxy
    {
        ET_Automatic,
        ET_Manual
    }

    public enum FlipTypeProxy
    {
        FT_NotFlipped,
        FT_HorizontalAndVertical
    }

    public enum FocusStateProxy
    {
        FS_Idle,
        FS_Focusing
    }

    public enum FocusTypeProxy
    {
        FT_Automatic,
        FT_Distance
    }

    public enum FrameDecoderTypeProxy
    {
        FDT_UNKNOWN,
        FDT_H264,
        FDT_JPEG
    }

    /// <summary>
    /// Each value equals its frame rate in frames per second, for example FR_Fps15 is 15; no member
    /// is 0, so default(FrameRateProxy) is not a named member.
    /// </summary>
    public enum FrameRateProxy
    {
        FR_Fps01 = 1,
        FR_Fps03 = 3,
        FR_Fps05 = 5,
        FR_Fps10 = 10,
        FR_Fps15 = 15,
        FR_Fps20 = 20,
        FR_Fps25 = 25,
        FR_Fps30 = 30
    }

    /// <summary>
    /// This declaration order differs from the Add order in ImageFormatMap, which pairs members by
    /// name, so IFT_Jpeg is 0 and IFT_Bmp is 1.
    /// </summary>
    public enum ImageFormatTypeProxy
    {
        IFT_Jpeg,
        IFT_Bmp,
        IFT_RgbaPixels32NoHeader,
        IFT_RGB_Tiff,
        IFT_Raw,
        IFT_H264
    }

    public enum ImagingPropertyTypeProxy
    {
        IPT_SerialNumber,
        IPT_CameraID,
        IPT_Orientation,
        IPT_CalibrationDate,
        IPT_Calibration,
        IPT_Lens,
        IPT_JpegSettings,
        IPT_Aperture,
        IPT_Exposure,
        IPT_Flip,
        IPT_WhiteBalance,
        IPT_ExposureCompensation,
        IPT_Intrinsic,
        IPT_Distortion,
        IPT_IntrinsicImage,
        IPT_CameraSpecs,
        IPT_CameraRelativeToTelescope,
        IPT_TelescopeRelativeToInstrument,
        IPT_EdmRelativeToTelescope,
        IPT_SlopeDistance,
        IPT_DigitalZoomStep,
        IPT_OpticalZoomStep
    }

    public enum PanoramaExposureModeProxy
    {
        PanoramaExposure_Auto,
        PanoramaExposure_Fixed
    }

    public enum PanoramaResolutionProxy
    {
        PanoramaResolution_Coarse,
        PanoramaResolution_Medium,
        PanoramaResolution_Fine
    }

    public enum PanoramaStateProxy
    {
        Panorama_NotRunning,
        Panorama_Running
    }

    public enum PathStrategyTypeProxy
    {
        PST_Speed,
        PST_Quality
    }

    /// <summary>
    /// R_EightMP is 0 and R_HD_960_720, the last of the seventeen members, is 16.
    /// </summary>
    public enum ResolutionProxy
    {
        R_EightMP,
        R_FiveMP,
        R_QXGA,
        R_XGA,
        R_XGA4TH,
        R_XGA16TH,
        R_WVGA752x480,
        R_WVGA4TH376x240,
        R_WVGA16TH184x120,
        R_VGA,
        R_QQVGA160x120,
        R_QVGA320x240,
        R_HD_1280_720,
        R_HD_960_540,
        R_HD_AOI_960_540,
        R_FULLHD_1920_1080,
        R_HD_960_720
    }

    public enum WhiteBalanceTypeProxy
    {
        WBT_Automatic,
        WBT_Daylight,
        WBT_LightBulb,
        WBT_Neon,
        WBT_Cloudy
    }

    public enum ZoomTypeProxy
    {
        ZT_Incremental,
        ZT_Variable
    }
}
