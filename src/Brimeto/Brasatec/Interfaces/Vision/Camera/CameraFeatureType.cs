namespace Brimeto.Brasatec.Interfaces.Vision.Camera
{
    /// <summary>
    /// Names a feature a camera can have. The values are the public static fields below, compared
    /// by reference; each is typed with the feature interface it stands for, so that
    /// <see cref="ICamera.GetFeature{TCameraFeature}"/> returns that interface. The class has no
    /// other public fields.
    /// </summary>
    public class CameraFeatureType
    {
        /// <summary>
        /// Still image capture.
        /// </summary>
        public static readonly CameraFeatureType<ICameraFeatureImage> Image = new CameraFeatureType<ICameraFeatureImage>("Image");

        /// <summary>
        /// Panorama capture.
        /// </summary>
        public static readonly CameraFeatureType<ICameraFeaturePanorama> Panoramic = new CameraFeatureType<ICameraFeaturePanorama>("Panoramic");

        /// <summary>
        /// Video streaming.
        /// </summary>
        public static readonly CameraFeatureType<ICameraFeatureVideo> Video = new CameraFeatureType<ICameraFeatureVideo>("Video");

        /// <summary>
        /// Focus control.
        /// </summary>
        public static readonly CameraFeatureType<ICameraFeatureFocus> Focus = new CameraFeatureType<ICameraFeatureFocus>("Focus");

        private protected CameraFeatureType(string name)
        {
            Name = name;
        }

        /// <summary>
        /// The name of the feature type.
        /// </summary>
        public string Name { get; }

        /// <inheritdoc/>
        public override string ToString()
        {
            return Name;
        }
    }
}
