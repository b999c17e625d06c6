namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
    /// <summary>
    /// Intrinsic parameters of the camera, in pixels.
    /// </summary>
    public interface IImagePropertyIntrinsic : IImagingProperty
    {
        int WidthInPixel { get; }

        int HeightInPixel { get; }

        double PrincipalDistanceInPixel { get; }

        double PrincipalPointColumnInPixel { get; }

        double PrincipalPointRowInPixel { get; }
    }
}
