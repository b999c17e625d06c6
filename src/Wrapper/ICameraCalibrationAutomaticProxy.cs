/*
 * Wraps a native camera-calibration object reached through a calibration container, as a subclass
 * of ICalibrationContainerProxy. Each instance keeps two handles: the base receives the pointer
 * converted by the upcast call, while this class keeps the original for its own delete, equality
 * and hashing. The static getCameraCalibrationAutomatic asks the native side for the object behind
 * a container and returns a non-owning wrapper, or null when the native side returns a zero
 * pointer. Dispose releases this class's handle first and then calls the base's Dispose.
 */
using System;
using System.Runtime.InteropServices;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper
{
    public class ICameraCalibrationAutomaticProxy : ICalibrationContainerProxy
    {
        private HandleRef swigCPtr;

        /// <summary>
        /// The base gets the upcast pointer, since a container pointer may not equal the derived
        /// one, while this class stores the original.
        /// </summary>
        internal ICameraCalibrationAutomaticProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(BrimetoBrasatecVisionPINVOKE.ICameraCalibrationAutomaticProxy_SWIGUpcast(cPtr), cMemoryOwn)
        {
            swigCPtr = new HandleRef(this, cPtr);
        }

        internal static HandleRef getCPtr(ICameraCalibrationAutomaticProxy obj)
        {
            return obj == null ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
        }

        ~ICameraCalibrationAutomaticProxy()
        {
            Dispose();
        }

        public override void Dispose()
        {
            lock (this)
            {
                if (swigCPtr.Handle != global::System.IntPtr.Zero)
                {
                    // swigCMemOwn is the inherited ownership flag; it is cleared here before the
                    // delete and before base.Dispose runs.
                    if (swigCMemOwn)
                    {
                        swigCMemOwn = false;
                        BrimetoBrasatecVisionPINVOKE.delete_ICameraCalibrationAutomaticProxy(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
                }

                global::System.GC.SuppressFinalize(this);
                base.Dispose();
            }
        }

        public override bool Equals(object obj)
        {
            bool equal = false;
            // Compares the derived pointers, not the base's upcast handles.
            if (obj is ICameraCalibrationAutomaticProxy)
                equal = ((ICameraCalibrationAutomaticProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
            return equal;
        }

        public override int GetHashCode()
        {
            return (int)this.swigCPtr.Handle.ToInt64();
        }

        public static ICameraCalibrationAutomaticProxy getCameraCalibrationAutomatic(ICalibrationContainerProxy iObj)
        {
            // A null container passes as a zero handle through getCPtr instead of throwing.
            global::System.IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.ICameraCalibrationAutomaticProxy_getCameraCalibrationAutomatic(ICalibrationContainerProxy.getCPtr(iObj));
            // Built with ownership false, so this class's Dispose skips the native delete for the
            // returned wrapper.
            ICameraCalibrationAutomaticProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new ICameraCalibrationAutomaticProxy(cPtr, false);
            if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending)
                throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
    }
}
