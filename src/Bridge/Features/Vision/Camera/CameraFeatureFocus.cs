using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.Focus;

namespace Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision.Camera
{
    /// <summary>
    /// Bridges the proxy focus feature to ICameraFeatureFocus; mode, stepper position and distance
    /// operations throw NotConnectedException unless the owning sensor is connected, while the
    /// stepper limits, supported-mode list and current focus state are read without that check.
    /// </summary>
    class CameraFeatureFocus : CameraFeature, Interfaces.Vision.Camera.ICameraFeatureFocus
    {


        private readonly ICameraFeatureFocusProxy _proxy;
        /// <summary>
        /// Kept only to read the connection state before each guarded call; the proxy itself is
        /// held separately.
        /// </summary>
        private readonly ProxySensor _proxySensor;
        // Container for the ListenerBridges
        private readonly ListenerBridgeContainer<FocusStateChangedEventArgs, global::Brimeto.Brasatec.DriverProxy.Common.Bridge.Features.FocusStateListener> _focusStateListenerProxies;
        // Container for the ListenerBridges
        private readonly ListenerBridgeContainer<FocusChangedEventArgs, global::Brimeto.Brasatec.DriverProxy.Common.Bridge.Features.FocusListener> _focusListenerProxies;
        // Container for the ListenerBridges
        private readonly ListenerBridgeContainer<FocusModeChangedEventArgs, global::Brimeto.Brasatec.DriverProxy.Common.Bridge.Features.FocusModeListener> _focusModeListenerProxies;

        /// <summary>
        /// Both arguments are dereferenced here or on first use, so neither may be null;
        /// proxySensor is handed to every listener container as well.
        /// </summary>
        public CameraFeatureFocus(ProxySensor proxySensor, ICameraFeatureFocusProxy proxy) :
            base(Interfaces.Vision.Camera.CameraFeatureType.Focus, proxy)            
        {
            _proxy = proxy;
            _proxySensor = proxySensor;
            // Each container is given the matching add and remove methods of the proxy, so the
            // proxy-side listener lifetime follows the handlers added to and removed from the
            // event.
            _focusStateListenerProxies = new ListenerBridgeContainer<FocusStateChangedEventArgs, global::Brimeto.Brasatec.DriverProxy.Common.Bridge.Features.FocusStateListener>(proxySensor, proxy.addFocusStateChangedListener, proxy.removeFocusStateChangedListener);            
            _focusListenerProxies = new ListenerBridgeContainer<FocusChangedEventArgs, global::Brimeto.Brasatec.DriverProxy.Common.Bridge.Features.FocusListener>(proxySensor, proxy.addFocusChangedListener, proxy.removeFocusChangedListener);
            _focusModeListenerProxies = new ListenerBridgeContainer<FocusModeChangedEventArgs, global::Brimeto.Brasatec.DriverProxy.Common.Bridge.Features.FocusModeListener>(proxySensor, proxy.addFocusModeChangedListener, proxy.removeFocusModeChangedListener);
        }

        #region Implementation of ICameraFeatureFocus

        /// <summary>
        /// Occurs when the status of the automatic focus of a sensor changes.
        /// </summary>
        public event EventHandler<FocusStateChangedEventArgs> FocusStateChanged
        {
            // Subscription goes through the container rather than a delegate field, so adding or
            // removing a handler reaches the proxy's listener registration.
            add { _focusStateListenerProxies.Add(value); }
            remove { _focusStateListenerProxies.Remove(value); }
        }

        /// <summary>
        /// Occurs when the focus distance of a sensor changes. Damping is applied for this event.
        /// </summary>
        public event EventHandler<FocusChangedEventArgs> FocusChanged
        {
            add { _focusListenerProxies.Add(value); }
            remove { _focusListenerProxies.Remove(value); }
        }

        /// <summary>
        ///  Occurs when the focus-mode of a sensor changes.
        /// </summary>
        public event EventHandler<FocusModeChangedEventArgs> FocusModeChanged
        {
            add { _focusModeListenerProxies.Add(value); }
            remove { _focusModeListenerProxies.Remove(value); }
        }

        /// <summary>
        /// Gets current focus-state of a sensor
        /// </summary>
        public FocusState CurrentFocusState
        {
            get
            {
                // Reuses the state map owned by FocusStateListener so that this getter and the
                // event arguments translate proxy states the same way.
                return global::Brimeto.Brasatec.DriverProxy.Common.Bridge.Features.FocusStateListener.FocusStateMap.Map.MapValueToKey(_proxy.getCurrentFocusState());
            }
        }

        #endregion

        #region Implementation of ICameraFeatureFocusHasMode

        /// <summary>
        /// One entry per focus mode in each direction; a mode added on either side without a row
        /// here cannot be mapped by the getter, the setter or ListSupportedFocusModes.
        /// </summary>
        public class FocusModeMap : MappingTable<FocusModeMap, FocusMode, global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.FocusModeProxy>
        {
            protected override void Fill()
            {
                Add(Interfaces.Vision.Focus.FocusMode.DammerFocus, global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.FocusModeProxy.FM_DAMPERFOCUSING);
                Add(Interfaces.Vision.Focus.FocusMode.InstantFocus, global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.FocusModeProxy.FM_INSTANTFOCUSING);
                Add(Interfaces.Vision.Focus.FocusMode.ManualFocus, global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.FocusModeProxy.FM_MANUALFOCUSING);
                Add(Interfaces.Vision.Focus.FocusMode.AdaptiveFocus, global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.FocusModeProxy.FM_ADAPTIVEFOCUSING);
            }
        }

        /// <summary>
        /// Get or Sets the focus-mode of a sensor.
        /// </summary>
        /// <exception cref="Brimeto.Brasatec.DriverProxy.Common.Bridge.NotConnectedException" />
        public FocusMode FocusMode
        {
            get
            {
                // Checked before every read as well as every write, so a disconnected sensor
                // throws instead of returning a stale mode.
                if (_proxySensor.ConnectionState != Connection.ConnectionState.Connected)
                {
                    throw new NotConnectedException();
                }
                return FocusModeMap.Map.MapValueToKey(_proxy.getFocusMode());
            }
            set
            {
                if (_proxySensor.ConnectionState != Connection.ConnectionState.Connected)
                {
                    throw new NotConnectedException();
                }
                // The key is translated to the proxy value before the call, so only modes that
                // have a row in FocusModeMap can be set.
                _proxy.setFocusMode(FocusModeMap.Map.MapKeyToValue(value));
            }
        }

        /// <summary>
        /// Returns a list of all supported FocusModes.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<FocusMode> ListSupportedFocusModes()
        {
            // Every mode reported by the proxy is mapped without a HasKeyForValue filter, unlike
            // ListSupportedCaptureParameterTypes.
            return _proxy.listSupportedFocusModes().Select(supportedFocusMode => FocusModeMap.Map.MapValueToKey(supportedFocusMode));                
        }

        /// <summary>
        /// Checks if this implementation supports the given focus mode.
        /// </summary>
        public bool IsSupported(FocusMode focusMode)
        {
            // Asks the proxy for the full list again on every call rather than caching it.
            return ListSupportedFocusModes().Contains(focusMode);
        }
        #endregion

        #region Implementation of ICameraFeatureFocusHasStepper

        /// <summary>
        /// Gets minimum value of the focuser.
        /// </summary>
        public int MinimalStepperPosition
        {
            // Passed straight through with no connection check, unlike SetFocus and GetFocus.
            get { return _proxy.getMinimumPositionStep(); }
        }

        /// <summary>
        /// Gets maximum value of the focuser.
        /// </summary>
        public int MaximalStepperPosition
        {
            get { return _proxy.getMaximumPositionStep(); }
        }

        /// <summary>
        /// Sets the stepper to the given position.
        /// </summary>
        /// <exception cref="Brimeto.Brasatec.DriverProxy.Common.Bridge.NotConnectedException" />
        public void SetFocus(int stepperPosition)
        {
            // The position is passed on unchanged; it is not clamped to MinimalStepperPosition or
            // MaximalStepperPosition here.
            if (_proxySensor.ConnectionState != Connection.ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            _proxy.setPositionStep(stepperPosition);
        }

        /// <summary>
        /// Sets the stepper to the given position asynchronously.
        /// </summary>
        public IAsyncResult BeginSetFocus(int stepperPosition, AsyncCallback callback, object state)
        {
            // The lambda captures stepperPosition when Begin is called, and the connection check
            // runs inside SetFocus on the asynchronous side.
            return AsyncHelper.BeginMethod(() => SetFocus(stepperPosition), callback, state);
        }

        /// <summary>
        /// Sets the stepper to the given position asynchronously.
        /// </summary>
        public IAsyncResult BeginSetFocus(int stepperPosition, AsyncCallback callback)
        {
            return AsyncHelper.BeginMethod(() => SetFocus(stepperPosition), callback, null);
        }

        /// <summary>
        /// Terminates the running asynchronous operation.
        /// </summary>
        /// <param name="asyncResult">Result from the corresponding BeginSetFocus() operation.</param>
        public void EndSetFocus(IAsyncResult asyncResult)
        {
            // Whatever SetFocus threw, including NotConnectedException, is expected to surface
            // from EndMethod.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Gets the current stepper position from the sensor.
        /// </summary>
        /// <returns>Stepper position</returns>
        /// <exception cref="Brimeto.Brasatec.DriverProxy.Common.Bridge.NotConnectedException" />
        public int GetFocus()
        {
            if (_proxySensor.ConnectionState != Connection.ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            return _proxy.getPositionStep();
        }

        /// <summary>
        /// Gets the current stepper position from the sensor asynchronously.
        /// </summary>
        /// <param name="callback">AsyncCallback delegate</param>
        /// <param name="state">State object of the asynchronous function</param>
        /// <returns>IAsyncResult interface</returns>
        public IAsyncResult BeginGetFocus(AsyncCallback callback, object state)
        {            
             // The method group GetFocus is passed, so the connection check happens when the
             // asynchronous operation runs, not when it is started.
             return AsyncHelper.BeginMethod<int>(GetFocus, callback, state);
        }

        /// <summary>
        /// Gets the current stepper position from the sensor asynchronously.
        /// </summary>
        /// <param name="callback">AsyncCallback delegate</param>
        /// <returns>IAsyncResult interface</returns>
        public IAsyncResult BeginGetFocus(AsyncCallback callback)
        {
            return AsyncHelper.BeginMethod<int>(GetFocus, callback, null);
        }

        /// <summary>
        /// Terminates the running asynchronous operation.
        /// </summary>
        /// <param name="asyncResult">Result from the corresponding BeginGetFocus() operation.</param>
        /// <returns></returns>
        public int EndGetFocus(IAsyncResult asyncResult)
        {
            return AsyncHelper.EndMethod<int>(asyncResult);
        }

        #endregion

        #region Implementation of ICameraFeatureFocusHasFocusDistance

        /// <summary>
        /// Gets the current focus distance.
        /// </summary>
        /// <returns>Currently set focus distance in meters.</returns>
        /// <exception cref="Brimeto.Brasatec.DriverProxy.Common.Bridge.NotConnectedException" />
        public double GetCurrentFocusDistance()
        {
            if (_proxySensor.ConnectionState != Connection.ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            // The value is returned as the proxy reports it, in metres according to the
            // documentation above.
            return _proxy.getCurrentFocusDistance();
        }

        /// <summary>
        /// Gets the current focus distance asynchronously.
        /// </summary>
        /// <param name="callback">AsyncCallback delegate</param>
        /// <param name="state">State object of the asynchronous function</param>
        /// <returns>IAsyncResult interface</returns>
        public IAsyncResult BeginGetCurrentFocusDistance(AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod<double>(GetCurrentFocusDistance, callback, state);
        }

        /// <summary>
        /// Gets the current focus distance asynchronously.
        /// </summary>
        /// <param name="callback">AsyncCallback delegate</param>
        /// <returns>IAsyncResult interface</returns>
        public IAsyncResult BeginGetCurrentFocusDistance(AsyncCallback callback)
        {
            return AsyncHelper.BeginMethod<double>(GetCurrentFocusDistance, callback, null);
        }

        /// <summary>
        /// Terminates the running asynchronous operation.
        /// </summary>
        /// <param name="asyncResult">Result from the corresponding BeginGetCurrentFocusDistance() operation.</param>
        /// <returns>Currently set focus distance in meters.</returns>
        public double EndGetCurrentFocusDistance(IAsyncResult asyncResult)
        {
            return AsyncHelper.EndMethod<double>(asyncResult);
        }

        /// <summary>
        /// Focuses onto a certain distance on this sensor.
        /// </summary>
        /// <param name="distance">The distance in metres the sensor should focus on.</param>
        /// <exception cref="Brimeto.Brasatec.DriverProxy.Common.Bridge.NotConnectedException" />
        public void FocusToDistance(double distance)
        {
            if (_proxySensor.ConnectionState != Connection.ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            // The distance is passed through unchecked; a negative, zero or NaN value reaches the
            // proxy as given.
            _proxy.focusToDistance(distance);
        }

        /// <summary>
        /// Focuses onto a certain distance on this sensor. (asynchronous operation)
        /// </summary>
        /// <param name="distance">The distance in metres the sensor should focus on.</param>
        /// <param name="callback">AsyncCallback delegate</param>
        /// <param name="state">State object of the asynchronous function</param>
        /// <returns>An IAsyncResult that references the asynchronous operation.</returns>
        public IAsyncResult BeginFocusToDistance(double distance, AsyncCallback callback, object state)
        {
            // Any NotConnectedException from FocusToDistance is raised during the asynchronous run
            // rather than by this call.
            return AsyncHelper.BeginMethod(() => FocusToDistance(distance), callback, state);
        }

        /// <summary>
        /// Focuses onto a certain distance on this sensor. (asynchronous operation)
        /// </summary>
        /// <param name="distance">The distance in metres the sensor should focus on.</param>
        /// <param name="callback">AsyncCallback delegate</param>
        /// <returns>An IAsyncResult that references the asynchronous operation.</returns>
        public IAsyncResult BeginFocusToDistance(double distance, AsyncCallback callback)
        {
            return AsyncHelper.BeginMethod(() => FocusToDistance(distance), callback, null);
        }

        /// <summary>
        /// Finishes the focus to distance operation.
        /// </summary>
        /// <param name="asyncResult">Result from the corresponding BeginFocusToDistance() operation.</param>
        public void EndFocusToDistance(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        #endregion
    }
}
