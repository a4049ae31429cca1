namespace MotionControl.Classes.Motion
{
    /// <summary>
    /// An entry of a waveform list: the name shown (DisplayMember) and the waveform it selects
    /// (ValueMember).
    /// </summary>
    public class MotionTypeItem
    {
        #region Public Properties

        /// <summary>
        /// Name shown in the list
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Waveform selected by this entry
        /// </summary>
        public MotionType Value { get; private set; }
        #endregion

        #region Constructors

        public MotionTypeItem(string name, MotionType value)
        {
            Name = name;
            Value = value;
        }
        #endregion
    }
}
