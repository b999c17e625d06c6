namespace Brimeto.Contracts.SpatialImaging
{
    /// <summary>
    /// Projection model of a camera lens, which the distortion coefficients refer to. The values
    /// are those the driver reports.
    /// </summary>
    public enum LensType
    {
        Perspective = 0,
        Fisheye = 1
    }
}
