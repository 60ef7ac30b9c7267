/*
 * Declares three process steps and a callback receiving a step plus maximum and current values.
 */
namespace ClientLib
{
    public enum ProcessStep
    {
        START,
        PROGRESS,
        FINISH
    }

    public delegate void Notify( ProcessStep step, int maximum, int current );
}
