namespace Brimeto.Brasatec.Interfaces.Features.Common
{
    /// <summary>
    /// Range of brightness a sensor records in one exposure.
    /// </summary>
    public enum DynamicRange
    {
        LowDynamicRange,
        HighDynamicRange
    }
}
