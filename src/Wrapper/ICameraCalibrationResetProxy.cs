/*
 * Wraps the native calibration-reset object behind a calibration container, deriving from
 * ICalibrationContainerProxy. The constructor hands the upcast pointer to the base and keeps the
 * original pointer for this class's own calls. getCameraCalibrationReset looks up the object for a
 * given container and returns a non-owning wrapper or null. Disposal deletes through this class's
 * handle when owned, zeroes it, then disposes the base.
 */
using System;
using System.Runtime.InteropServices;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper
{
    public class ICameraCalibrationResetProxy : ICalibrationContainerProxy
    {
        private HandleRef swigCPtr;

        /// <summary>
        /// Two pointers to one object: the upcast form for the base, the original here for delete
        /// and comparison.
        /// </summary>
        internal ICameraCalibrationResetProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(BrimetoBrasatecVisionPINVOKE.ICameraCalibrationResetProxy_SWIGUpcast(cPtr), cMemoryOwn)
        {
            swigCPtr = new HandleRef(this, cPtr);
        }

        internal static HandleRef getCPtr(ICameraCalibrationResetProxy obj)
        {
            return obj == null ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
        }

        ~ICameraCalibrationResetProxy()
        {
            Dispose();
        }

        public override void Dispose()
        {
            lock (this)
            {
                if (swigCPtr.Handle != global::System.IntPtr.Zero)
                {
                    // The inherited flag is cleared before deletion, so the base sees it false
                    // when its Dispose runs next.
                    if (swigCMemOwn)
                    {
                        swigCMemOwn = false;
                        BrimetoBrasatecVisionPINVOKE.delete_ICameraCalibrationResetProxy(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
                }

                global::System.GC.SuppressFinalize(this);
                // Runs on every call, including when this handle was already zero, so the base's
                // own handle is released too.
                base.Dispose();
            }
        }

        public override bool Equals(object obj)
        {
            bool equal = false;
            if (obj is ICameraCalibrationResetProxy)
                equal = ((ICameraCalibrationResetProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
            return equal;
        }

        public override int GetHashCode()
        {
            return (int)this.swigCPtr.Handle.ToInt64();
        }

        public static ICameraCalibrationResetProxy getCameraCalibrationReset(ICalibrationContainerProxy iObj)
        {
            // getCPtr turns a null container into a zero handle, so the native lookup runs rather
            // than a managed null exception.
            global::System.IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.ICameraCalibrationResetProxy_getCameraCalibrationReset(ICalibrationContainerProxy.getCPtr(iObj));
            // A zero result gives null; otherwise the wrapper does not own the object, so
            // disposing it never deletes it here.
            ICameraCalibrationResetProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new ICameraCalibrationResetProxy(cPtr, false);
            if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending)
                throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
    }
}
