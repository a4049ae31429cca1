/*
 * Carries a single cardiac file name, settable within the assembly.
 */
namespace MotionControl
{ 
    class CardiacFile
    {
        internal string FileName { get; set; }
    }
}
