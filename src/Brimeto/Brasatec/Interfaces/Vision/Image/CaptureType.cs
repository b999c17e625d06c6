namespace Brimeto.Brasatec.Interfaces.Vision.Image
{
    /// <summary>
    /// Kinds of captures a camera delivers.
    /// </summary>
    public enum CaptureType
    {
        Image
    }
}
