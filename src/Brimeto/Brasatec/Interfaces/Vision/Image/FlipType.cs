namespace Brimeto.Brasatec.Interfaces.Vision.Image
{
    /// <summary>
    /// How a captured image is mirrored relative to the scene.
    /// </summary>
    public enum FlipType
    {
        NotFlipped,
        FlipHorizontalAndVertical
    }
}
