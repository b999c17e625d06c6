namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
    /// <summary>
    /// Names a property of a camera or of a captured image. The values are the public static
    /// fields below, compared by reference; where a property interface exists, the field is typed
    /// with it, so that the generic GetProperty returns that interface.
    /// </summary>
    public class ImagingPropertyType
    {
        /// <summary>
        /// Serial number of the camera.
        /// </summary>
        public static readonly ImagingPropertyType SerialNumber = new ImagingPropertyType("SerialNumber");

        /// <summary>
        /// Number of the camera.
        /// </summary>
        public static readonly ImagingPropertyType<ICameraImagePropertyCameraId> CameraID = new ImagingPropertyType<ICameraImagePropertyCameraId>("CameraID");

        /// <summary>
        /// Orientation of the camera.
        /// </summary>
        public static readonly ImagingPropertyType<ICameraImagePropertyOrientation> Orientation = new ImagingPropertyType<ICameraImagePropertyOrientation>("Orientation");

        /// <summary>
        /// When the camera was last calibrated.
        /// </summary>
        public static readonly ImagingPropertyType CalibrationDate = new ImagingPropertyType("CalibrationDate");

        /// <summary>
        /// Calibration of the camera.
        /// </summary>
        public static readonly ImagingPropertyType Calibration = new ImagingPropertyType("Calibration");

        /// <summary>
        /// Lens of the camera.
        /// </summary>
        public static readonly ImagingPropertyType Lens = new ImagingPropertyType("Lens");

        /// <summary>
        /// JPEG settings the image was encoded with.
        /// </summary>
        public static readonly ImagingPropertyType<IImagePropertyJpegSettings> JpegSettings = new ImagingPropertyType<IImagePropertyJpegSettings>("JpegSettings");

        /// <summary>
        /// Aperture of the exposure.
        /// </summary>
        public static readonly ImagingPropertyType Aperture = new ImagingPropertyType("Aperture");

        /// <summary>
        /// Exposure of the image.
        /// </summary>
        public static readonly ImagingPropertyType Exposure = new ImagingPropertyType("Exposure");

        /// <summary>
        /// How the image is mirrored.
        /// </summary>
        public static readonly ImagingPropertyType<IImagePropertyFlip> Flip = new ImagingPropertyType<IImagePropertyFlip>("Flip");

        /// <summary>
        /// White balance of the image.
        /// </summary>
        public static readonly ImagingPropertyType<IImagePropertyWhiteBalance> WhiteBalance = new ImagingPropertyType<IImagePropertyWhiteBalance>("WhiteBalance");

        /// <summary>
        /// Exposure compensation of the image.
        /// </summary>
        public static readonly ImagingPropertyType ExposureCompensation = new ImagingPropertyType("ExposureCompensation");

        /// <summary>
        /// Intrinsic camera parameters (principal distance and point).
        /// </summary>
        public static readonly ImagingPropertyType<IImagePropertyIntrinsic> Intrinsic = new ImagingPropertyType<IImagePropertyIntrinsic>("Intrinsic");

        /// <summary>
        /// Lens distortion coefficients.
        /// </summary>
        public static readonly ImagingPropertyType<IImagePropertyIntrinsicDistortion> Distortion = new ImagingPropertyType<IImagePropertyIntrinsicDistortion>("Distortion");

        /// <summary>
        /// Where the image lies within the sensor picture.
        /// </summary>
        public static readonly ImagingPropertyType<IImagePropertyIntrinsicImage> IntrinsicImage = new ImagingPropertyType<IImagePropertyIntrinsicImage>("IntrinsicImage");

        /// <summary>
        /// Specifications of the camera, such as its pixel size.
        /// </summary>
        public static readonly ImagingPropertyType<IImagePropertyCameraSpecs> CameraSpecs = new ImagingPropertyType<IImagePropertyCameraSpecs>("CameraSpecs");

        /// <summary>
        /// Pose of the camera relative to the telescope.
        /// </summary>
        public static readonly ImagingPropertyType<IImagePropertyExtrinsicCameraRelativeToTelescope> CameraRelativeToTelescope = new ImagingPropertyType<IImagePropertyExtrinsicCameraRelativeToTelescope>("CameraRelativeToTelescope");

        /// <summary>
        /// Pose of the telescope relative to the instrument.
        /// </summary>
        public static readonly ImagingPropertyType<IImagePropertyExtrinsicTelescopeRelativeToInstrument> TelescopeRelativeToInstrument = new ImagingPropertyType<IImagePropertyExtrinsicTelescopeRelativeToInstrument>("TelescopeRelativeToInstrument");

        /// <summary>
        /// Pose of the distance meter relative to the telescope.
        /// </summary>
        public static readonly ImagingPropertyType<IImagePropertyExtrinsicEdmRelativeToTelescope> EdmRelativeToTelescope = new ImagingPropertyType<IImagePropertyExtrinsicEdmRelativeToTelescope>("EdmRelativeToTelescope");

        /// <summary>
        /// Slope distance measured with the image.
        /// </summary>
        public static readonly ImagingPropertyType<IImagePropertySlopeDistance> SlopeDistance = new ImagingPropertyType<IImagePropertySlopeDistance>("SlopeDistance");

        /// <summary>
        /// Digital zoom step of the image.
        /// </summary>
        public static readonly ImagingPropertyType<IImagePropertyDigitalZoomStep> DigitalZoomStep = new ImagingPropertyType<IImagePropertyDigitalZoomStep>("DigitalZoomStep");

        /// <summary>
        /// Optical zoom step of the image.
        /// </summary>
        public static readonly ImagingPropertyType<IImagePropertyOpticalZoomStep> OpticalZoomStep = new ImagingPropertyType<IImagePropertyOpticalZoomStep>("OpticalZoomStep");

        private protected ImagingPropertyType(string name)
        {
            Name = name;
        }

        /// <summary>
        /// The name of the property type.
        /// </summary>
        public string Name { get; }

        /// <inheritdoc/>
        public override string ToString()
        {
            return Name;
        }
    }
}
