using System;

namespace Brimeto.Brasatec.Interfaces.Vision.Focus
{
    /// <summary>
    /// Carries the new state of the focus motor.
    /// </summary>
    public class FocusStateChangedEventArgs : EventArgs
    {
        public FocusStateChangedEventArgs(FocusState state)
        {
            State = state;
        }

        /// <summary>
        /// Whether the focus motor is moving.
        /// </summary>
        public FocusState State { get; }
    }
}
