namespace MotionControl.Classes.Motion
{
    /// <summary>
    /// The heart view whose IS column drives the cardiac IS motion; saved by name.
    /// </summary>
    public enum CardiacIsView
    {
        Aorta,
        Apex,
        Center
    }
}
