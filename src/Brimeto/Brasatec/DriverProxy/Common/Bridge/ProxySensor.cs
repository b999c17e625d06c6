using System;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Vision;

namespace Brimeto.Brasatec.DriverProxy.Common.Bridge
{
    /// <summary>
    /// The instrument behind the native driver: connects, disconnects and hands out its
    /// interface proxies. Listener events reach their handlers on its event thread.
    /// </summary>
    public class ProxySensor : SensorBase
    {
        private readonly ISensorProxy _sensorProxy;
        private readonly ProcessingQueue<Action> _eventThread;

        /// <summary>
        /// Creates the native sensor; it starts disconnected.
        /// </summary>
        public ProxySensor()
        {
            _sensorProxy = new ISensorProxy();
            _eventThread = new ProcessingQueue<Action>();
            _eventThread.DoWork += (sender, args) => args.Work();
        }

        public void Connect()
        {
            _sensorProxy.connect();
            ConnectionState = ConnectionState.Connected;
        }

        public void Disconnect()
        {
            _sensorProxy.disconnect();
            ConnectionState = ConnectionState.Disconnected;
        }

        /// <summary>
        /// Returns the driver's interface of the given type (borrowed from the sensor).
        /// </summary>
        /// <exception cref="NotConnectedException">The sensor is not connected.</exception>
        public IBrasatecInterfaceProxy GetInterfaceProxy(InterfaceType interfaceType)
        {
            if (ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }

            return _sensorProxy.getInterface(InterfaceTypeMap.Map.MapKeyToValue(interfaceType));
        }

        /// <summary>
        /// Returns the camera's automatic calibration.
        /// </summary>
        /// <exception cref="NotConnectedException">The sensor is not connected.</exception>
        public Interfaces.Vision.Calibration.CameraCalibrationAutomatic GetCameraCalibrationAutomatic()
        {
            return new TotalStation.Bridge.Features.Calibration.CameraCalibrationAutomatic(this,
                GetCalibrationContainerProxy(CalibrationContainerTypeProxy.CCT_CameraCalibrationAutomatic));
        }

        /// <summary>
        /// Returns the reset of the camera's calibration to its factory values.
        /// </summary>
        /// <exception cref="NotConnectedException">The sensor is not connected.</exception>
        public Interfaces.Vision.Calibration.CameraCalibrationReset GetCameraCalibrationReset()
        {
            return new TotalStation.Bridge.Features.Calibration.CameraCalibrationReset(this,
                GetCalibrationContainerProxy(CalibrationContainerTypeProxy.CCT_CameraCalibrationReset));
        }

        private ICalibrationContainerProxy GetCalibrationContainerProxy(CalibrationContainerTypeProxy type)
        {
            if (ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }

            return _sensorProxy.getCalibrationContainer(type);
        }

        /// <summary>
        /// Runs the action on the sensor's event thread, after the actions queued before it.
        /// </summary>
        internal void InvokeOnEventThread(Action action)
        {
            _eventThread.QueueForWork(action);
        }

        private class InterfaceTypeMap : MappingTable<InterfaceTypeMap, InterfaceType, InterfaceTypeProxy>
        {
            protected override void Fill()
            {
                Add(InterfaceTypeVision.Vision, InterfaceTypeProxy.IT_Vision);
            }
        }
    }
}
