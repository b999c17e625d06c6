namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
    /// <summary>
    /// An <see cref="ImagingPropertyType"/> that carries the interface of its property.
    /// </summary>
    /// <typeparam name="TImagingProperty">The property interface.</typeparam>
    public class ImagingPropertyType<TImagingProperty> : ImagingPropertyType
        where TImagingProperty : IImagingProperty
    {
        internal ImagingPropertyType(string name) : base(name)
        {
        }
    }
}
