/*
 * Wraps a capture-parameter proxy so callers can list frame types, create frames, and read or
 * replace the configured frame using interface FrameType and IFrame values. Each call gets the
 * frame sub-proxy again from ProxyObject through CaptureParameterFrameProxy. FrameType values
 * cross the boundary in both directions through the shared frame-type mapping table. The Frame
 * property caches the mapped IFrame in _frame after the first read or any assignment, so later
 * reads return that wrapper without asking the proxy again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Bridge.Utilities;
using Brimeto.Brasatec.DriverProxy.Common.Bridge.Utilities.Frame;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Utilities.Frame;
using Brimeto.Brasatec.Interfaces.Vision;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using IDisposable = Brimeto.Brasatec.Interfaces.IDisposable;

namespace Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision.CaptureParameter
{
    class CaptureParameterFrame : ICaptureParameterFrame, IProxyObjectHolder<ICaptureParameterProxy>
    {
        /// <summary>
        /// Cached wrapper for the frame last read or assigned. It is null until one of those
        /// happens, and nothing in this class resets it afterwards.
        /// </summary>
        private IFrame _frame;

        public CaptureParameterFrame(ICaptureParameterProxy proxyObject)
        {
            ProxyObject = proxyObject;
        }

        public CaptureParameterType Type { get { return CaptureParameterType.Frame; } }

        public IEnumerable<FrameType> ListAllFrameTypes()
        {
            foreach (var frameTypeProxy in CaptureParameterFrameProxy.listAllFrameTypes())
            {
                // Each proxy frame type is mapped back to its interface value. Because the method
                // is an iterator, the proxy is queried only when the result is enumerated.
                yield return MappingTable<Common.Bridge.Utilities.Frame.Frame.FrameTypeMap, FrameType, FrameTypeProxy>.Map.MapValueToKey(frameTypeProxy);
            }
        }

        public IFrame CreateFrame(FrameType frameType)
        {
            // Checking against the supported list before mapping means an unsupported type
            // surfaces as ArgumentException instead of reaching the proxy. The full proxy list is
            // enumerated again on each call.
            if (!ListAllFrameTypes().Contains(frameType))
                throw new ArgumentException("Unsupported frame type.");

            return Common.Bridge.Utilities.Frame.Frame.MapFrame(CaptureParameterFrameProxy.createFrame(
                MappingTable<Common.Bridge.Utilities.Frame.Frame.FrameTypeMap, FrameType, FrameTypeProxy>.Map.MapKeyToValue(frameType)));
        }

        /// <summary>
        /// Resolved from ProxyObject on every access rather than stored in a field.
        /// </summary>
        private ICaptureParameterFrameProxy CaptureParameterFrameProxy {
            get { return ICaptureParameterProxy.getCaptureParameterFrame(ProxyObject); }
        }

        ///  <inheritdoc/>
        public IFrame Frame
        {
            get
            {
                if (_frame == null)
                {
                    // When the proxy reports no configured frame, the clone of its default frame
                    // is taken instead.
                    var frameProxy = CaptureParameterFrameProxy.getFrame() ?? CaptureParameterFrameProxy.getDefaultFrame().clone();
                    _frame = Common.Bridge.Utilities.Frame.Frame.MapFrame(frameProxy);
                    // Writing the chosen proxy back makes the proxy's configured frame and the
                    // cached wrapper refer to the same proxy object from here on, including when
                    // the default clone was used.
                    CaptureParameterFrameProxy.setFrame(frameProxy);
                }
                return _frame;
            }
            set
            {
                // Only IFrame implementations that expose an IFrameProxy through
                // IProxyObjectHolder can be passed on. Any other implementation, and null, throws
                // ArgumentException before the proxy or the cache is touched.
                var valueWithProxyObject = value as Common.Bridge.IProxyObjectHolder<IFrameProxy>;
                if (valueWithProxyObject == null)
                    throw new ArgumentException("Unknown IFrame subclass");
                CaptureParameterFrameProxy.setFrame(valueWithProxyObject.ProxyObject);
                // The proxy is updated first, so if setFrame throws, _frame keeps its previous
                // value.
                _frame = value;
            }
        }

        /// <summary>
        /// Set only in the constructor; every sub-proxy lookup in this class starts from it.
        /// </summary>
        public ICaptureParameterProxy ProxyObject { get; }

        /// <inheritdoc />
        public void UpdateFromProxy()
        {
        }
    }
}
