using Brimeto.ContractsProxy.Wrapper;

namespace Brimeto.ContractsProxy.Bridge
{
    /// <summary>
    /// Intrinsic camera geometry in pixels: image size, principal distance and principal point,
    /// as the driver reported them at the last UpdateFromProxy.
    /// </summary>
    internal class IntrinsicProperty
    {
        #region Fields

        private readonly IIntrinsicImagePropertyProxy _proxy;

        #endregion

        public IntrinsicProperty(IIntrinsicImagePropertyProxy proxy)
        {
            _proxy = proxy;
            UpdateFromProxy();
        }

        public int WidthInPixel { get; private set; }

        public int HeightInPixel { get; private set; }

        public double PrincipalDistanceInPixel { get; private set; }

        public double PrincipalPointColumnInPixel { get; private set; }

        public double PrincipalPointRowInPixel { get; private set; }

        /// <summary>
        /// Reads every value again from the driver.
        /// </summary>
        public void UpdateFromProxy()
        {
            WidthInPixel = _proxy.getWidthInPixel();
            HeightInPixel = _proxy.getHeightInPixel();
            PrincipalDistanceInPixel = _proxy.getPrincipalDistanceInPixel();
            PrincipalPointColumnInPixel = _proxy.getPrincipalPointColumnInPixel();
            PrincipalPointRowInPixel = _proxy.getPrincipalPointRowInPixel();
        }
    }
}
