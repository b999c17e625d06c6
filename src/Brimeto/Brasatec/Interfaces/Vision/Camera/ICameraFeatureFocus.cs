using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Vision.Focus;

namespace Brimeto.Brasatec.Interfaces.Vision.Camera
{
    /// <summary>
    /// Focus control of a camera: the focus mode, the focus motor's stepper position and the
    /// distance the camera is focused to.
    /// </summary>
    public interface ICameraFeatureFocus : ICameraFeature
    {
        /// <summary>
        /// Occurs when the focus starts or stops moving.
        /// </summary>
        event EventHandler<FocusStateChangedEventArgs> FocusStateChanged;

        /// <summary>
        /// Occurs when the focus distance changes.
        /// </summary>
        event EventHandler<FocusChangedEventArgs> FocusChanged;

        /// <summary>
        /// Occurs when the focus mode changes.
        /// </summary>
        event EventHandler<FocusModeChangedEventArgs> FocusModeChanged;

        /// <summary>
        /// Whether the focus is moving.
        /// </summary>
        FocusState CurrentFocusState { get; }

        /// <summary>
        /// The focus mode.
        /// </summary>
        FocusMode FocusMode { get; set; }

        /// <summary>
        /// Lists the focus modes the camera offers.
        /// </summary>
        IEnumerable<FocusMode> ListSupportedFocusModes();

        /// <summary>
        /// Tells whether the camera offers the given focus mode.
        /// </summary>
        bool IsSupported(FocusMode focusMode);

        /// <summary>
        /// The lowest stepper position of the focus motor.
        /// </summary>
        int MinimalStepperPosition { get; }

        /// <summary>
        /// The highest stepper position of the focus motor.
        /// </summary>
        int MaximalStepperPosition { get; }

        /// <summary>
        /// Moves the focus motor to the given stepper position.
        /// </summary>
        void SetFocus(int stepperPosition);

        IAsyncResult BeginSetFocus(int stepperPosition, AsyncCallback callback, object state);

        IAsyncResult BeginSetFocus(int stepperPosition, AsyncCallback callback);

        void EndSetFocus(IAsyncResult asyncResult);

        /// <summary>
        /// Reads the stepper position of the focus motor.
        /// </summary>
        int GetFocus();

        IAsyncResult BeginGetFocus(AsyncCallback callback, object state);

        IAsyncResult BeginGetFocus(AsyncCallback callback);

        int EndGetFocus(IAsyncResult asyncResult);

        /// <summary>
        /// Reads the distance the camera is focused to.
        /// </summary>
        double GetCurrentFocusDistance();

        IAsyncResult BeginGetCurrentFocusDistance(AsyncCallback callback, object state);

        IAsyncResult BeginGetCurrentFocusDistance(AsyncCallback callback);

        double EndGetCurrentFocusDistance(IAsyncResult asyncResult);

        /// <summary>
        /// Focuses the camera to the given distance.
        /// </summary>
        void FocusToDistance(double distance);

        IAsyncResult BeginFocusToDistance(double distance, AsyncCallback callback, object state);

        IAsyncResult BeginFocusToDistance(double distance, AsyncCallback callback);

        void EndFocusToDistance(IAsyncResult asyncResult);
    }
}
