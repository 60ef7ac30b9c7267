namespace ClientLib
{
    /// <summary>
    /// Names of the switches only the starter reads.
    /// </summary>
    public static class StarterParameter
    {
        public const string PARAM_DISBALE_UPDATE = "disableUpdate";
        public const string PARAM_WAIT_FOR_INSTALLER_LOCK = "waitForInstallerLock";
        public const string PARAM_DEBUG_JAVA_REMOTE = "debugJavaRemote";
    }
}
