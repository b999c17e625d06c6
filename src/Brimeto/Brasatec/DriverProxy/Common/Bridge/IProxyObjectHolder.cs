namespace Brimeto.Brasatec.DriverProxy.Common.Bridge
{
    /// <summary>
    /// A bridge object built on a driver proxy object.
    /// </summary>
    public interface IProxyObjectHolder<TProxy>
    {
        TProxy ProxyObject { get; }

        /// <summary>
        /// Rereads what the object keeps from its proxy.
        /// </summary>
        void UpdateFromProxy();
    }
}
