/*
 * Exposes the lens distortion parameters of an imaging property: lens type, angular magnification,
 * the symmetric terms 2, 4, 6 and 8, and the asymmetric row and column terms. All of them delegate
 * to an IntrinsicDistortionProperty built from the proxy's contract property. Lens is the
 * contract's LensType enum, taken from that inner property, so no enum mapping table is needed in
 * this class.
 */
using Brimeto.Contracts.SpatialImaging;
using Brimeto.ContractsProxy.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision.Property
{
    class ImagePropertyIntrinsicDistortion : ImagingProperty, IImagePropertyIntrinsicDistortion
    {
        #region Fields

        private readonly IntrinsicDistortionProperty _intrinsicDistortionImageProperty;

        #endregion

        public ImagePropertyIntrinsicDistortion(IImagePropertyIntrinsicDistortionProxy proxy) : base(proxy)
        {
            _intrinsicDistortionImageProperty = new IntrinsicDistortionProperty(IImagePropertyIntrinsicDistortionProxy.getContractProperty(proxy));
        }

        public LensType Lens => _intrinsicDistortionImageProperty.Lens;

        public double AngularMagnification => _intrinsicDistortionImageProperty.AngularMagnification;

        public double Symmetric2 => _intrinsicDistortionImageProperty.Symmetric2;

        public double Symmetric4 => _intrinsicDistortionImageProperty.Symmetric4;

        public double Symmetric6 => _intrinsicDistortionImageProperty.Symmetric6;

        public double Symmetric8 => _intrinsicDistortionImageProperty.Symmetric8;

        public double AsymmetricRow => _intrinsicDistortionImageProperty.AsymmetricRow;

        public double AsymmetricCol => _intrinsicDistortionImageProperty.AsymmetricCol;

        /// <summary>
        /// Refreshes the base, then the distortion property, so the eight getters return updated
        /// values afterwards.
        /// </summary>
        public override void UpdateFromProxy()
        {
            base.UpdateFromProxy();
            _intrinsicDistortionImageProperty.UpdateFromProxy();
        }
    }
}
