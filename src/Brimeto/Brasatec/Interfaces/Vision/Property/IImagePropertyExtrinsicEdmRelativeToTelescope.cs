namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
    /// <summary>
    /// Position and rotation of the electronic distance meter relative to the telescope.
    /// </summary>
    public interface IImagePropertyExtrinsicEdmRelativeToTelescope : IImagingProperty
    {
        double EdmPositionX { get; }

        double EdmPositionY { get; }

        double EdmPositionZ { get; }

        double EdmRotationX { get; }

        double EdmRotationY { get; }

        double EdmRotationZ { get; }
    }
}
