namespace ClientLib
{
    /// <summary>
    /// Settings of the client's environment.
    /// </summary>
    public static class ClientEnvironment
    {
        public const string DEFAULT_PROFILE_NAME = "default";
    }
}
