/*
 * Holds a snapshot of the driver's lens model and distortion coefficients. The values are read
 * once in the constructor and again on each UpdateFromProxy call. Between calls the properties
 * keep the last values read and do not follow the driver.
 */
using Brimeto.Contracts.SpatialImaging;
using Brimeto.ContractsProxy.Wrapper;

namespace Brimeto.ContractsProxy.Bridge
{
    /// <summary>
    /// Lens model and distortion coefficients, as the driver reported them at the last
    /// UpdateFromProxy.
    /// </summary>
    internal class IntrinsicDistortionProperty
    {
        #region Fields

        private readonly IIntrinsicDistortionImagePropertyProxy _proxy;

        #endregion

        public IntrinsicDistortionProperty(IIntrinsicDistortionImagePropertyProxy proxy)
        {
            _proxy = proxy;
            // Reading in the constructor means every property holds a driver value as soon as the
            // object exists, not default zeros.
            UpdateFromProxy();
        }

        public LensType Lens { get; private set; }

        public double AngularMagnification { get; private set; }

        public double Symmetric2 { get; private set; }

        public double Symmetric4 { get; private set; }

        public double Symmetric6 { get; private set; }

        public double Symmetric8 { get; private set; }

        public double AsymmetricRow { get; private set; }

        public double AsymmetricCol { get; private set; }

        /// <summary>
        /// Reads every value again from the driver.
        /// </summary>
        public void UpdateFromProxy()
        {
            // The driver's numeric code is cast directly, so 0 gives Perspective and 1 gives
            // Fisheye. Any other number passes through as an unnamed LensType value instead of
            // raising an error.
            Lens = (LensType)_proxy.getLens();
            AngularMagnification = _proxy.getAngularMagnification();
            Symmetric2 = _proxy.getSymmetric2();
            Symmetric4 = _proxy.getSymmetric4();
            Symmetric6 = _proxy.getSymmetric6();
            Symmetric8 = _proxy.getSymmetric8();
            AsymmetricRow = _proxy.getAsymmetricRow();
            AsymmetricCol = _proxy.getAsymmetricCol();
        }
    }
}
