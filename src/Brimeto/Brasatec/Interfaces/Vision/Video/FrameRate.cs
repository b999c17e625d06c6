namespace Brimeto.Brasatec.Interfaces.Vision.Video
{
    /// <summary>
    /// Video frame rates; each value is the number of frames per second.
    /// </summary>
    public enum FrameRate
    {
        _1 = 1,
        _3 = 3,
        _5 = 5,
        _10 = 10,
        _15 = 15,
        _20 = 20,
        _25 = 25,
        _30 = 30
    }
}
