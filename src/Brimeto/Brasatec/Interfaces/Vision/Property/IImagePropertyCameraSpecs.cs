namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
    /// <summary>
    /// Specifications of the camera.
    /// </summary>
    public interface IImagePropertyCameraSpecs : IImagingProperty
    {
        /// <summary>
        /// Size of one pixel of the image sensor.
        /// </summary>
        double PixelSize { get; }
    }
}
