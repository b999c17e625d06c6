namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
    /// <summary>
    /// The orientation of the camera, as the camera reports it.
    /// </summary>
    public interface ICameraImagePropertyOrientation : IImagingProperty
    {
        string Orientation { get; }
    }
}
