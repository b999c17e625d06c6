/*
 * Exposes the intrinsic values of an imaging property: image width and height, principal distance,
 * and the principal point's column and row, all in pixels. They are read from an IntrinsicProperty
 * that the constructor builds from the proxy's contract property, and UpdateFromProxy refreshes it
 * after the base update.
 */
using Brimeto.ContractsProxy.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision.Property
{
    class ImagePropertyIntrinsic : ImagingProperty, IImagePropertyIntrinsic
    {
        #region Fields

        private readonly IntrinsicProperty _intrinsicImageProperty;

        #endregion

        public ImagePropertyIntrinsic(IImagePropertyIntrinsicProxy proxy) : base(proxy)
        {
            _intrinsicImageProperty = new IntrinsicProperty(IImagePropertyIntrinsicProxy.getContractProperty(proxy));
        }

        /// <summary>
        /// Width and height are ints, while the principal distance and principal point are doubles.
        /// </summary>
        public int WidthInPixel => _intrinsicImageProperty.WidthInPixel;

        public int HeightInPixel => _intrinsicImageProperty.HeightInPixel;

        public double PrincipalDistanceInPixel => _intrinsicImageProperty.PrincipalDistanceInPixel;

        public double PrincipalPointColumnInPixel => _intrinsicImageProperty.PrincipalPointColumnInPixel;

        public double PrincipalPointRowInPixel => _intrinsicImageProperty.PrincipalPointRowInPixel;

        public override void UpdateFromProxy()
        {
            base.UpdateFromProxy();
            _intrinsicImageProperty.UpdateFromProxy();
        }
    }
}
