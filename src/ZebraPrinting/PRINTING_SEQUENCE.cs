/*
 * Defines integer-valued states for a printing sequence, with Idle at zero.
 */
namespace ZebraPrinting
{
    public enum PRINTING_SEQUENCE
    {
        Idle = 0,
        /// <summary>
        /// Values count up from here: Initialize is 1 and Undefined is 5.
        /// </summary>
        Initialize,
        ReadFile,
        ProcessLabel,
        MoveFile,
        Undefined
    }
}
