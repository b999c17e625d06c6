/*
 * Adapts a driver frame to IFrame. The constructor keeps the proxy and reads its frame type at
 * once, converting the driver enum to FrameType through the two-entry FrameTypeMap. MapFrame is
 * the entry point for driver values that may be absent.
 */
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.Interfaces.Utilities.Frame;

namespace Brimeto.Brasatec.DriverProxy.Common.Bridge.Utilities.Frame
{
    /// <summary>
    /// A frame backed by a driver frame, which capture parameters take back through ProxyObject.
    /// </summary>
    public class Frame : IFrame, IProxyObjectHolder<IFrameProxy>
    {
        public Frame(IFrameProxy frameProxy)
        {
            ProxyObject = frameProxy;
            // FrameType is read only here and in later UpdateFromProxy calls, so driver-side
            // changes appear only after a refresh.
            UpdateFromProxy();
        }

        /// <summary>
        /// Returns null for a null driver frame.
        /// </summary>
        public static IFrame MapFrame(IFrameProxy frameProxy)
        {
            return frameProxy == null ? null : new Frame(frameProxy);
        }

        public FrameType FrameType { get; private set; }

        public IFrameProxy ProxyObject { get; private set; }

        public void UpdateFromProxy()
        {
            // This is a reverse lookup, so FT_FullDome from the driver becomes FrameType.FullDome.
            FrameType = FrameTypeMap.Map.MapValueToKey(ProxyObject.getFrameType());
        }

        public class FrameTypeMap : MappingTable<FrameTypeMap, FrameType, FrameTypeProxy>
        {
            protected override void Fill()
            {
                Add(FrameType.Rectangle, FrameTypeProxy.FT_Rectangle);
                Add(FrameType.FullDome, FrameTypeProxy.FT_FullDome);
            }
        }
    }
}
