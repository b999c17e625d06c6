namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
    /// <summary>
    /// The number of the camera.
    /// </summary>
    public interface ICameraImagePropertyCameraId : IImagingProperty
    {
        int ID { get; }
    }
}
