namespace ClientLib
{
    /// <summary>
    /// Logger handed to the tools classes.
    /// </summary>
    public class Logger
    {
    }
}
