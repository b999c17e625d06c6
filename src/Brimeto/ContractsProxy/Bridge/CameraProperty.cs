using Brimeto.ContractsProxy.Wrapper;

namespace Brimeto.ContractsProxy.Bridge
{
    /// <summary>
    /// Camera specs of the contract layer: the pixel size, as the driver reported it at the last
    /// UpdateFromProxy.
    /// </summary>
    internal class CameraProperty
    {
        #region Fields

        private readonly ICameraPropertyProxy _proxy;

        #endregion

        public CameraProperty(ICameraPropertyProxy proxy)
        {
            _proxy = proxy;
            UpdateFromProxy();
        }

        public double PixelSize { get; private set; }

        /// <summary>
        /// Reads every value again from the driver.
        /// </summary>
        public void UpdateFromProxy()
        {
            PixelSize = _proxy.getPixelSize();
        }
    }
}
