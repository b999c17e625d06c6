namespace Brimeto.Brasatec.Interfaces.Vision.Camera
{
    /// <summary>
    /// A <see cref="CameraFeatureType"/> that carries the interface of its feature.
    /// </summary>
    /// <typeparam name="TCameraFeature">The feature interface.</typeparam>
    public class CameraFeatureType<TCameraFeature> : CameraFeatureType
        where TCameraFeature : class, ICameraFeature
    {
        internal CameraFeatureType(string name) : base(name)
        {
        }
    }
}
