namespace ClientLib
{
    /// <summary>
    /// Base class of the tools classes, keeping the logger and the data folders they work in.
    /// </summary>
    public abstract class AbstractTools
    {
        protected readonly Logger logger;
        protected readonly string roamingPath;
        protected readonly string localPath;

        protected AbstractTools(Logger logger, string roamingPath, string localPath)
        {
            this.logger = logger;
            this.roamingPath = roamingPath;
            this.localPath = localPath;
        }
    }
}
