namespace Brimeto.Brasatec.Interfaces.Vision.Focus
{
    /// <summary>
    /// How a camera keeps its focus: damped, instantly, by hand, or adapting to the scene.
    /// </summary>
    public enum FocusMode
    {
        DammerFocus,
        InstantFocus,
        ManualFocus,
        AdaptiveFocus
    }
}
