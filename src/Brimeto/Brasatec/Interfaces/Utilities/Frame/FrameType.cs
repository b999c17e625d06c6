namespace Brimeto.Brasatec.Interfaces.Utilities.Frame
{
    /// <summary>
    /// Shapes of the frame that bounds a capture area.
    /// </summary>
    public enum FrameType
    {
        Rectangle,
        FullDome
    }
}
