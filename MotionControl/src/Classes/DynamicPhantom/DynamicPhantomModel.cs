namespace MotionControl.Classes.DynamicPhantom
{
    /// <summary>
    /// The phantom models; stored in the registry as an int.
    /// </summary>
    public enum DynamicPhantomModel
    {
        Thorax,
        Pelvis,
        Cardiac,
        Pizeo,
        OO8PL,
        Unknown
    }
}
