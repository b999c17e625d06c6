using System.Collections.Generic;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;

namespace Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision.Camera
{
    /// <summary>
    /// Base for the camera features; translates capture parameter types between public and proxy
    /// enumerations through CaptureParameterTypeMap.
    /// </summary>
    class CameraFeature : ICameraFeature, IProxyObjectHolder<ICameraFeatureProxy>
    {
        public CameraFeature(CameraFeatureType featureType, ICameraFeatureProxy proxyObject)
        {
            FeatureType = featureType;
            ProxyObject = proxyObject;
        }

        #region Implementation of ICameraFeature

        /// <summary>
        /// Gets the type of the camera feature.
        /// </summary>
        public CameraFeatureType FeatureType {private set; get;}

        /// <summary>
        /// Checks whether the given CaptureParameter can be handled by this feature implementation
        /// </summary>
        /// <param name="captureParameterType">To check.</param>
        /// <returns></returns>
        public bool IsSupported(CaptureParameterType captureParameterType)
        {
            // The map is checked first, so a type with no proxy counterpart returns false instead
            // of throwing in MapKeyToValue.
            return MappingTable<Camera.CaptureParameterTypeMap, CaptureParameterType, CaptureParameterTypeProxy>.Map.HasValueForKey(captureParameterType)
                && ProxyObject.isSupported(MappingTable<Camera.CaptureParameterTypeMap, CaptureParameterType, CaptureParameterTypeProxy>.Map.MapKeyToValue(captureParameterType));
        }

        /// <summary>
        /// Creates a new instance of a ICaptureParameter associated with this sensor.
        /// </summary>
        /// <param name="type">CaptureParameterType of the requested ICaptureParameter</param>
        /// <returns>Specific implementation of ICaptureParameter</returns>
        public ICaptureParameter CreateCaptureParameter(CaptureParameterType type)
        {
            // No HasValueForKey guard here, unlike IsSupported; callers should confirm the type
            // with IsSupported first.
            ICaptureParameterProxy captureParameterProxy = ProxyObject.createCaptureParameter(MappingTable<Camera.CaptureParameterTypeMap, CaptureParameterType, CaptureParameterTypeProxy>.Map.MapKeyToValue(type));
            return Camera.SurroundWithProxyBasedCaptureParameter(captureParameterProxy); 
        }

        /// <summary>
        /// Returns all capture parameter type that are supported by the implementation.
        /// </summary>
        /// <returns>A list of capture parameter types.</returns>
        public IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes()
        {
            foreach (var captureParameterType in ProxyObject.listSupportedCaptureParameterTypes())
            {
                // Proxy types without a public counterpart are skipped, so the list can be shorter
                // than the proxy's.
                if (MappingTable<Camera.CaptureParameterTypeMap, CaptureParameterType, CaptureParameterTypeProxy>.Map.HasKeyForValue(captureParameterType))                       
                    {
                        yield return MappingTable<Camera.CaptureParameterTypeMap, CaptureParameterType, CaptureParameterTypeProxy>.Map.MapValueToKey(captureParameterType);                        
                    }
            }
        }

        #endregion

        #region Implementation of IProxyObjectHolder<ICameraFeatureProxy>

        /// <summary>
        /// Proxy object the ProxyObjectHolder holds
        /// </summary>
        public ICameraFeatureProxy ProxyObject { get; private set; }

        #endregion

        /// <summary>
        /// Holds no cached proxy state, so there is nothing to refresh.
        /// </summary>
        public void UpdateFromProxy()
        {
            // intentionally left empty
        }
    }
}
