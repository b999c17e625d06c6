namespace Brimeto.Brasatec.Interfaces.Utilities.Frame
{
    /// <summary>
    /// The area a capture covers, such as the region of a panorama.
    /// </summary>
    public interface IFrame
    {
        /// <summary>
        /// The shape of the frame.
        /// </summary>
        FrameType FrameType { get; }
    }
}
