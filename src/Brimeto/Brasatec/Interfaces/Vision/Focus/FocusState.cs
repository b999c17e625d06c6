namespace Brimeto.Brasatec.Interfaces.Vision.Focus
{
    /// <summary>
    /// Whether the focus motor of a camera is moving.
    /// </summary>
    public enum FocusState
    {
        Idle,
        Busy
    }
}
