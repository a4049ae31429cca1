namespace MotionControl.Classes.Motion
{
    /// <summary>
    /// The motion waveforms; .mc files save them by name and read them back case-insensitively.
    /// </summary>
    public enum MotionType
    {
        Sin,
        Cos4,
        Cos6,
        CosN,
        Sawtooth,
        Sharkfin,
        Custom,
        CardiacIS,
        CardiacAP,
        CardiacLAT,
        CardiacECG,
        ContinuousDrift,
        TransientExcursion,
        PersistentExcursion,
        HighFrequencyExcursion,
        IrregularMovement
    }
}
